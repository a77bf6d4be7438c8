/*
 * Runs a wizard that loads, imports, edits, saves and exports configuration data for one product
 * type at a time, and also cleans up trace logs and remembers the window's position and size. A
 * load button's Tag picks the product type, and ConfigureForProductType then enables only that
 * type's buttons and grid selectors. The load, import, save and export methods branch on the
 * shared _prodType field, so a type other than Empty must be set before they run; with Empty they
 * throw NotImplementedException. The _bDirty field tracks unsaved edits. The progress helpers pick
 * their controls from the wizard's current page index, so the page order 0 to 6 is built into
 * several methods.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustomItems;

namespace Application_Configurator
{
	public partial class frmMain : System.Windows.Forms.Form
	{

		//*******************************************************************
		#region " Tracelog methods "

		private void RemoveTraceLogs()
		{
			// The outer try lets a missing or unreadable log folder end cleanup silently. Each
			// file's delete has its own try, so one locked file does not stop the rest.
			try
			{
				// If GetLogFilePath fails it returns Application.UserAppDataPath, so in that case
				// the *.log files in that folder are the ones scanned.
				DirectoryInfo dirInfo = new DirectoryInfo(GetLogFilePath());
				FileInfo[] logFiles = dirInfo.GetFiles("*.log");
				// Example: run at noon on day 10, compareDate is noon on day 3. A log created on
				// day 2 is deleted, and one created on day 4 is kept unless it is empty.
				DateTime compareDate = DateTime.Now.AddDays(-7);
				foreach (FileInfo fileInfo in logFiles)
				{
					// Skip the current log file
					if (fileInfo.FullName == _logFile)
						continue;

					// The current log, matched by exact full path, was skipped above. Any other
					// file is removed if it is either older than seven days or has zero length.
					try
					{
						// Delete the file if it is too old or if it has no contents
						if (fileInfo.CreationTime < compareDate || fileInfo.Length == 0)
						{
							fileInfo.Delete();
						}
					}
					catch
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Computes the Logs folder under the app settings path once, creating it on first use, and
		/// caches it in _strLogFilePath. The fallback in the catch is returned but not stored in
		/// the field.
		/// </summary>
		private string GetLogFilePath()
		{
			try
			{
				if (string.IsNullOrEmpty(_strLogFilePath))
				{
					// First try in local AppSettings directory
					_strLogFilePath = Path.Combine(FileFlexibleSettingsProvider.GetAppSettingsPath(), "Logs");
					// Make sure that directory exists before pointing to it
					if (!Directory.Exists(_strLogFilePath))
					{
						// The folder is created here, so RemoveTraceLogs and ShowTraceLogs always
						// get a folder that exists unless this call throws.
						Directory.CreateDirectory(_strLogFilePath);
					}
				}

				return _strLogFilePath;
			}
			catch
			{
				// Any failure while building or creating the folder falls back to the per-user
				// application data path.
				return Application.UserAppDataPath;
			}
		}

		/// <summary>
		/// Passing a folder path to Process.Start opens it in the shell's file browser. The method
		/// is virtual, so a derived form can replace this behaviour.
		/// </summary>
		public virtual void ShowTraceLogs()
		{
			// Get Log folder and open Windows Explorer to show
			System.Diagnostics.Process.Start(GetLogFilePath());
		}

		#endregion


		//*******************************************************************
		#region " User Settings Methods "

		private void LoadUserSettings()
		{
			// A saved location of exactly (0,0) is treated as never set. The default uses Owner,
			// so if the form has no owner the exception is swallowed here and the designer
			// position stays.
			try
			{
				// Initialize window location on first run (or if user manually deleted things)
				if (Properties.Settings.Default.MainWindowLocation.X == 0 && Properties.Settings.Default.MainWindowLocation.Y == 0)
				{
					// Puts the form at the owner's bottom-right corner, inset 20 pixels. Example:
					// owner at (100,100) sized 800x600 and form 400x300 gives (100+800-400-20,
					// 100+600-300-20) = (480,380).
					Properties.Settings.Default.MainWindowLocation = new Point(Owner.Left + Owner.Width - this.Width - 20, Owner.Top + Owner.Height - this.Height - 20);
				}

				// Make sure this screen location is still available
				foreach (Screen tmpScreen in Screen.AllScreens)
				{
					// Only the top-left point is tested, and the first screen whose working area
					// holds it wins. If no screen holds it, for example after a monitor is
					// removed, the location is not applied.
					if (tmpScreen.WorkingArea.Contains(Properties.Settings.Default.MainWindowLocation))
					{
						// Mono centres a CenterScreen form after Load, which would undo this.
						this.StartPosition = FormStartPosition.Manual;
						// The stored point is applied only after the screen check passes, so an
						// off-screen location is never restored.
						this.Location = Properties.Settings.Default.MainWindowLocation;
						break;
					}

				}
			}
			catch
			{
			}

			// This is a separate try, so the size is still restored if restoring the location
			// failed. Both dimensions must meet the minimum. Example: with a minimum of 600x400, a
			// saved size of 800x300 is ignored completely.
			try
			{
				// Make sure these settings are not beyond the minimum size allowed.
				if (Properties.Settings.Default.MainWindowSize.Width >= this.MinimumSize.Width && Properties.Settings.Default.MainWindowSize.Height >= this.MinimumSize.Height)
				{
					this.Size = Properties.Settings.Default.MainWindowSize;
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Records the window bounds and then persists all settings. Two try blocks mean Save is
		/// still attempted if reading the bounds fails. The error labels refer to the form-closed
		/// handler as the caller.
		/// </summary>
		private void SaveUserSettings()
		{
			// Save last window location/size (if showing in normal state - to make sure we don't capture location/size being caused by a 'minimize' operation)
			try
			{
				// Minimized and maximized bounds are not stored, so the last normal-state values
				// in the settings are kept.
				if (WindowState == FormWindowState.Normal)
				{
					Properties.Settings.Default.MainWindowLocation = this.Location;
					Properties.Settings.Default.MainWindowSize = this.Size;
				}

			}
			catch (Exception ex)
			{
				ErrorHandling.ErrorReporter("frmMain_FormClosed (capturing settings)", ex, true);
			}

			// Save Default Settings
			try
			{
				// Writes the in-memory settings, including the bounds just set, to the user's
				// settings store.
				Properties.Settings.Default.Save();
			}
			catch (Exception ex)
			{
				ErrorHandling.ErrorReporter("frmMain_FormClosed (saving settings)", ex, true);
			}
		}

		#endregion


		//*******************************************************************
		#region " Event Handlers "

		private void wizardConfig_NextButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		private void wizardConfig_BackButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// Returns to the first page and clears _bDirty without asking, so unsaved edits are
		/// dropped. It then resets to Empty, which enables every product's buttons again.
		/// </summary>
		private void wizardConfig_CancelButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			wizardConfig.SelectedPageIndex = 0;
			_bDirty = false;
			ConfigureForProductType(ProductType.Empty);
		}

		/// <summary>
		/// Only page 6 closes the form on Finish. On every other page the click does nothing here.
		/// </summary>
		private void wizardConfig_FinishButtonClick(object sender, System.ComponentModel.CancelEventArgs e)
		{

			switch (wizardConfig.SelectedPageIndex)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					break;
				case 6:
					Close();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// During PageChanging, SelectedPageIndex is still the page being left, so case 3 runs when
		/// leaving the edit page.
		/// </summary>
		private void wizardConfig_WizardPageChanging(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
		{
			switch (wizardConfig.SelectedPageIndex)
			{
				case 0:
				case 1:
				case 2:
					break;
				case 3:
					// Leaving the edit page unbinds the grid: a load or import clears and refills the
					// tables, and a grid still bound to an emptied table adds a blank new row to it.
					gridView.DataSource = null;
					break;
				case 4:
				case 5:
				case 6:
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// During PageChanged, SelectedPageIndex is the page just shown. Pages 1, 2, 4 and 5 match
		/// the load, import, save and export progress controls used below.
		/// </summary>
		private void wizardConfig_WizardPageChanged(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
		{
			switch (wizardConfig.SelectedPageIndex)
			{
				case 0:
					// Coming back to the first page always drops the chosen product type and
					// re-enables all choices.
					ConfigureForProductType(ProductType.Empty);
					break;
				case 1:
					// Entering the load page re-enables Next and empties the datasets, so data
					// loaded before is discarded before a new load.
					wizardConfig.SelectedPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
					// Clear progress
					ClearDatasets();
					txtProgressLoadXML.Text = string.Empty;
					break;
				case 2:
					// Clear progress
					txtProgressImportCSV.Text = string.Empty;
					break;
				case 3:
					// This rebinds the grid for the active tab. It is the counterpart of the
					// unbinding done when the edit page is left.
					UpdateEditTab(tabContents.SelectedTab);
					break;
				case 4:
					// Next is re-enabled on entering the save page. btnSave_Click later sets it to
					// Auto or True depending on the save result.
					wizardConfig.SelectedPage.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
					// Clear progress
					txtProgressSaveXML.Text = string.Empty;
					break;
				case 5:
					// Clear progress
					txtProgressExportCSV.Text = string.Empty;
					break;
				case 6:
					break;
				default:
					break;
			}
		}

		#endregion


		//*******************************************************************
		#region " Load/Import/Save/Export "

		private void btnLoad_Click(object sender, EventArgs e)
		{
			try
			{
				// The clicked button's Tag text is parsed into a ProductType, with Empty passed as
				// the fallback. An Empty result makes LoadDesignData throw, and the catch below
				// reports it.
				ProductType tmpType;
				((DevComponents.DotNetBar.ButtonX)sender).Tag.ToString().TryParse(false, out tmpType, ProductType.Empty);
				// The product type must be set before LoadDesignData, because that method branches
				// on _prodType.
				ConfigureForProductType(tmpType);
				// A successful load sets the Next button to Auto and a failed one sets it to True.
				wizardConfig.SelectedPage.NextButtonEnabled = LoadDesignData() ? DevComponents.DotNetBar.eWizardButtonState.Auto : DevComponents.DotNetBar.eWizardButtonState.True;
			}
			catch (Exception ex)
			{
				ErrorHandling.ErrorReporter("btnLoad_Click", ex, true);
			}
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			try
			{
				// The bool result is discarded, and the Next button state is left as it was.
				ImportDesignData();
			}
			catch (Exception ex)
			{
				ErrorHandling.ErrorReporter("btnImport_Click", ex, true);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// A cancelled version dialog or a failed save returns false, which leaves Next set
				// to True.
				wizardConfig.SelectedPage.NextButtonEnabled = SaveDesignData() ? DevComponents.DotNetBar.eWizardButtonState.Auto : DevComponents.DotNetBar.eWizardButtonState.True;
			}
			catch (Exception ex)
			{
				ErrorHandling.ErrorReporter("btnSave_Click", ex, true);
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			try
			{
				// The export result is not used, and the Next button is not changed.
				ExportDesignData();
			}
			catch (Exception ex)
			{
				ErrorHandling.ErrorReporter("btnExport_Click", ex, true);
			}
		}

		/// <summary>
		/// Records the product type and recomputes every product's enable flags from scratch. Empty
		/// enables all twelve groups, and any other listed type enables exactly one. It also sets
		/// the window title.
		/// </summary>
		private void ConfigureForProductType(ProductType productType)
		{
			_prodType = productType;

			// All flags start false so a group from an earlier type stays disabled unless the new
			// type turns it on.
			bool bBusinessRulesEnabled = false;
			bool bCompactEnabled = false;
			bool bOrificeEnabled = false;
			bool bNozzleEnabled = false;
			bool bCarrierEnabled = false;
			bool bMeterRunEnabled = false;
			bool bPurgeMeterEnabled = false;
			bool bRestrictionEnabled = false;
			bool bStackCalcEnabled = false;
			bool bTorbarEnabled = false;
			bool bVenturiEnabled = false;
			bool bWedgeEnabled = false;

			switch (_prodType)
			{
				case ProductType.Empty:
					bBusinessRulesEnabled = true;
					bCompactEnabled = true;
					bOrificeEnabled = true;
					bCarrierEnabled = true;
					bMeterRunEnabled = true;
					bNozzleEnabled = true;
					bPurgeMeterEnabled = true;
					bRestrictionEnabled = true;
					bStackCalcEnabled = true;
					bTorbarEnabled = true;
					bVenturiEnabled = true;
					bWedgeEnabled = true;
					this.Text = Properties.Resources.ProductTitle;
					break;

				case ProductType.SolveDP:
					bBusinessRulesEnabled = true;
					// The title for this type is built from resource strings; the other types use
					// their load button's text instead.
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, Properties.Resources.ApplicationConfiguration, Properties.Resources.Data);
					break;

				case ProductType.CompactMaster:
					bCompactEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadCompactXML.Text, Properties.Resources.Data);
					break;

				case ProductType.MeasurementOrifice:
					bOrificeEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadOrificeXML.Text, Properties.Resources.Data);
					break;

				case ProductType.Nozzle:
					bNozzleEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadNozzleXML.Text, Properties.Resources.Data);
					break;

				case ProductType.OrificeCarriers:
					bCarrierEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadCarriersXML.Text, Properties.Resources.Data);
					break;

				case ProductType.OrificeMeterRuns:
					bMeterRunEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadMeterRunsXML.Text, Properties.Resources.Data);
					break;

				case ProductType.PurgeMeter:
					bPurgeMeterEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadPurgeMeterXML.Text, Properties.Resources.Data);
					break;

				case ProductType.RestrictionOrifice:
					bRestrictionEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadRestrictionXML.Text, Properties.Resources.Data);
					break;

				case ProductType.StackCalc:
					bStackCalcEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadStackCalcXML.Text, Properties.Resources.Data);
					break;

				case ProductType.Torbar:
					bTorbarEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadTorbarXML.Text, Properties.Resources.Data);
					break;

				case ProductType.Venturi:
					bVenturiEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadVenturiXML.Text, Properties.Resources.Data);
					break;

				case ProductType.Wedge:
					bWedgeEnabled = true;
					this.Text = string.Format("{0}: {1} {2}", Properties.Resources.ProductTitle, btnLoadWedgeXML.Text, Properties.Resources.Data);
					break;

			}

			// The business-rules flag also hides the GA drawings and business rules tabs. They are
			// hidden for Empty and SolveDP and shown for every other type.
			btnLoadApplConfigXML.Enabled = bBusinessRulesEnabled;
			btnImportApplConfigCSV.Enabled = bBusinessRulesEnabled;
			btnSaveApplConfigXML.Enabled = bBusinessRulesEnabled;
			btnExportApplConfigCSV.Enabled = bBusinessRulesEnabled;
			cmbGridSolveDP.Visible = bBusinessRulesEnabled;
			tabGADrawings.Visible = !bBusinessRulesEnabled;

			btnLoadCarriersXML.Enabled = bCarrierEnabled;
			btnImportCarriersCSV.Enabled = bCarrierEnabled;
			btnSaveCarriersXML.Enabled = bCarrierEnabled;
			btnExportCarriersCSV.Enabled = bCarrierEnabled;
			cmbGridCarriers.Visible = bCarrierEnabled;

			btnLoadCompactXML.Enabled = bCompactEnabled;
			btnImportCompactCSV.Enabled = bCompactEnabled;
			btnSaveCompactXML.Enabled = bCompactEnabled;
			btnExportCompactCSV.Enabled = bCompactEnabled;
			cmbGridCompact.Visible = bCompactEnabled;

			btnLoadMeterRunsXML.Enabled = bMeterRunEnabled;
			btnImportMeterRunsCSV.Enabled = bMeterRunEnabled;
			btnSaveMeterRunsXML.Enabled = bMeterRunEnabled;
			btnExportMeterRunsCSV.Enabled = bMeterRunEnabled;
			cmbGridMeterRuns.Visible = bMeterRunEnabled;

			btnLoadNozzleXML.Enabled = bNozzleEnabled;
			btnImportNozzleCSV.Enabled = bNozzleEnabled;
			btnSaveNozzleXML.Enabled = bNozzleEnabled;
			btnExportNozzleCSV.Enabled = bNozzleEnabled;
			cmbGridNozzle.Visible = bNozzleEnabled;

			btnLoadPurgeMeterXML.Enabled = bPurgeMeterEnabled;
			btnImportPurgeMeterCSV.Enabled = bPurgeMeterEnabled;
			btnSavePurgeMeterXML.Enabled = bPurgeMeterEnabled;
			btnExportPurgeMeterCSV.Enabled = bPurgeMeterEnabled;
			cmbGridPurgeMeter.Visible = bPurgeMeterEnabled;

			btnLoadOrificeXML.Enabled = bOrificeEnabled;
			btnImportOrificeCSV.Enabled = bOrificeEnabled;
			btnSaveOrificeXML.Enabled = bOrificeEnabled;
			btnExportOrificeCSV.Enabled = bOrificeEnabled;
			cmbGridOrifice.Visible = bOrificeEnabled;

			btnLoadRestrictionXML.Enabled = bRestrictionEnabled;
			btnImportRestrictionCSV.Enabled = bRestrictionEnabled;
			btnSaveRestrictionXML.Enabled = bRestrictionEnabled;
			btnExportRestrictionCSV.Enabled = bRestrictionEnabled;
			cmbGridRestriction.Visible = bRestrictionEnabled;

			btnLoadStackCalcXML.Enabled = bStackCalcEnabled;
			btnImportStackCalcCSV.Enabled = bStackCalcEnabled;
			btnSaveStackCalcXML.Enabled = bStackCalcEnabled;
			btnExportStackCalcCSV.Enabled = bStackCalcEnabled;
			cmbGridStackCalc.Visible = bStackCalcEnabled;

			btnLoadTorbarXML.Enabled = bTorbarEnabled;
			btnImportTorbarCSV.Enabled = bTorbarEnabled;
			btnSaveTorbarXML.Enabled = bTorbarEnabled;
			btnExportTorbarCSV.Enabled = bTorbarEnabled;
			cmbGridTorbar.Visible = bTorbarEnabled;

			btnLoadVenturiXML.Enabled = bVenturiEnabled;
			btnImportVenturiCSV.Enabled = bVenturiEnabled;
			btnSaveVenturiXML.Enabled = bVenturiEnabled;
			btnExportVenturiCSV.Enabled = bVenturiEnabled;
			cmbGridVenturi.Visible = bVenturiEnabled;

			btnLoadWedgeXML.Enabled = bWedgeEnabled;
			btnImportWedgeCSV.Enabled = bWedgeEnabled;
			btnSaveWedgeXML.Enabled = bWedgeEnabled;
			btnExportWedgeCSV.Enabled = bWedgeEnabled;
			cmbGridWedge.Visible = bWedgeEnabled;

			// This is set after the per-product groups, using the same inverted flag as
			// tabGADrawings.
			tabBusinessRules.Visible = !bBusinessRulesEnabled;

		}

		/// <summary>
		/// Calls the product's XML load method and returns its success flag. Empty, or any type not
		/// listed, throws NotImplementedException.
		/// </summary>
		private bool LoadDesignData()
		{
			switch (_prodType)
			{
				case ProductType.SolveDP:
					return LoadSolveDPDesignData();

				case ProductType.CompactMaster:
					return LoadCompactDesignData();

				case ProductType.MeasurementOrifice:
					return LoadOrificeDesignData();

				case ProductType.Nozzle:
					return LoadNozzleDesignData();

				case ProductType.OrificeCarriers:
					return LoadCarrierDesignData();

				case ProductType.OrificeMeterRuns:
					return LoadMeterRunsDesignData();

				case ProductType.PurgeMeter:
					return LoadPurgeMeterDesignData();

				case ProductType.RestrictionOrifice:
					return LoadRestrictionDesignData();

				case ProductType.StackCalc:
					return LoadStackCalcDesignData();

				case ProductType.Torbar:
					return LoadTorbarConfigData();

				case ProductType.Venturi:
					return LoadVenturiDesignData();

				case ProductType.Wedge:
					return LoadWedgeDesignData();

				default:
					throw new NotImplementedException("LoadDesignData not implemented for " + _prodType.ToString());

			}
		}

		/// <summary>
		/// Calls the product's import-from-datafiles method. Types without a case, including Empty,
		/// throw.
		/// </summary>
		protected bool ImportDesignData()
		{
			switch (_prodType)
			{
				case ProductType.SolveDP:
					return LoadSolveDPConfigFromDatafiles();

				case ProductType.CompactMaster:
					return LoadCompactDesignDataFromDatafiles();

				case ProductType.MeasurementOrifice:
					return LoadOrificeDesignDataFromDatafiles();

				case ProductType.Nozzle:
					return LoadNozzleDesignDataFromDatafiles();

				case ProductType.OrificeCarriers:
					return LoadCarrierDesignDataFromDatafiles();

				case ProductType.OrificeMeterRuns:
					return LoadMeterRunsDesignDataFromDatafiles();

				case ProductType.PurgeMeter:
					return LoadPurgeMeterDesignDataFromDatafiles();

				case ProductType.RestrictionOrifice:
					return LoadRestrictionDesignDataFromDatafiles();

				case ProductType.StackCalc:
					return LoadStackCalcDesignDataFromDatafiles();

				case ProductType.Torbar:
					return LoadTorbarDesignDataFromDatafiles();

				case ProductType.Venturi:
					return LoadVenturiDesignDataFromDatafiles();

				case ProductType.Wedge:
					return LoadWedgeDesignDataFromDatafiles();

				default:
					throw new NotImplementedException("ImportDesignData not implemented for " + _prodType.ToString());

			}
		}

		/// <summary>
		/// Returns true when the caller may go on and replace the current contents. That happens
		/// when nothing is dirty, when the user answers No and discards, or when the user answers
		/// Yes and the save succeeds.
		/// </summary>
		private bool CheckAndSave()
		{
			if (_bDirty)
			{
				// The third button, Cancel, is the default, so pressing Enter does not discard or
				// save.
				var result = CustomItems.MessageBox.Show(this, "Save existing contents first?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
				if (result == System.Windows.Forms.DialogResult.Cancel)
				{
					// Cancel returns before _bDirty is cleared, so the unsaved state is kept.
					return false;
				}
				else if (result == System.Windows.Forms.DialogResult.Yes)
				{
					try
					{
						// A failed or cancelled save also returns false and leaves _bDirty as
						// SaveDesignData set it.
						if (SaveDesignData() == false)
						{
							return false;
						}
					}
					catch (Exception ex)
					{
						ErrorHandling.ErrorReporter("CheckAndSave", ex, true);
						return false;
					}
				}
			}
			// This is reached on No as well, so answering No marks the data clean without saving.
			_bDirty = false;
			return true;
		}

		/// <summary>
		/// Reads the current version, the minimum application version and the change notes from
		/// dsConfig, and lets the user edit them. It then calls the product's save method with the
		/// edited values. The dialog runs before the type check, so an unlisted type throws only
		/// after the user confirms.
		/// </summary>
		private bool SaveDesignData()
		{
			var version = dsConfig.GetVersion();
			var minappver = dsConfig.GetMinimumCompatibleApplicationVersion();
			var changenotes = dsConfig.ReadChangeNotes(true);
			// If the dialog is cancelled, the method returns before the switch, so _bDirty is not
			// changed.
			if (CaptureVersionAndChanges(ref version, ref minappver, ref changenotes) == false)
			{
				// user cancelled changing version/change notes
				return false;
			}

			bool bSuccessfulSave;

			switch (_prodType)
			{
				case ProductType.SolveDP:
					bSuccessfulSave = SaveSolveDPDesignData(version, minappver, changenotes);
					break;

				case ProductType.CompactMaster:
					bSuccessfulSave = SaveCompactDesignData(version, minappver, changenotes);
					break;

				case ProductType.MeasurementOrifice:
					bSuccessfulSave = SaveOrificeDesignData(version, minappver, changenotes);
					break;

				case ProductType.Nozzle:
					bSuccessfulSave = SaveNozzleDesignData(version, minappver, changenotes);
					break;

				case ProductType.OrificeCarriers:
					bSuccessfulSave = SaveCarrierDesignData(version, minappver, changenotes);
					break;

				case ProductType.OrificeMeterRuns:
					bSuccessfulSave = SaveMeterRunsDesignData(version, minappver, changenotes);
					break;

				case ProductType.PurgeMeter:
					bSuccessfulSave = SavePurgeMeterDesignData(version, minappver, changenotes);
					break;

				case ProductType.RestrictionOrifice:
					bSuccessfulSave = SaveRestrictionDesignData(version, minappver, changenotes);
					break;

				case ProductType.StackCalc:
					bSuccessfulSave = SaveStackCalcDesignData(version, minappver, changenotes);
					break;

				case ProductType.Torbar:
					bSuccessfulSave = SaveTorbarDesignData(version, minappver, changenotes);
					break;

				case ProductType.Venturi:
					bSuccessfulSave = SaveVenturiDesignData(version, minappver, changenotes);
					break;

				case ProductType.Wedge:
					bSuccessfulSave = SaveWedgeDesignData(version, minappver, changenotes);
					break;

				default:
					throw new NotImplementedException("SaveDesignData not implemented for " + _prodType);

			}

			// A failed save leaves the data dirty and a successful one clears it.
			_bDirty = !bSuccessfulSave;
			return bSuccessfulSave;
		}

		/// <summary>
		/// The ref arguments are overwritten only when the dialog returns OK. On any other result
		/// the caller's values stay untouched and false is returned.
		/// </summary>
		private bool CaptureVersionAndChanges(ref double version, ref string minappver, ref string changenotes)
		{
			// The using block disposes the dialog after its values are read.
			using (frmVersionAndChangeNotes dlg = new frmVersionAndChangeNotes(version, minappver, changenotes))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return false;
				}

				version = dlg.Version;
				minappver = dlg.MinimumCompatibleApplicationVersion;
				changenotes = dlg.ChangeNotes;
			}
			return true;
		}
		/// <summary>
		/// Calls the product's write-to-files method. Types without a case, including Empty, throw.
		/// </summary>
		protected bool ExportDesignData()
		{
			switch (_prodType)
			{
				case ProductType.SolveDP:
					return SaveSolveDPConfigToFiles();

				case ProductType.CompactMaster:
					return SaveCompactDesignDataToFiles();

				case ProductType.MeasurementOrifice:
					return SaveOrificeDesignDataToFiles();

				case ProductType.Nozzle:
					return SaveNozzleDesignDataToFiles();

				case ProductType.OrificeCarriers:
					return SaveCarrierDesignDataToFiles();

				case ProductType.OrificeMeterRuns:
					return SaveMeterRunsDesignDataToFiles();

				case ProductType.PurgeMeter:
					return SavePurgeMeterDesignDataToFiles();

				case ProductType.RestrictionOrifice:
					return SaveRestrictionDesignDataToFiles();

				case ProductType.StackCalc:
					return SaveStackCalcDesignDataToFiles();

				case ProductType.Torbar:
					return SaveTorbarDesignDataToFiles();

				case ProductType.Venturi:
					return SaveVenturiDesignDataToFiles();

				case ProductType.Wedge:
					return SaveWedgeDesignDataToFiles();

				default:
					throw new NotImplementedException("ExportDesignData not implemented for " + _prodType);
			}
		}

		/// <summary>
		/// This may be called from a worker thread. Invoke sends the call to the UI thread and
		/// waits until the message is appended.
		/// </summary>
		private void AddToProgress(string msg)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new AddToProgressDelegate(AddToProgress), new object[] { msg });
			}
			else
			{
				DevComponents.DotNetBar.Controls.TextBoxX txtProgress = GetProgressTextBox();
				// On pages without a progress box (0, 3 and 6) the message is dropped.
				if (txtProgress == null)
					return;

				// A newline is added before every message, so after a reset the text starts with
				// an empty line.
				txtProgress.Text += Environment.NewLine + msg;
				txtProgress.SelectionLength = 0;
				// The caret is put after the last message so the newest text is where the box is
				// looking.
				txtProgress.SelectionStart = txtProgress.Text.Length;
			}
		}

		/// <summary>
		/// This has no marshalling, so call it from the UI thread. It does nothing unless the
		/// current page has both a progress box and a progress bar.
		/// </summary>
		private void ResetAndShowProgress()
		{
			DevComponents.DotNetBar.Controls.TextBoxX txtProgress = GetProgressTextBox();
			DevComponents.DotNetBar.Controls.ProgressBarX prgProgress = GetProgressBar();
			if (txtProgress == null || prgProgress == null)
				return;

			prgProgress.Visible = true;
			txtProgress.Text = string.Empty;
		}

		/// <summary>
		/// The bar is hidden before "Finished" is appended. On a page without a bar, neither step
		/// happens.
		/// </summary>
		private void HideProgress()
		{
			DevComponents.DotNetBar.Controls.ProgressBarX prgProgress = GetProgressBar();
			if (prgProgress == null)
				return;

			prgProgress.Visible = false;
			AddToProgress("Finished");
		}

		/// <summary>
		/// The page-to-control mapping here must match GetProgressBar and the page numbers in
		/// wizardConfig_WizardPageChanged.
		/// </summary>
		private DevComponents.DotNetBar.Controls.TextBoxX GetProgressTextBox()
		{
			switch (wizardConfig.SelectedPageIndex)
			{
				case 1:
					return txtProgressLoadXML;
				case 2:
					return txtProgressImportCSV;
				case 4:
					return txtProgressSaveXML;
				case 5:
					return txtProgressExportCSV;
				default:
					return null;
			}
		}

		private DevComponents.DotNetBar.Controls.ProgressBarX GetProgressBar()
		{
			switch (wizardConfig.SelectedPageIndex)
			{
				case 1:
					return prgBarLoadXML;
				case 2:
					return prgBarImportCSV;
				case 4:
					return prgBarSaveXML;
				case 5:
					return prgBarExportCSV;
				default:
					return null;
			}
		}

		/// <summary>
		/// e.NewTab is passed so the grid is bound to the tab being opened before it shows.
		/// </summary>
		private void tabContents_SelectedTabChanging(object sender, DevComponents.DotNetBar.TabStripTabChangingEventArgs e)
		{
			UpdateEditTab(e.NewTab);
		}

		/// <summary>
		/// On the grid tab, this re-runs the selection handler of each visible data selector, in
		/// the order listed. Because ConfigureForProductType shows one selector per non-Empty type,
		/// only that type's handler runs. On the templates tab it filters and binds the template
		/// list. Any other tab is ignored.
		/// </summary>
		private void UpdateEditTab(DevComponents.DotNetBar.TabItem tabItem)
		{
			if (tabItem == null)
				return;

			if (tabItem == tabGrid)
			{
				// when adding new data to grids in other controls, those controls will need to be added here
				// as well to keep them up-to-date/available as different grids are selected/viewed

				if (cmbGridCarriers.Visible)
				{
					cmbGridCarriers_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridCompact.Visible)
				{
					cmbGridCompact_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridMeterRuns.Visible)
				{
					cmbGridMeterRuns_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridNozzle.Visible)
				{
					cmbGridNozzle_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridPurgeMeter.Visible)
				{
					cmbGridPurgeMeter_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridOrifice.Visible)
				{
					cmbGridOrifice_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridRestriction.Visible)
				{
					cmbGridRestriction_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridSolveDP.Visible)
				{
					cmbGridSolveDP_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridStackCalc.Visible)
				{
					cmbGridStackCalc_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridTorbar.Visible)
				{
					cmbGridTorbar_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridVenturi.Visible)
				{
					cmbGridVenturi_SelectedIndexChanged(this, EventArgs.Empty);
				}

				if (cmbGridWedge.Visible)
				{
					cmbGridWedge_SelectedIndexChanged(this, EventArgs.Empty);
				}

			}
			else if (tabItem == tabTemplates)
			{
				// The filter compares the column with the enum's integer value, so rows in the
				// ApplicationSupportDrwgs group are left out of the templates grid.
				dsTemplates.Templates.DefaultView.RowFilter = string.Format("[{0}] <> {1}", dsTemplates.Templates.DocGroupColumn.ColumnName, (int)DocumentGroup.ApplicationSupportDrwgs);
				gridTemplates.DataSource = dsTemplates.Templates.DefaultView;
			}

		}

		/// <summary>
		/// Binds gridView to the table matching the selected combo item, using reference equality
		/// with the designer's items. No selection unbinds the grid. An item that matches none of
		/// the cases leaves the current binding.
		/// </summary>
		private void cmbGridSolveDP_SelectedIndexChanged(object sender, EventArgs e)
		{
			var item = (DevComponents.Editors.ComboItem)cmbGridSolveDP.SelectedItem;
			if (item == null)
			{
				this.gridView.DataSource = null;
			}
			else
			{
				if (item == cmbDataFluidLibrary)
				{
					this.gridView.DataSource = this.dsFluids.FluidLibrary;
				}
				else if (item == cmbDataFluidCat)
				{
					this.gridView.DataSource = this.dsFluids.FluidCategory;
				}
				else if (item == cmbDataMaterial)
				{
					this.gridView.DataSource = this.dsMaterials.Material;
				}
				else if (item == cmbDataMaterialCofE)
				{
					this.gridView.DataSource = this.dsMaterials.Material_CofE;
				}
				else if (item == cmbDataMaterialModE)
				{
					this.gridView.DataSource = this.dsMaterials.Material_ModE;
				}
				else if (item == cmbDataListItems)
				{
					this.gridView.DataSource = this.dsListsAndSettings.ListItems;
				}
				else if (item == cmbDataSettings)
				{
					this.gridView.DataSource = this.dsListsAndSettings.Settings;
				}
				else if (item == cmbDataProduct)
				{
					this.gridView.DataSource = this.dsDPFlowProducts.ProductFamily;
				}
				else if (item == cmbDataSaturatedSteamTable)
				{
					this.gridView.DataSource = this.dsSatSteam.SatSteam;
				}
				else if (item == cmbDataSteamTableHeader)
				{
					this.gridView.DataSource = this.dsWaterSteam.HeaderInfo;
				}
				else if (item == cmbDataSteamTableData)
				{
					this.gridView.DataSource = this.dsWaterSteam.PressTempDensity;
				}
				else if (item == cmbDataPipeSizes)
				{
					this.gridView.DataSource = this.dsPipeSizes._PipeSizes;
				}
				else if (item == cmbDataFlangeSizes)
				{
					this.gridView.DataSource = this.dsFlangeSizes.FlangePSizes;
				}
				else if (item == cmbDataTxtStrings)
				{
					this.gridView.DataSource = this.dsTxtStrs.Strings;
				}
				else if (item == cmbDataUnitsDensity)
				{
					this.gridView.DataSource = this.uDensity.Density;
				}
				else if (item == cmbDataUnitsFlow)
				{
					this.gridView.DataSource = this.uFlow.Flow;
				}
				else if (item == cmbDataUnitsLength)
				{
					this.gridView.DataSource = this.uLength.Length;
				}
				else if (item == cmbDataUnitsPressure)
				{
					this.gridView.DataSource = this.uPressure.Pressure;
				}
				else if (item == cmbDataUnitsDP)
				{
					this.gridView.DataSource = this.uDiffPress.DP;
				}
				else if (item == cmbDataUnitsTemperature)
				{
					this.gridView.DataSource = this.uTemperature.Temperature;
				}
				else if (item == cmbDataUnitsVelocity)
				{
					this.gridView.DataSource = this.uVelocity.Velocity;
				}
				else if (item == cmbDataUnitsViscosity)
				{
					this.gridView.DataSource = this.uViscosity.Viscosity;
				}
				else if (item == cmbDataUnitsMass)
				{
					this.gridView.DataSource = this.uMass.Mass;
				}
				else if (item == cmbVersionHistory)
				{
					// Version history is bound through DefaultView after its sort is set, so the
					// grid shows it in that order. The other items bind the tables directly.
					dsConfig.SetDefaultSortForVersionHistory();
					this.gridView.DataSource = dsConfig.VersionHistory.DefaultView;
				}

			}
		}

		#endregion

	}

}
