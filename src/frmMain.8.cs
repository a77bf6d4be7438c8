/*
 * Moves design data for orifice carriers and orifice meter runs between the form's typed datasets
 * and files on disk. Each product type has a CSV import that reads per-table files, HTML templates
 * and images from that type's configuration data folder, and an export that writes the same tables
 * to a folder the user picks. Meter runs can also be loaded from and saved to one XML
 * configuration file, which holds each dataset as a named document together with version
 * information. The language setters pass the shared text string dataset dsTxtStrs and a language
 * to every translatable table, and the CSV imports call them before clearing those strings and
 * again on the way out.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Application_Configurator.Properties;
using CustomItems;
using CustomItems.UnitsEtc;
using static CustomItems.ErrorHandling;
using DevComponents.DotNetBar;
using MessageBox = System.Windows.Forms.MessageBox;
using SolveDPPlugIn;
using SolveDPPlugIn.OrificeCarriers;


namespace Application_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rebuilds the carrier datasets from CSV files in the carrier configuration folder.
        /// Returns true when every step runs. Returns false when the first language switch fails or
        /// when an exception escapes a step. A constraint violation in one dataset is reported and
        /// its errors are listed, but the import carries on with the next table.
        /// </summary>
        private Boolean LoadCarrierDesignDataFromDatafiles()
        {
            try
            {
                // GetConfigDataPath supplies the folder for this product type, and a missing
                // trailing backslash is added so a file name can be appended directly; for
                // example, "Data" becomes "Data\".
                string dirname = GetConfigDataPath(ProductType.OrificeCarriers);
                if (!dirname.EndsWith("\\"))
                    dirname += "\\";
                ResetAndShowProgress();
                AddToProgress("Importing data");
                // The tables are switched to UK English while dsTxtStrs still holds its current
                // strings, because the strings are cleared on the next line. If the switch fails,
                // the method returns false, and the finally block still runs HideProgress and a
                // second switch attempt.
                if (!SetCarrierLanguage(Languages._ENGLISH_UK))
                        return false;
                // The text strings stay empty until CreateCarrierUKTextStrings rebuilds them from
                // the imported tables near the end, so a step in between sees only what the
                // imports themselves add.
                dsTxtStrs.Clear();
                // Turning off EnforceConstraints lets rows load without ADO.NET checking unique
                // and foreign-key constraints one row at a time. All rows are checked together
                // when the flag is set back to true.
                dsCarrierData.EnforceConstraints = false;
                AddToProgress("Design data (coefficients of discharge)");
                dsCarrierData.DischargeCoefficients.Clear();
                // ImportTable gets dirname by ref, so any change it makes to the folder string
                // applies to every later import in this method, including ImportSAPData and
                // ImportHTMLDocuments.
                ImportTable(ref dirname, dsCarrierData.DischargeCoefficients, dsCarrierData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));
                try
                {
                    // Setting EnforceConstraints back to true makes ADO.NET validate all loaded
                    // rows, and a violation throws. The catch reports the error, shows the
                    // load-error message and lists the rows in error, then the import continues.
                    dsCarrierData.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsCarrierData);
                }

                AddToProgress("Design data (FPD175)");
                dsFPD175Data.EnforceConstraints = false;
                // For FPD175 the whole dataset is cleared, not just one table, and two tables are
                // imported before constraints are checked again.
                dsFPD175Data.Clear();
                ImportTable(ref dirname, dsFPD175Data.FPD175Data, dsFPD175Data.FPD175Data.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Design Data (FPD175 recovery percentages)");
                // RecoveryPercentage uses the parameterless GetColumnsForImportExport, while every
                // other table here receives dsTxtStrs.
                ImportTable(ref dirname, dsFPD175Data.RecoveryPercentage, dsFPD175Data.RecoveryPercentage.GetColumnsForImportExport());
                try
                {
                    dsFPD175Data.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    ErrorReporter("LoadDesignDataFromCSV (Enforce constraints FPD175 design data)", ex, true);
                    MessageBox.Show(Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsFPD175Data);
                }

                // The SAP tables are imported next, and they must be in place before the UK text
                // strings are built from dsSAP further down.
                ImportSAPData(ref dirname);

                AddToProgress("Design data (GA Drawings)");
                // GA documents and drawings are emptied here, and no import into them follows in
                // this method.
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();

                AddToProgress("List items (product specific)");
                // Clearing the whole lists-and-settings dataset empties both ListItems and
                // Settings before each is imported from its own file.
                dsListsAndSettings.Clear();
                ImportTable(ref dirname, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ImportTable(ref dirname, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help");
                dsHelp.Clear();
                ImportTable(ref dirname, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & Logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref dirname, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref dirname, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // NormaliseBusinessLogic on the summary runs only after both BusinessRules and
                // BusinessLogic have been imported. AcceptChanges then marks every row in the
                // dataset as unchanged.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();

                AddToProgress("HTML result templates");
                ImportHTMLDocuments(ref dirname, dsTemplates.Templates);

                AddToProgress("Creating UK text strings");
                // This step must come after all the translatable tables are loaded, because it
                // reads the SAP, list item, help and business rule tables to fill dsTxtStrs.
                CreateCarrierUKTextStrings();

                AddToProgress("Images (Logos etc.)");
                // ImportGeneralImages receives the folder by value and also receives dsTxtStrs
                // after the UK strings have been rebuilt.
                ImportGeneralImages(dirname, @"Images", dsTxtStrs);
               
                AddToProgress("Complete");

                return true;
            }
            catch (Exception ex)
            {
                // Any exception not caught by the inner constraint handlers ends the import here,
                // with a report and a message box. Tables imported before the failure keep their
                // new rows.
                ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The carrier language is reset to UK English on every exit path, whether the
                // import succeeded, failed or returned early.
                SetCarrierLanguage(Languages._ENGLISH_UK);
                HideProgress();
            }
        }
        
        /// <summary>
        /// Fills dsTxtStrs with UK English strings taken from each translatable table, removes
        /// blank entries and accepts the changes. It always returns true, and exceptions pass to
        /// the caller, which here is the CSV import's try block.
        /// </summary>
        private Boolean CreateCarrierUKTextStrings()
        {
            dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
            dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);
            // Blanks are removed only after all six tables have added their strings, so a blank
            // from any table is dropped.
            dsTxtStrs.RemoveBlanks();
            dsTxtStrs.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Exports the carrier tables to CSV files in a folder the user picks, starting from the
        /// carrier configuration folder. Cancelling returns false before any progress is shown,
        /// though the finally block still calls HideProgress. Errors are reported without a message
        /// box.
        /// </summary>
        private Boolean SaveCarrierDesignDataToFiles()
        {
            try
            {
                FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
                dlgFolder.RootFolder = Environment.SpecialFolder.MyComputer;
                // DirectoryInfo turns the configured path into a full path, so the dialog opens
                // already pointing at that folder.
                DirectoryInfo d = new DirectoryInfo(GetConfigDataPath(ProductType.OrificeCarriers));
                dlgFolder.SelectedPath = d.FullName;
                dlgFolder.Description = Resources.QuerySaveDataLocation;
                if (dlgFolder.ShowDialog(this) != DialogResult.OK)
                    return false;
                string dirname = dlgFolder.SelectedPath;
                // The trailing backslash matters here because every file path below is built by
                // plain concatenation.
                if (!dirname.EndsWith("\\"))
                    dirname += "\\";
                ResetAndShowProgress();
                AddToProgress("Exporting data");

                AddToProgress("Design data (coefficients of discharge)");
                // Each table goes to folder + TableName + ".csv"; for example, folder "Out\" and a
                // table named T give "Out\T.csv". The column list comes from the same
                // GetColumnsForImportExport call the import uses, so the import and export files
                // share a column layout.
                ExportTable(dsCarrierData.DischargeCoefficients, dirname + dsCarrierData.DischargeCoefficients.TableName + ".csv", dsCarrierData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (FPD175)");
                ExportTable(dsFPD175Data.FPD175Data, dirname + dsFPD175Data.FPD175Data.TableName + ".csv", dsFPD175Data.FPD175Data.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Design data  (FPD175 Recovery Percentages)");
                ExportTable(dsFPD175Data.RecoveryPercentage, dirname + dsFPD175Data.RecoveryPercentage.TableName + ".csv", dsFPD175Data.RecoveryPercentage.GetColumnsForImportExport());

                // ExportSAPData takes the folder by value, unlike ImportSAPData, which takes it by
                // ref.
                ExportSAPData(dirname);

                AddToProgress("Design data (GA Drawings");

                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, dirname + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, dirname + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, dirname + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, dirname + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, dirname + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                // HTML templates and general images are written under the same chosen folder, and
                // the images call receives the "Images" name and dsTxtStrs, matching the import
                // side.
                ExportHTMLDocuments(dirname, dsTemplates.Templates);

                AddToProgress("General Images (Logos etc.)");
                ExportGeneralImages(dirname, @"Images", dsTxtStrs);

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter("SaveDesignDataToCSV", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Passes the language and dsTxtStrs to each translatable table in a fixed order. If one
        /// call throws, the error is reported and false is returned, and the tables already
        /// processed by that point keep the new language.
        /// </summary>
        private Boolean SetCarrierLanguage(Languages lang)
        {
            try
            {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                // UpdateGroupNameDesc runs only after both SelectionGroup and SelectionData have
                // been updated for the new language.
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter(string.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }

        /// <summary>
        /// Asks GetConfigFile for the OrificeMeterRunsData file with true as the flag, where the
        /// save path passes false. A null or empty name returns false without loading anything.
        /// </summary>
        private Boolean LoadMeterRunsDesignData()
        {
            string fname = GetConfigFile(@"OrificeMeterRunsData", true);
            if (String.IsNullOrEmpty(fname))
                return false;
            return LoadMeterRunsDesignData(fname);
        }

        /// <summary>
        /// Reads the whole configuration file into dsConfig, then loads each named document into
        /// its own dataset. A failure in one document is reported and noted in the progress list,
        /// and loading moves on to the next document. Because each target dataset is cleared first,
        /// a failed dataset holds at most what ReadXml read before the error. Only an error outside
        /// these inner handlers returns false.
        /// </summary>
        private Boolean LoadMeterRunsDesignData(string fname)
        {
            try
            {
                ResetAndShowProgress();
                AddToProgress(string.Format("Loading {0}", fname));
                dsConfig.Clear();
                // XmlReadMode.IgnoreSchema ignores any schema written into the file, which the
                // save path does include. Data is read into dsConfig's existing schema, and data
                // that does not fit that schema is discarded.
                dsConfig.ReadXml(fname, System.Data.XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                // The document names passed to GetDocument must match the names
                // SaveMeterRunsDesignData passes to SetDocument, because each dataset is looked up
                // by name, not by position.
                using (MemoryStream ms = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    try
                    {
                        dsTxtStrs.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    // AcceptChanges runs even after a failed read, so whatever was loaded is
                    // marked unchanged, just as after a full read.
                    dsTxtStrs.AcceptChanges();
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = dsConfig.GetDocument("SAPData"))
                {
                    dsSAP.Clear();
                    try
                    {
                        dsSAP.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }

                AddToProgress("Design data");
                using (MemoryStream ms = dsConfig.GetDocument("DesignData"))
                {
                    dsMeterRunsData.Clear();
                    try
                    {
                        dsMeterRunsData.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsMeterRunsData.AcceptChanges();
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try
                    {
                        dsListsAndSettings.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("Help items");
                using (MemoryStream ms = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try
                    {
                        dsHelp.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try
                    {
                        dsBusinessRulesAndLogic.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read business rules & logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }

                AddToProgress("Templates & Documents");
                using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try
                    {
                        dsTemplates.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                // The version info is read as pairs of label and value; for example, [A, 1, B, 2]
                // produces the progress lines "A: 1" and "B: 2".
                List<String> vers = dsConfig.ReadVersionInfo(true);
                for (int i = 0; i < vers.Count; i += 2)
                    AddToProgress(vers[i] + ": " + vers[i + 1]);

                AddToProgress("Complete");

                // The Store table is cleared only after every document and the version info have
                // been read from dsConfig.
                dsConfig.Store.Clear();
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter("LoadDesignData", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Builds dsConfig from scratch and writes it to the meter runs configuration file. The
        /// Store table is emptied first, then the version, minimum application version and change
        /// notes are set. Each dataset is serialized with its schema into a memory stream and
        /// stored under a fixed document name. Because loading looks documents up by name, the
        /// order of these blocks differs from the load order without effect.
        /// </summary>
        private Boolean SaveMeterRunsDesignData(double version, string minappversion, string changenotes)
        {
            try
            {
                // Passing false tells GetConfigFile this is the save path, and a null or empty
                // name returns false before progress is shown. The finally block still calls
                // HideProgress.
                string fname = GetConfigFile(@"OrificeMeterRunsData", false);
                if (String.IsNullOrEmpty(fname))
                    return false;
                ResetAndShowProgress();
                AddToProgress(string.Format("Saving {0}", fname));
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);

                AddToProgress("Text strings");
                using (MemoryStream ms = new MemoryStream())
                {
                    // WriteSchema embeds the dataset's schema in each document, while the load
                    // path reads with IgnoreSchema and relies on the datasets' own schemas.
                    dsTxtStrs.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                AddToProgress("Design data");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsMeterRunsData.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", ms);
                }
                AddToProgress("SAP data");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsSAP.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", ms);
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                AddToProgress("Quick help items");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsHelp.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", ms);
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", ms);
                }

                AddToProgress("Templates/documents");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsTemplates.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }

                AddToProgress("Saving result");
                // The whole configuration file, with all embedded documents, is written in one
                // call. Store is then cleared so the serialized copies are not kept in memory.
                dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
                dsConfig.Store.Clear();
                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter("SaveDesignData", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Follows the same steps as the carrier CSV import, using the meter runs folder and
        /// dsMeterRunsData. It has no FPD175 tables and uses the meter runs language setter both
        /// before clearing the strings and in the finally block.
        /// </summary>
        private Boolean LoadMeterRunsDesignDataFromDatafiles()
        {
            try
            {
                string dirname = GetConfigDataPath(ProductType.OrificeMeterRuns);
                if (!dirname.EndsWith("\\"))
                    dirname += "\\";
                ResetAndShowProgress();
                AddToProgress("Importing data");
                if (!SetMeterRunsLanguage(Languages._ENGLISH_UK))
                    return false;
                dsTxtStrs.Clear();

                // Constraints are off only for the discharge coefficient import; the check on the
                // next lines turns them back on and reports any violation without stopping the
                // import.
                dsMeterRunsData.EnforceConstraints = false;
                AddToProgress("Design data (coefficients of discharge)");
                dsMeterRunsData.DischargeCoefficients.Clear();
                ImportTable(ref dirname, dsMeterRunsData.DischargeCoefficients, dsMeterRunsData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));
                try
                {
                    dsMeterRunsData.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsMeterRunsData);
                }

                // As in the carrier import, the SAP data is loaded before the UK text strings are
                // rebuilt from dsSAP.
                ImportSAPData(ref dirname);

                AddToProgress("Design data (GA Drawings)");
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();

                AddToProgress("List items (product specific)");
                dsListsAndSettings.Clear();
                ImportTable(ref dirname, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ImportTable(ref dirname, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help");
                dsHelp.Clear();
                ImportTable(ref dirname, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & Logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref dirname, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref dirname, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // Normalisation needs both business rules and business logic loaded; AcceptChanges
                // then marks the imported rows as unchanged.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();

                AddToProgress("HTML result templates");
                ImportHTMLDocuments(ref dirname, dsTemplates.Templates);

                AddToProgress("Creating UK text strings");
                // The UK strings are built last among the tables, after every translatable table
                // has been imported.
                CreateMeterRunsUKTextStrings();

                AddToProgress("Images (Logos etc.)");
                ImportGeneralImages(dirname, @"Images", dsTxtStrs);
                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // The meter runs language is reset to UK English on every exit path, whether the
                // import succeeded, failed or returned early.
                SetMeterRunsLanguage(Languages._ENGLISH_UK);
                HideProgress();
            }
        }
        
        /// <summary>
        /// Makes the same calls as CreateCarrierUKTextStrings, drawing from the shared SAP, list,
        /// help and business rule datasets. It always returns true and lets exceptions reach the
        /// caller.
        /// </summary>
        private Boolean CreateMeterRunsUKTextStrings()
        {
            dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
            dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);
            dsTxtStrs.RemoveBlanks();
            dsTxtStrs.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Exports the meter runs tables to CSV in a folder the user picks, starting from the meter
        /// runs configuration folder. It follows the carrier export without the FPD175 tables.
        /// Cancelling returns false, and errors are reported without a message box.
        /// </summary>
        private Boolean SaveMeterRunsDesignDataToFiles()
        {
            try
            {
                FolderBrowserDialog dlgFolder = new FolderBrowserDialog();
                dlgFolder.RootFolder = Environment.SpecialFolder.MyComputer;
                DirectoryInfo d = new DirectoryInfo(GetConfigDataPath(ProductType.OrificeMeterRuns));
                dlgFolder.SelectedPath = d.FullName;
                dlgFolder.Description = Resources.QuerySaveDataLocation;
                if (dlgFolder.ShowDialog(this) != DialogResult.OK)
                    return false;
                string dirname = dlgFolder.SelectedPath;
                if (!dirname.EndsWith("\\"))
                    dirname += "\\";
                ResetAndShowProgress();
                AddToProgress("Exporting data");

                AddToProgress("Design data (coefficients of discharge)");
                // The file name is folder + TableName + ".csv", with the same column list the
                // meter runs import uses for this table.
                ExportTable(dsMeterRunsData.DischargeCoefficients, dirname + dsMeterRunsData.DischargeCoefficients.TableName + ".csv", dsMeterRunsData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));
                ExportSAPData(dirname);
                AddToProgress("Design data (GA Drawings");

                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, dirname + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, dirname + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, dirname + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, dirname + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, dirname + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                ExportHTMLDocuments(dirname, dsTemplates.Templates);

                AddToProgress("General Images (Logos etc.)");
                ExportGeneralImages(dirname, @"Images", dsTxtStrs);

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter("SaveDesignDataToCSV", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Makes the same calls as SetCarrierLanguage on the shared tables. It returns false on the
        /// first exception, and the tables updated before that keep the new language.
        /// </summary>
        private Boolean SetMeterRunsLanguage(Languages lang)
        {
            try
            {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                // UpdateGroupNameDesc is called only after the group and data tables have both
                // been switched to the new language.
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex)
            {
                ErrorReporter(string.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }

        /// <summary>
        /// Asks GetConfigFile for the NozzleData file with true as the flag and passes the name to
        /// the overload that takes a file name. A null or empty name returns false.
        /// </summary>
        private Boolean LoadNozzleDesignData()
        {
            string fname = GetConfigFile(@"NozzleData", true);
            if (String.IsNullOrEmpty(fname))
                return false;
            return LoadNozzleDesignData(fname);
        }
    }
}
