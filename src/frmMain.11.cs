/*
 * Moves restriction-orifice configuration data between the form's typed data sets and a folder of
 * data files. LoadRestrictionDesignDataFromDatafiles first switches captions to English (UK) and
 * empties dsTxtStrs. It then empties and refills each target table: design tables first with
 * constraint checking off, then SAP data, lists, settings, help, business rules and HTML
 * templates, and finally it rebuilds the UK text strings from the imported rows.
 * SaveRestrictionDesignDataToFiles writes the same tables to a folder the user picks, with one CSV
 * per table named after it for every table that goes through ExportTable. SetRestrictionLanguage
 * refreshes captions from dsTxtStrs and is called both before the import and in its finally block.
 */
using System.Windows.Forms;

namespace Application_Configurator
{
    partial class frmMain
    {

        // Restriction orifice

        #region Restriction orifice load/save settings

        private bool LoadRestrictionDesignDataFromDatafiles()
        {
            // Any exception from an import step lands in the outer catch, which reports it, shows
            // the load error box and returns false. Tables already replaced by then stay replaced,
            // because nothing is rolled back.
            try
            {
                // The trailing backslash lets later helpers append file names directly, e.g. a
                // configured path C:\Data becomes C:\Data\ before any import uses it.
                string datapath = GetConfigDataPath(ProductType.RestrictionOrifice);
                if (!datapath.EndsWith(@"\"))
                    datapath += @"\";
                // Progress is shown before the language check, so even the early return on a
                // failed language switch relies on the finally block to hide it again; that return
                // also happens before dsTxtStrs or any table is cleared.
                ResetAndShowProgress();
                AddToProgress("Importing data");
                // ensure language set to uk
                if (!SetRestrictionLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK))
                    return false;
                // clear text strings
                dsTxtStrs.Clear();
                // disable constraint checking in the data import otherwise it fails
                dsRestrictionData.EnforceConstraints = false;

                //***************

                // import new values
                AddToProgress("Design data (Gas property factor)");
                // Each design table is cleared first so the rows from its file replace, rather
                // than add to, the previous ones.
                dsRestrictionData.GasPropertyFactor.Clear();
                // datapath goes by ref, so any change ImportTable makes to it carries into every
                // later import; the column list comes from the table itself and is given
                // dsTxtStrs.
                ImportTable(ref datapath, dsRestrictionData.GasPropertyFactor, dsRestrictionData.GasPropertyFactor.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (Gas noise)");
                dsRestrictionData.NoiseGas.Clear();
                ImportTable(ref datapath, dsRestrictionData.NoiseGas, dsRestrictionData.NoiseGas.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (Liquid noise)");
                dsRestrictionData.NoiseLiquid.Clear();
                ImportTable(ref datapath, dsRestrictionData.NoiseLiquid, dsRestrictionData.NoiseLiquid.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (Joule Thomson)");
                dsRestrictionData.JouleThomson.Clear();
                // Joule Thomson data goes through the 2D lookup importer instead of ImportTable
                // and takes no column list; SaveRestrictionDesignDataToFiles uses the matching 2D
                // exporter.
                Import2DLookupData(ref datapath, dsRestrictionData.JouleThomson);

                //***************

                // import new values
                AddToProgress("Design data (Plate thicknesses)");
                dsRestrictionData.PlateThickness.Clear();
                ImportTable(ref datapath, dsRestrictionData.PlateThickness, dsRestrictionData.PlateThickness.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (Restricted by help tips)");
                dsRestrictionData.RestrictedByHelpTips.Clear();
                ImportTable(ref datapath, dsRestrictionData.RestrictedByHelpTips, dsRestrictionData.RestrictedByHelpTips.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // enable constraint checking
                try
                {

                    // Turning constraints back on makes the DataSet check all imported rows at
                    // once. A violation throws here and is reported, shown and listed by
                    // ListErrorsInDataSet, and then the import carries on, so the method can still
                    // return true.
                    dsRestrictionData.EnforceConstraints = true;
                }
                catch (System.Exception e)
                {
                    CustomItems.ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", e, true);
                    MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsRestrictionData);
                }

                //***************

                ImportSAPData(ref datapath);

                //***************

                AddToProgress("Design data (GA Drawings)");
                // Only the GA document and drawing tables of dsTemplates are emptied here; the
                // Templates table is filled later by ImportHTMLDocuments.
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();

                //***************

                // import new values
                AddToProgress("List items (product specific)");
                // Clearing the whole dsListsAndSettings empties Settings as well as ListItems, so
                // the Settings import below needs no Clear of its own.
                dsListsAndSettings.Clear();
                ImportTable(ref datapath, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                //***************

                AddToProgress("Settings (product specific)");
                ImportTable(ref datapath, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new items
                AddToProgress("Quick help");
                // dsHelp.Clear empties every table in the help data set, not just HelpItem.
                dsHelp.Clear();
                ImportTable(ref datapath, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new items
                AddToProgress("Business rules & Logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref datapath, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref datapath, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // NormaliseBusinessLogic runs only after both the rules and the logic tables are
                // imported, and AcceptChanges then marks all their rows as unchanged.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();

                //***************
                AddToProgress("HTML result templates");
                ImportHTMLDocuments(ref datapath, dsTemplates.Templates);

                //***************
                // add default text strings
                AddToProgress("Creating UK text strings");
                // The UK strings are rebuilt only after every text-bearing table has been
                // imported, because dsTxtStrs was cleared at the start and is refilled from those
                // rows.
                CreateRestrictionUKTextStrings();

                //***************
                AddToProgress("Images (Logos etc.)");
                // Images are handled after the UK strings are rebuilt; this call gets datapath by
                // value, the folder name "Images" and dsTxtStrs.
                ImportGeneralImages(datapath, "Images", dsTxtStrs);

                //***************

                AddToProgress("Complete");
                return true;
            }
            catch (System.Exception err)
            {
                CustomItems.ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", err, true);
                MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // language to English (UK) always first language
                SetRestrictionLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK);
                // The finally block runs on success, on failure and on the early return alike. It
                // switches captions back to English (UK), now read from the rebuilt dsTxtStrs,
                // ignores that call's result and hides the progress display.
                HideProgress();
            }
        }

        /// <summary>
        /// Create text strings from current text items
        /// </summary>
        /// <returns>
        /// True if success
        /// </returns>
        private bool CreateRestrictionUKTextStrings()
        {
            // Each of six tables adds its own UK strings to dsTxtStrs; these are the same six
            // tables whose captions SetRestrictionLanguage refreshes.
            dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
            dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);
            // Blank entries are dropped only after all six tables have contributed, then
            // AcceptChanges commits the set. The method always returns true and lets exceptions
            // reach its caller's catch.
            dsTxtStrs.RemoveBlanks();
            dsTxtStrs.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Writes the data the loader reads to a folder the user picks. It returns false if the
        /// dialog is cancelled or any export throws, and in neither case shows a message box.
        /// </summary>
        private bool SaveRestrictionDesignDataToFiles()
        {
            try
            {
                FolderBrowserDialog frm = new FolderBrowserDialog
                {
                    RootFolder = System.Environment.SpecialFolder.MyComputer
                };
                // The dialog opens on the configured restriction data folder, so saving back in
                // place needs only OK.
                System.IO.DirectoryInfo downloadpath = new System.IO.DirectoryInfo(GetConfigDataPath(ProductType.RestrictionOrifice));
                frm.SelectedPath = downloadpath.FullName;
                frm.Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation;
                // Cancel returns before progress is shown, and the finally block still calls
                // HideProgress.
                if (frm.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                string datapath = frm.SelectedPath;
                if (!datapath.EndsWith(@"\"))
                    datapath += @"\";
                ResetAndShowProgress();
                AddToProgress("Exporting data");

                // Gas property factor
                AddToProgress("Design data (Gas Property Factor)");
                // Each file path is the chosen folder plus the table name plus .csv, e.g. folder
                // C:\Data\ and a table named T give C:\Data\T.csv.
                ExportTable(dsRestrictionData.GasPropertyFactor, datapath + dsRestrictionData.GasPropertyFactor.TableName + ".csv", dsRestrictionData.GasPropertyFactor.GetColumnsForImportExport(dsTxtStrs));

                // Gas noise
                AddToProgress("Design data (Gas Noise)");
                ExportTable(dsRestrictionData.NoiseGas, datapath + dsRestrictionData.NoiseGas.TableName + ".csv", dsRestrictionData.NoiseGas.GetColumnsForImportExport(dsTxtStrs));

                // Liquid noise
                AddToProgress("Design data (Liquid Noise)");
                ExportTable(dsRestrictionData.NoiseLiquid, datapath + dsRestrictionData.NoiseLiquid.TableName + ".csv", dsRestrictionData.NoiseLiquid.GetColumnsForImportExport(dsTxtStrs));

                // Joule Thomson
                AddToProgress("Design data (Joule Thomson)");
                // Joule Thomson is exported with the 2D lookup exporter, matching
                // Import2DLookupData on load.
                Export2DLookupData(dsRestrictionData.JouleThomson, datapath + dsRestrictionData.JouleThomson.TableName + ".csv");

                // Plate thickness
                AddToProgress("Design data (Plate Thicknesses)");
                ExportTable(dsRestrictionData.PlateThickness, datapath + dsRestrictionData.PlateThickness.TableName + ".csv", dsRestrictionData.PlateThickness.GetColumnsForImportExport(dsTxtStrs));

                // Restricted by Help Tips
                AddToProgress("Design data (Restricted by help tips)");
                ExportTable(dsRestrictionData.RestrictedByHelpTips, datapath + dsRestrictionData.RestrictedByHelpTips.TableName + ".csv", dsRestrictionData.RestrictedByHelpTips.GetColumnsForImportExport(dsTxtStrs));

                //***************
                // save the SAP data
                ExportSAPData(datapath);
                //***************

                AddToProgress("Design data (GA Drawings");

                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, datapath + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, datapath + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, datapath + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, datapath + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, datapath + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                //***************
                ExportHTMLDocuments(datapath, dsTemplates.Templates);
                //***************

                AddToProgress("General Images (Logos etc.)");
                ExportGeneralImages(datapath, "Images", dsTxtStrs);

                AddToProgress("Complete");

                return true;
            }
            catch (System.Exception err)
            {
                // Errors are only reported here; the user sees no message box, and files written
                // before the failure stay in the folder.
                CustomItems.ErrorHandling.ErrorReporter("SaveDesignDataToCSV", err, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Returns false if any table's update throws. The loader treats that as a reason to stop
        /// before clearing anything.
        /// </summary>
        private bool SetRestrictionLanguage(CustomItems.UnitsEtc.Languages lang)
        {
            try
            {
                // renew descriptions and captions

                // SAP tables
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                // UpdateGroupNameDesc is called only after SelectionGroup and SelectionData have
                // both taken the new language.
                dsSAP.SelectionData.UpdateGroupNameDesc();

                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);

                return true;
            }
            catch (System.Exception err)
            {
                CustomItems.ErrorHandling.ErrorReporter(string.Format("SetLanguage to {0}", lang), err, true);
                return false;
            }
        }

        #endregion
    }
}
