/*
 * Manages the document templates shown in gridTemplates and loads the SolveDP configuration into
 * the form's datasets. The template buttons and grid events find the TemplatesRow behind a grid
 * row through GetTemplatesRowFromGrid, then pass it to EditTemplate, ExportDocument or Delete.
 * ImportTemplates and ExportTemplates share a file-name convention of dot-separated tags for
 * group, title, locale and valid-for flags, so an exported folder can be imported again.
 * EditTemplate first asks for a data file through LoadDataFileForTemplateUse, which fills
 * dsUserData for the editor's text control. LoadSolveDPDesignData reads one XML file into
 * dsConfig, copies each named embedded document into its own dataset, and carries on past a
 * section that fails to read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CustomItems;
using ProductDocumentEditor;
using UtilityForms;

namespace Application_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// The form is marked dirty only when ImportTemplates returns true. That happens once the
        /// folder dialog is accepted and the folder is listed, even if every file in it then fails
        /// to import.
        /// </summary>
        private void btnDocLoad_Click(object sender, EventArgs e)
        {
            if (ImportTemplates("Templates"))
                _bDirty = true;
        }

        /// <summary>
        /// With no current row, the lookup returns null, and EditTemplate then treats the call as
        /// creating a new template.
        /// </summary>
        private void btnDocEdit_Click(object sender, EventArgs e)
        {
            var rw = GetTemplatesRowFromGrid(gridTemplates.CurrentRow);
            EditTemplate(rw);
        }

        /// <summary>
        /// A null row makes EditTemplate build a detached row with default values. The row joins
        /// the table only if the editor closes with OK and returns a document.
        /// </summary>
        private void btnDocCreate_Click(object sender, EventArgs e)
        {
            EditTemplate(null);
        }

        /// <summary>
        /// The return value is ignored and _bDirty is left alone, because exporting writes files
        /// without changing any rows.
        /// </summary>
        private void btnDocSave_Click(object sender, EventArgs e)
        {
            ExportTemplates("Templates");
        }

        /// <summary>
        /// Asks for confirmation, then marks the bound row deleted in dsTemplates. In ADO.NET a row
        /// that was added since the last AcceptChanges is removed outright, while other rows stay
        /// in the table as Deleted.
        /// </summary>
        private void btnDocDelete_Click(object sender, EventArgs e)
        {
            var rw = GetTemplatesRowFromGrid(gridTemplates.CurrentRow);
            if (rw == null)
                return;

            // Button2 (No) is the default button, so pressing Enter in the prompt does not delete
            // the row.
            if (CustomItems.MessageBox.Show(this, string.Format("Delete '{0}' - are you sure?", rw.DocTitle), Text,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                rw.Delete();
        }

        /// <summary>
        /// RTF templates open in the built-in editor. Any other type, such as an imported xlsm
        /// spreadsheet, is written to a temporary file and opened with the program the shell
        /// associates with its extension.
        /// </summary>
        private void gridTemplates_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // e.RowIndex is an index into the grid's rows, so the int overload resolves it
                // through gridTemplates.Rows.
                var rw = GetTemplatesRowFromGrid(e.RowIndex);
                // The comparison ignores case, so a DocType of "RTF" from an upper-case file
                // extension still reaches the editor.
                if (string.Compare(rw.DocType, "rtf", StringComparison.OrdinalIgnoreCase) == 0)
                    EditTemplate(rw);
                else
                    using (new WaitCursor())
                    {
                        // The temporary name comes from the row, so the file carries the row's own
                        // extension for the shell to match.
                        var sFName = rw.GetTemporaryFilename();
                        rw.ExportDocument(sFName);
                        // Process.Start with a file name opens the document rather than running it
                        // as a program. The wait cursor stays up until the call returns.
                        Process.Start(sFName);
                    }
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("gridTemplates_RowHeaderMouseDoubleClick", ex);
            }
        }

        /// <summary>
        /// Hands a double-click on a row header to gridTemplates_RowHeaderMouseDoubleClick, as
        /// Mono's grid raises no RowHeaderMouseDoubleClick.
        /// </summary>
        private void gridTemplates_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // HitTest takes client coordinates, which MouseEventArgs already supplies. Only
            // row-header hits are forwarded, so double-clicks on cells keep their normal
            // behaviour.
            var hit = gridTemplates.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
                gridTemplates_RowHeaderMouseDoubleClick(sender, new DataGridViewCellMouseEventArgs(-1, hit.RowIndex, e.X, e.Y, e));
        }

        /// <summary>
        /// Replaces the stored ValidFor flags with readable product names in the ValidForValue
        /// column, and the stored group and language numbers with their lookup descriptions.
        /// Other columns keep default formatting.
        /// </summary>
        private void gridTemplates_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A null row (for example an index that does not map to a bound row) leaves all
                // formatting to the grid.
                var rw = GetTemplatesRowFromGrid(e.RowIndex);
                if (rw == null)
                    return;

                // Mono's combo cells show the stored value, not the item's description.
                var cboColumn = gridTemplates.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn;
                // The cast assumes the column's DataSource is a DataView. Any other source throws,
                // and the outer catch reports the error.
                if (cboColumn != null)
                {
                    // The loop does not stop at the first match, so if several lookup rows share a
                    // value, the display text of the last one is shown. The static Equals compares
                    // boxed values and also handles nulls.
                    foreach (DataRowView rwLkup in (DataView)cboColumn.DataSource)
                        if (Equals(rwLkup[cboColumn.ValueMember], e.Value))
                        {
                            e.Value = rwLkup[cboColumn.DisplayMember];
                            e.FormattingApplied = true;
                        }
                    // Combo columns return here whether or not a match was found. With no match,
                    // FormattingApplied stays false and the grid shows the raw value.
                    return;
                }

                var sColName = gridTemplates.Columns[e.ColumnIndex].Name;

                // Only the ValidForValue column gets custom text. It is matched by the typed
                // table's column name, so renaming the grid column would stop the formatting.
                if (sColName != dsTemplates.Templates.ValidForValueColumn.ColumnName)
                    return;

                // Only an exact Both value shows "(all)". Otherwise each set flag adds its name,
                // joined by ", ". For example, only LorvoTec set gives "LorvoTec", and neither
                // flag set gives an empty cell.
                if (rw.ValidFor == TemplateValidFor.Both)
                {
                    e.Value = "(all)";
                }
                else
                {
                    var sRes = string.Empty;
                    if ((rw.ValidFor & TemplateValidFor.DRAVEVIO) == TemplateValidFor.DRAVEVIO)
                        sRes += (sRes.Length > 0 ? ", " : string.Empty) + "DRAVEVIO";
                    if ((rw.ValidFor & TemplateValidFor.LorvoTec) == TemplateValidFor.LorvoTec)
                        sRes += (sRes.Length > 0 ? ", " : string.Empty) + "LorvoTec";

                    e.Value = sRes;
                }

                // Setting FormattingApplied stops the grid from converting e.Value again, so the
                // text replaces the stored flag value.
                e.FormattingApplied = true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("gridTemplates_CellFormatting", ex);
            }
        }

        /// <summary>
        /// Because this handler is attached, the grid's default error dialog is not shown. The
        /// exception goes to ErrorReporter instead, and Cancel is set on the event.
        /// </summary>
        private void gridTemplates_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ErrorHandling.ErrorReporter("gridTemplates_DataError", e.Exception);
            e.Cancel = true;
        }

        /// <summary>
        /// An index outside the Rows collection, such as -1 for the header row, makes the indexer
        /// throw. The catch turns that into null, so callers must check for null.
        /// </summary>
        private TemplateDocuments.TemplatesRow GetTemplatesRowFromGrid(int RowIndexInView)
        {
            try
            {
                return GetTemplatesRowFromGrid(gridTemplates.Rows[RowIndexInView]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null for a null row, for a row with no bound item (such as the new-row
        /// placeholder), or for a bound item that is not a TemplatesRow. Each of these throws
        /// inside the try.
        /// </summary>
        private TemplateDocuments.TemplatesRow GetTemplatesRowFromGrid(DataGridViewRow row)
        {
            try
            {
                return (TemplateDocuments.TemplatesRow)((DataRowView)row.DataBoundItem).Row;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Proposes the product's config data folder plus subDir, then imports every top-level .rtf
        /// and .xlsm file in the chosen folder as a new row with a fresh PK. Other extensions and
        /// subfolders are ignored. Existing rows are never replaced, so importing the same folder
        /// twice adds the templates again. A failure on one file is reported and the next file is
        /// tried.
        /// </summary>
        private bool ImportTemplates(string subDir)
        {
            try
            {
                var dlg = new FolderBrowserDialog
                              {
                                  RootFolder = Environment.SpecialFolder.MyComputer
                              };

                // The trailing backslash makes GetDirectoryName return the folder itself.
                // "C:\Cfg\Templates" becomes "C:\Cfg\Templates\", which maps to
                // "C:\Cfg\Templates"; without it the result would be "C:\Cfg".
                var sDir = Path.Combine(GetConfigDataPath(_prodType), subDir);
                if (!sDir.EndsWith("\\"))
                    sDir += "\\";
                var diDir = new DirectoryInfo(Path.GetDirectoryName(sDir));
                dlg.SelectedPath = diDir.FullName;
                dlg.Description = "Select folder for templates";
                dlg.ShowNewFolderButton = false;
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;

                // The chosen path is normalised the same way, so the DirectoryInfo points at the
                // selected folder.
                sDir = dlg.SelectedPath;
                if (!sDir.EndsWith("\\"))
                    sDir += "\\";
                diDir = new DirectoryInfo(sDir);

                foreach (var fiFile in diDir.GetFiles())
                {
                    if (string.Compare(fiFile.Extension, ".rtf", StringComparison.OrdinalIgnoreCase) == 0)
                        try
                        {
                            // Locale 2057, Both and ForExport are set as defaults before the name
                            // is parsed, and tags found in the name override them.
                            var rw = dsTemplates.Templates.NewTemplatesRow();

                            rw.PK = Guid.NewGuid();
                            rw.LocaleID = 2057;
                            rw.ValidFor = TemplateValidFor.Both;
                            rw.DocGroup = (int)DocumentGroup.ForExport;

                            // The title starts empty so that non-tag parts can be appended to it,
                            // joined with dots.
                            rw.DocTitle = string.Empty;

                            var eTVF = TemplateValidFor.None;

                            // Strip only the final extension, then treat each remaining
                            // dot-separated part as a tag. For "ForExport.Quote.1036.DRAVEVIO.rtf"
                            // the parts are "ForExport", "Quote", "1036" and "DRAVEVIO".
                            var sName = fiFile.Name.Substring(0, fiFile.Name.Length - fiFile.Extension.Length);
                            // RemoveEmptyEntries drops blanks from doubled dots, so "Quote..1036"
                            // gives only "Quote" and "1036". The example name yields DocGroup
                            // ForExport, title "Quote", LocaleID 1036 and ValidFor DRAVEVIO.
                            foreach (var sExt in sName.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                DocumentGroup eDG;
                                // Each part is tried, in order, as a DocumentGroup name, then as
                                // an integer locale, then as a valid-for flag. Only a part that
                                // matches none of these joins the title.
                                if (sExt.TryParse(false, out eDG))
                                    rw.DocGroup = (int)eDG;
                                else
                                {
                                    int nLocale;
                                    // Any integer part becomes the locale, and a later one
                                    // overwrites an earlier one. "Report.7.rtf" therefore gives
                                    // LocaleID 7 and title "Report".
                                    if (int.TryParse(sExt, NumberStyles.Integer, CultureInfo.InvariantCulture, out nLocale))
                                        rw.LocaleID = nLocale;
                                    else
                                    {
                                        TemplateValidFor eVF;
                                        // Valid-for tags accumulate with OR, so
                                        // ".DRAVEVIO.LorvoTec" sets both flags.
                                        if (sExt.TryParse(false, out eVF))
                                            eTVF |= eVF;
                                        else
                                            rw.DocTitle += (rw.DocTitle.Length > 0 ? "." : string.Empty) + sExt;
                                    }
                                }
                            }

                            // A name with no valid-for tag leaves eTVF at None, which is stored as
                            // Both. Export omits the tag for Both, so the two methods agree.
                            rw.ValidFor = eTVF != TemplateValidFor.None ? eTVF : TemplateValidFor.Both;

                            // Only the dot is removed and the case is kept: ".RTF" gives "RTF",
                            // which the double-click handler still treats as an RTF template.
                            rw.DocType = fiFile.Extension.Replace(".", "");
                            rw.Description = "Imported template";
                            rw.DateCreated = DateTime.Now;

                            // The row is added to the table first, and then the file's content is
                            // loaded into it.
                            dsTemplates.Templates.AddTemplatesRow(rw);
                            rw.ImportDocument(fiFile.FullName);
                        }
                        catch (Exception ex)
                        {
                            ErrorHandling.ErrorReporter(string.Format("ImportTemplates {0}", fiFile.FullName), ex);
                        }
                    else if (string.Compare(fiFile.Extension, ".xlsm", StringComparison.OrdinalIgnoreCase) == 0)
                        try
                        {
                            var rw = dsTemplates.Templates.NewTemplatesRow();
                            rw.PK = Guid.NewGuid();
                            rw.LocaleID = 2057;

                            // "Planning" anywhere in the file name, in any case, makes the
                            // spreadsheet a planning template. Every other xlsm file is classed as
                            // inspection.
                            if (fiFile.Name.Contains("Planning", StringComparison.OrdinalIgnoreCase))
                            {
                                rw.DocGroup = (int)DocumentGroup.ProStealthPlanning;
                                rw.Description = "Planning Spreadsheet";
                            }
                            else
                            {
                                rw.DocGroup = (int)DocumentGroup.ProStealthInspection;
                                rw.Description = "Inspection Spreadsheet";
                            }

                            // Spreadsheet names are not split into tags, so the whole base name
                            // becomes the title: "Planning.v2.xlsm" gets the title "Planning.v2".
                            rw.DocTitle = fiFile.Name.Substring(0, fiFile.Name.Length - fiFile.Extension.Length);
                            rw.DocType = fiFile.Extension.Replace(".", "");
                            rw.DateCreated = DateTime.Now;

                            dsTemplates.Templates.AddTemplatesRow(rw);
                            rw.ImportDocument(fiFile.FullName);
                        }
                        catch (Exception ex)
                        {
                            ErrorHandling.ErrorReporter(string.Format("ImportTemplates {0}", fiFile.FullName), ex);
                        }
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("ImportTemplates", ex);
                return false;
            }
        }

        /// <summary>
        /// Writes each template to "Group.Title.Locale[.DRAVEVIO][.LorvoTec].ext" in a chosen
        /// folder, so ImportTemplates can rebuild group, title, locale and valid-for from the name.
        /// Existing files are handled by ExportDocument.
        /// </summary>
        private bool ExportTemplates(string subDir)
        {
            try
            {
                // The proposed starting folder is built exactly as in ImportTemplates, including
                // the trailing-backslash step, so that GetDirectoryName keeps the last folder.
                var sDir = Path.Combine(GetConfigDataPath(_prodType), subDir);
                if (string.IsNullOrEmpty(sDir))
                    return false;

                if (!sDir.EndsWith("\\"))
                    sDir += "\\";
                var diDir = new DirectoryInfo(Path.GetDirectoryName(sDir));

                var dlg = new FolderBrowserDialog
                              {
                                  RootFolder = Environment.SpecialFolder.MyComputer,
                                  SelectedPath = diDir.FullName,
                                  Description = "Select folder for documents",
                                  ShowNewFolderButton = false
                              };

                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;
                sDir = dlg.SelectedPath;
                if (!sDir.EndsWith("\\"))
                    sDir += "\\";

                // Deleted rows stay in the table until AcceptChanges, and reading their fields
                // throws DeletedRowInaccessibleException, so they are skipped before any field is
                // read. Rows in the ProStealth group are not written.
                foreach (TemplateDocuments.TemplatesRow rw in dsTemplates.Templates)
                {
                    if (rw.RowState == DataRowState.Deleted)
                        continue;
                    if (rw.DocGroup == (int)DocumentGroup.ProStealth)
                        continue;
                    try
                    {
                        // The group is written by enum name; a value the enum does not define
                        // would be written as a number. For ForExport, "Quote", 1036, DRAVEVIO and
                        // rtf, the name is "ForExport.Quote.1036.DRAVEVIO.rtf".
                        var sFileName = string.Format("{0}.{1}.{2}", (DocumentGroup)rw.DocGroup, rw.DocTitle, rw.LocaleID);
                        if (rw.ValidFor != TemplateValidFor.Both)
                        {
                            if ((rw.ValidFor & TemplateValidFor.DRAVEVIO) == TemplateValidFor.DRAVEVIO)
                                sFileName += ".DRAVEVIO";
                            if ((rw.ValidFor & TemplateValidFor.LorvoTec) == TemplateValidFor.LorvoTec)
                                sFileName += ".LorvoTec";
                        }
                        sFileName += "." + rw.DocType;
                        // A failure on one row is reported and the loop continues, so the method
                        // can return true even though some files were not written.
                        rw.ExportDocument(Path.Combine(sDir, sFileName));
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter(string.Format("ExportTemplates {0}", rw.DocTitle), ex);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("ExportTemplates", ex);
                return false;
            }
        }

        /// <summary>
        /// A null argument creates a detached row with defaults. Cancelling the editor therefore
        /// leaves the table untouched. Existing rows are changed inside BeginEdit/EndEdit, so the
        /// document, flags and date are committed as one edit. _bDirty is set only when something
        /// was saved.
        /// </summary>
        private void EditTemplate(TemplateDocuments.TemplatesRow rwTemplate)
        {
            var bNew = false;
            if (rwTemplate == null)
            {
                bNew = true;
                rwTemplate = dsTemplates.Templates.NewTemplatesRow();

                rwTemplate.PK = Guid.NewGuid();
                rwTemplate.ValidFor = TemplateValidFor.Both;
                rwTemplate.DocGroup = (int)DocumentGroup.ForExport;
                rwTemplate.DocTitle = "New template";
                rwTemplate.DocType = "rtf";
                rwTemplate.Description = "New template";
                rwTemplate.DateCreated = DateTime.Now;
            }

            // The result is ignored, so the editor opens even if no data file was chosen. In that
            // case dsUserData keeps whatever it held before.
            LoadDataFileForTemplateUse();

            using (var dlg = new frmEditor(EditorType.SelectableRowsTemplates)
            {
                EditingTemplate = true,
                DocTitle = rwTemplate.DocTitle
            })
            {
                dlg.EditorSettings += frmEditor_ApplicationSettings;
                // The editor's text control is bound to dsUserData, which the data file prompt
                // above has just refilled.
                dlg.GetTextControl().DataView = dsUserData;
                // The row holds its document compressed. It is decompressed for editing and
                // compressed again on save.
                dlg.Document = rwTemplate.DecompressDocument();
                dlg.ValidFor = rwTemplate.ValidFor;
                // Nothing is written unless the dialog returns OK and the document is not null.
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.Document != null)
                {
                    if (bNew)
                    {
                        rwTemplate.CompressDocument(dlg.Document);
                        rwTemplate.ValidFor = dlg.ValidFor;
                        rwTemplate.DateModified = DateTime.Now;

                        // A new row joins the table only at this point, after its content and
                        // flags are set.
                        dsTemplates.Templates.AddTemplatesRow(rwTemplate);
                    }
                    else
                    {
                        rwTemplate.BeginEdit();
                        rwTemplate.CompressDocument(dlg.Document);
                        rwTemplate.ValidFor = dlg.ValidFor;
                        rwTemplate.DateModified = DateTime.Now;
                        rwTemplate.EndEdit();
                    }
                    _bDirty = true;
                }
            }
        }

        /// <summary>
        /// Returns false if the open dialog is cancelled or fails, or if loading throws. Cancelling
        /// leaves dsUserData as it was. After the file is confirmed, dsUserData is cleared before
        /// it is checked, so a later failure leaves it empty.
        /// </summary>
        private bool LoadDataFileForTemplateUse()
        {
            try
            {
                if (ofProbeData.ShowDialog(this) != DialogResult.OK)
                    return false;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadDataFrom (Open dialog)", ex);
                return false;
            }
            using (new WaitCursor())
            {
                try
                {
                    dsUserData.Clear();

                    // The existence check runs inside the try, so a missing file goes through the
                    // same report-and-show path as any load error.
                    if (!File.Exists(ofProbeData.FileName))
                        throw new Exception(string.Format("File not found {0}{1}(has it been moved or deleted or is the location a network drive or removable media?)",
                                                          ofProbeData.FileName, Environment.NewLine));

                    string sError;
                    // Only the ProductItem and Fluids tables are named for loading. When the check
                    // fails, the error text is shown, but the method still accepts changes and
                    // returns true.
                    if (!DataFileVersionUpdater.CheckandLoadDataFile(ofProbeData.FileName, dsUserData, new List<string>
                                                                                                            {
                                                                                                                dsUserData.ProductItem.TableName,
                                                                                                                dsUserData.Fluids.TableName
                                                                                                            }
                                                                                                            , out sError))
                        UtilityForms.ErrorMessage.Show(this, sError);

                    // AcceptChanges marks the loaded rows as unchanged, so they do not show as
                    // pending edits.
                    dsUserData.AcceptChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    ErrorHandling.ErrorReporter(string.Format("LoadDataFrom (loading data) file={0}", ofProbeData.FileName), ex);
                    ErrorMessage.Show(this, Properties.Resources.ErrorLoadData, ex);
                    return false;
                }
            }
        }

        private void frmEditor_ApplicationSettings(object sender, EditorSettingsEventArgs e)
        {
            // Answers the editor's settings request with the application's default settings
            // object.
            e.Settings = Properties.Settings.Default;
        }

        private bool LoadSolveDPDesignData()
        {
            // An empty or null path from GetConfigFile ends the load with false, before any
            // dataset is cleared.
            var sFile = GetConfigFile("SolveDPData", true);
            if (string.IsNullOrEmpty(sFile))
                return false;

            return LoadSolveDPDesignData(sFile);
        }

        /// <summary>
        /// Clears dsConfig, reads the whole file into it, then copies each named document into its
        /// own dataset in a fixed order. Each target is cleared before its read, so a section that
        /// fails loses its previous contents. That failure is reported and noted in the progress
        /// list, and the remaining sections still load. Only an error outside these per-section
        /// handlers returns false.
        /// </summary>
        private bool LoadSolveDPDesignData(string fname)
        {
            try
            {
                ResetAndShowProgress();

                AddToProgress(string.Format("Loading {0}", fname));
                dsConfig.Clear();
                // IgnoreSchema makes ReadXml use the dataset's existing tables and discard any
                // data that does not fit them.
                dsConfig.ReadXml(fname, XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                // Each document is read from its own disposable stream. The dataset is cleared
                // before its read, and AcceptChanges runs even if the read failed, so no section
                // is left with pending changes.
                using (var mem = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    try
                    {
                        dsTxtStrs.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    dsTxtStrs.AcceptChanges();
                }

                AddToProgress("Units (pressure)");
                using (var mem = dsConfig.GetDocument("Pressure"))
                {
                    uPressure.Clear();
                    try
                    {
                        uPressure.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (pressure)");
                    }
                    uPressure.AcceptChanges();
                }

                AddToProgress("Units (DP)");
                using (var mem = dsConfig.GetDocument("DiffPress"))
                {
                    uDiffPress.Clear();
                    try
                    {
                        uDiffPress.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (DP)");
                    }
                    uDiffPress.AcceptChanges();
                }

                AddToProgress("Units (temperature)");
                using (var mem = dsConfig.GetDocument("Temperature"))
                {
                    uTemperature.Clear();
                    try
                    {
                        uTemperature.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (temperature)");
                    }
                    uTemperature.AcceptChanges();
                }

                AddToProgress("Units (density)");
                using (var mem = dsConfig.GetDocument("Density"))
                {
                    uDensity.Clear();
                    try
                    {
                        uDensity.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (density)");
                    }
                    uDensity.AcceptChanges();
                }

                AddToProgress("Units (flow)");
                using (var mem = dsConfig.GetDocument("Flow"))
                {
                    uFlow.Clear();
                    try
                    {
                        uFlow.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (flow)");
                    }
                    uFlow.AcceptChanges();
                }

                AddToProgress("Units (length)");
                using (var mem = dsConfig.GetDocument("Length"))
                {
                    uLength.Clear();
                    try
                    {
                        uLength.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (length)");
                    }
                    uLength.AcceptChanges();
                }

                AddToProgress("Units (velocity)");
                using (var mem = dsConfig.GetDocument("Velocity"))
                {
                    uVelocity.Clear();
                    try
                    {
                        uVelocity.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (velocity)");
                    }
                    uVelocity.AcceptChanges();
                }

                AddToProgress("Units (viscosity)");
                using (var mem = dsConfig.GetDocument("Viscosity"))
                {
                    uViscosity.Clear();
                    try
                    {
                        uViscosity.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (viscosity)");
                    }
                    uViscosity.AcceptChanges();
                }

                AddToProgress("Units (particulates)");
                using (var mem = dsConfig.GetDocument("Particulates"))
                {
                    uParticulate.Clear();
                    try
                    {
                        uParticulate.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (particulates)");
                    }
                    uParticulate.AcceptChanges();
                }

                AddToProgress("Units (mass)");
                using (var mem = dsConfig.GetDocument("Mass"))
                {
                    uMass.Clear();
                    try
                    {
                        uMass.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read units (mass)");
                    }
                    uMass.AcceptChanges();
                }

                AddToProgress("Saturated Steam table");
                using (var mem = dsConfig.GetDocument("SaturatedSteam"))
                {
                    dsSatSteam.Clear();
                    try
                    {
                        dsSatSteam.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (saturated steam)");
                    }
                    dsSatSteam.AcceptChanges();
                }

                AddToProgress("Steam table");
                using (var mem = dsConfig.GetDocument("WaterSteam"))
                {
                    dsWaterSteam.Clear();
                    try
                    {
                        dsWaterSteam.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (water/steam table)");
                    }
                    dsWaterSteam.AcceptChanges();
                }

                AddToProgress("Water vapour table");
                using (var mem = dsConfig.GetDocument("WaterVapour"))
                {
                    dsWaterVapour.Clear();
                    try
                    {
                        dsWaterVapour.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (water vapour)");
                    }
                    dsWaterVapour.AcceptChanges();
                }

                AddToProgress("Pipe sizes");
                using (var mem = dsConfig.GetDocument("PipeSizes"))
                {
                    // Pipe sizes work differently from the other sections: Reset removes the
                    // table's columns as well as its rows. The schema is then read from the
                    // document itself, and the stream is rewound before each read, because reading
                    // the schema moves the stream's position.
                    dsPipeSizes._PipeSizes.Reset();
                    mem.Seek(0, SeekOrigin.Begin);
                    try
                    {
                        dsPipeSizes._PipeSizes.ReadXmlSchema(mem);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (pipe sizes)");
                    }
                    // Without this rewind, ReadXml would start where ReadXmlSchema stopped and
                    // find no data. It runs even if the schema read failed.
                    mem.Seek(0, SeekOrigin.Begin);
                    try
                    {
                        dsPipeSizes._PipeSizes.ReadXml(mem);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (pipe sizes)");
                    }
                    dsPipeSizes.AcceptChanges();
                }

                AddToProgress("Flange sizes");
                using (var mem = dsConfig.GetDocument("FlangeSizes"))
                {
                    // Flange sizes follow the same reset, schema-then-data pattern as pipe sizes.
                    dsFlangeSizes.FlangePSizes.Reset();
                    mem.Seek(0, SeekOrigin.Begin);
                    try
                    {
                        dsFlangeSizes.FlangePSizes.ReadXmlSchema(mem);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (flange sizes)");
                    }
                    mem.Seek(0, SeekOrigin.Begin);
                    try
                    {
                        dsFlangeSizes.FlangePSizes.ReadXml(mem);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read (Flange sizes)");
                    }
                    dsFlangeSizes.AcceptChanges();
                }

                AddToProgress("Supported fluids");
                using (var mem = dsConfig.GetDocument("SupportedFluids"))
                {
                    dsFluids.Clear();
                    try
                    {
                        dsFluids.ReadXml(mem, XmlReadMode.IgnoreSchema);
                        // ProcessLookupData runs only after a successful read. Because it is
                        // inside the try, its own failures are reported as a failure to read
                        // fluids.
                        dsFluids.ProcessLookupData();
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read supported fluids");
                    }
                    dsFluids.AcceptChanges();
                }

                AddToProgress("Materials");
                using (var mem = dsConfig.GetDocument("Materials"))
                {
                    dsMaterials.Clear();
                    try
                    {
                        dsMaterials.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read materials");
                    }
                    dsMaterials.AcceptChanges();
                }

                AddToProgress("Lists and settings (application general)");
                using (var mem = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try
                    {
                        dsListsAndSettings.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("DP Flow Product selection data");
                using (var mem = dsConfig.GetDocument("DPFlowProductSelection"))
                {
                    dsDPFlowProducts.Clear();
                    try
                    {
                        dsDPFlowProducts.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read product selection data");
                    }
                    dsDPFlowProducts.AcceptChanges();
                }

                AddToProgress("Template documents");
                using (var mem = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try
                    {
                        // Replacing dsTemplates here discards unsaved template edits and refreshes
                        // what gridTemplates shows.
                        dsTemplates.ReadXml(mem, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                // The version list is read two entries at a time, as a label and then its value:
                // ["A","B","C","D"] adds "A: B" and "C: D" to the progress list.
                var lstVersions = dsConfig.ReadVersionInfo(true);
                for (var ii = 0; ii < lstVersions.Count; ii += 2)
                    AddToProgress(lstVersions[ii] + ": " + lstVersions[ii + 1]);

                AddToProgress("Complete");
                // The Store table is emptied once every section has been copied out, while the
                // other datasets keep their data.
                dsConfig.Store.Clear();

                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadSolveDPConfiguration", ex);
                AddToProgress("Error! " + ex.Message);
                return false;
            }
            finally
            {
                // The progress display is hidden on success, on failure and on early return alike.
                HideProgress();
            }
        }
    }
}
