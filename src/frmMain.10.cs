/*
 * Moves the design data for two products, venturi and restriction orifice, between the form's
 * datasets, a single container file and a folder of CSV files, and switches the language of their
 * display text. The container dsConfig holds one named document per section, such as "Strings",
 * "SAPData", "DesignData", "ListsAndSettings", "HelpItems", "BusinessRulesAndLogic" and
 * "DocumentTemplates". Loading clears each target dataset and reads its section back, and saving
 * serializes each dataset into the section of the same name. CSV import reads one file per table,
 * then rebuilds the UK strings in dsTxtStrs from the imported tables. The load, save, import and
 * export methods wrap their work in ResetAndShowProgress, AddToProgress and a HideProgress call in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using CustomItems;
using MessageBox = System.Windows.Forms.MessageBox;
using CustomItems.UnitsEtc;
using SolveDPPlugIn;
using SolveDPPlugIn.RestrictionOrifice;
using SolveDPPlugIn.Venturi;

namespace Application_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Pushes the text for lang from dsTxtStrs into the SAP, list, help and business rule
        /// tables. UpdateGroupNameDesc is called after SelectionData's own language update. Nothing
        /// is rolled back on failure, so tables updated before an exception keep the new language
        /// while the rest keep the old one. The error is reported and false is returned.
        /// </summary>
        private bool SetPurgeMeterLanguage(Languages lang)
        {
            try {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter(String.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }

        /// <summary>
        /// Asks GetConfigFile for the venturi container file. When no name comes back, it returns
        /// false and leaves every dataset untouched.
        /// </summary>
        private bool LoadVenturiDesignData()
        {
            string fileName = GetConfigFile("VenturiData", true);
            if (string.IsNullOrEmpty(fileName)) {
                return false;
            }
            return LoadVenturiDesignData(fileName);
        }

        /// <summary>
        /// Replaces the contents of every dataset from the container file fname. Each section is
        /// read in its own try block, so one unreadable section is reported and left empty while
        /// the others still load. The method returns false only when an error escapes those inner
        /// handlers, for example when the file itself cannot be read.
        /// </summary>
        private bool LoadVenturiDesignData(string fname)
        {
            try {
                ResetAndShowProgress();
                AddToProgress($"Loading {fname}");
                // The container is cleared first so rows from a previous file cannot mix with this
                // one. IgnoreSchema discards any schema inside the file and fits the data to the
                // schema dsConfig already has.
                dsConfig.Clear();
                dsConfig.ReadXml(fname, System.Data.XmlReadMode.IgnoreSchema);
                // Marks the freshly read rows as unchanged so they do not count as pending edits.
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                // Each section follows the same pattern: get the named document as a stream, clear
                // the target, read it, report a read failure without rethrowing, then accept
                // changes whether or not the read succeeded. The using block disposes the stream
                // afterwards.
                using (MemoryStream ms = dsConfig.GetDocument("Strings")) {
                    dsTxtStrs.Clear();
                    try {
                        // A failed read can leave dsTxtStrs partly filled. The AcceptChanges below
                        // still commits whatever rows were read.
                        dsTxtStrs.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    dsTxtStrs.AcceptChanges();
                }
                
                AddToProgress("SAP data");
                // Sections are fetched by name, so the order here does not need to match the order
                // in which the save methods wrote them.
                using (MemoryStream ms = dsConfig.GetDocument("SAPData")) {
                    dsSAP.Clear();
                    try {
                        dsSAP.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }

                AddToProgress("Design data");
                using (MemoryStream ms = dsConfig.GetDocument("DesignData")) {
                    dsVenturiData.Clear();
                    try {
                        // The venturi design tables (discharge coefficients and flange data) come
                        // from the "DesignData" section. The restriction loader reads the same
                        // section name into dsRestrictionData.
                        dsVenturiData.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsVenturiData.AcceptChanges();
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings")) {
                    dsListsAndSettings.Clear();
                    try {
                        dsListsAndSettings.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("Help items");
                using (MemoryStream ms = dsConfig.GetDocument("HelpItems")) {
                    dsHelp.Clear();
                    try {
                        dsHelp.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic")) {
                    dsBusinessRulesAndLogic.Clear();
                    try {
                        dsBusinessRulesAndLogic.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read business rules & logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }

                AddToProgress("Templates & Documents");
                using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates")) {
                    dsTemplates.Clear();
                    try {
                        dsTemplates.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                // ReadVersionInfo returns a flat list of alternating name and value entries, which
                // is why the loop steps by two. For example, four entries produce two progress
                // lines, each "name: value". An odd count makes vals[i + 1] throw, which the outer
                // catch turns into a false result.
                List<string> vals = dsConfig.ReadVersionInfo(true);
                for (int i = 0; i < vals.Count; i += 2) {
                    AddToProgress($"{vals[i]}: {vals[i + 1]}");
                }

                AddToProgress("Complete");
                // Once every section has been copied into its own dataset, the container's
                // document store is emptied. This leaves the loaded data only in the individual
                // datasets.
                dsConfig.Store.Clear();
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                return false;
            }
            finally {
                // Runs on success, on failure and also on the early return paths, so the progress
                // display never stays open.
                HideProgress();
            }
        }

        /// <summary>
        /// Rebuilds the container from the current datasets and writes it to the venturi file
        /// chosen through GetConfigFile. The version number, minimum application version and change
        /// notes are stored alongside the sections. It returns false if no file name is given or
        /// any step throws.
        /// </summary>
        private bool SaveVenturiDesignData(double version, string minappversion, string changenotes)
        {
            try {
                string fname = GetConfigFile("VenturiData", false);
                if (string.IsNullOrEmpty(fname)) {
                    return false;
                }
                ResetAndShowProgress();
                AddToProgress($"Saving {fname}");
                // The store is emptied before the version and sections are set, so documents left
                // from an earlier load or save are not written again.
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);

                AddToProgress("Text strings");
                using (MemoryStream ms = new MemoryStream()) {
                    // WriteSchema embeds each dataset's schema in its section. The load methods
                    // read with IgnoreSchema, so that schema is skipped there and the target
                    // dataset's own definition decides which columns are kept.
                    dsTxtStrs.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                AddToProgress("Design data");
                using (MemoryStream ms = new MemoryStream()) {
                    dsVenturiData.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", ms);
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = new MemoryStream()) {
                    dsSAP.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", ms);
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = new MemoryStream()) {
                    dsListsAndSettings.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                AddToProgress("Quick help items");
                using (MemoryStream ms = new MemoryStream()) {
                    dsHelp.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", ms);
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = new MemoryStream()) {
                    dsBusinessRulesAndLogic.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", ms);
                }

                AddToProgress("Templates/documents");
                using (MemoryStream ms = new MemoryStream()) {
                    dsTemplates.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }

                AddToProgress("Saving result");
                // The whole container, with all sections, is written to fname in one call. The
                // store is then cleared again, so only the file keeps the combined copy.
                dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
                dsConfig.Store.Clear();
                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter("SaveDesignData", ex, true);
                return false;
            }
            finally {
                HideProgress();
            }
        }

        /// <summary>
        /// Rebuilds the venturi data from the CSV, HTML and image files in the product's
        /// configuration data folder. dsTxtStrs is emptied and then regenerated from the imported
        /// UK text, so any translations held before the import are gone afterwards. It returns
        /// false after reporting and showing a message if any step throws.
        /// </summary>
        private bool LoadVenturiDesignDataFromDatafiles()
        {
            try {
                string folder = GetConfigDataPath(ProductType.Venturi);
                // folder will always end '\\', but someone may have edited, hence check
                if (!folder.EndsWith("\\")) {
                    // Ensures the folder ends with a separator so the import helpers can add file
                    // names directly to it.
                    folder += "\\";
                }

                ResetAndShowProgress();
                AddToProgress("Importing data");

                //files are in UK language
                if (!SetVenturiLanguage(Languages._ENGLISH_UK)) {
                    return false;
                }
                // The strings are cleared only after the switch to UK has pushed UK text into the
                // tables. CreateVenturiUKTextStrings refills them near the end of the import.
                dsTxtStrs.Clear();

                //now load the csv files - do not use dataset schema!

                dsVenturiData.EnforceConstraints = false;
                
                AddToProgress("Design data (coefficients of discharge)");
                dsVenturiData.DischargeCoefficients.Clear();
                ImportTable(ref folder, dsVenturiData.DischargeCoefficients, dsVenturiData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (flange data)");
                dsVenturiData.FlangeData.Clear();
                ImportTable(ref folder, dsVenturiData.FlangeData, dsVenturiData.FlangeData.GetColumnsForImportExport(dsTxtStrs));

                try {
                    // Turning constraints back on throws when the imported rows break a key or
                    // relation. The failure is reported, a message is shown and the bad rows are
                    // listed, but the import continues with the remaining tables.
                    dsVenturiData.EnforceConstraints = true;
                }
                catch (Exception ex) {
                    ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData,
                                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsVenturiData);
                }

                // SAP data is imported from the same folder after the design tables have been
                // checked.
                ImportSAPData(ref folder);

                AddToProgress("Design data (GA Drawings)");
                // Only the two GA tables are emptied here. Nothing in this method refills them.
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();

                AddToProgress("List items (product specific)");
                // The whole lists-and-settings dataset is cleared once, and then both of its
                // tables are imported.
                dsListsAndSettings.Clear();
                ImportTable(ref folder, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ImportTable(ref folder, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help");
                dsHelp.Clear();
                ImportTable(ref folder, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & Logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref folder, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref folder, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // normalise business logic
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();

                AddToProgress("HTML result templates");
                // The HTML result templates go into dsTemplates.Templates. The folder is passed by
                // reference, as with the table imports.
                ImportHTMLDocuments(ref folder, dsTemplates.Templates);

                //now get some standard uk text strings
                AddToProgress("Creating UK text strings");
                // Must run after every text-bearing table is imported, because it builds dsTxtStrs
                // from those tables' current UK text.
                CreateVenturiUKTextStrings();

                AddToProgress("Images (Logos etc.)");
                // The images are stored through dsTxtStrs, so this has to come after the UK
                // strings are created and cleaned.
                ImportGeneralImages(folder, "Images", dsTxtStrs);

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData,
                                Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally {
                // UK text is reapplied on both success and failure, so the tables match the
                // rebuilt strings. Its true or false result is ignored here.
                SetVenturiLanguage(Languages._ENGLISH_UK);
                HideProgress();
            }
        }

        /// <summary>
        /// Has each text-bearing table write its UK text into dsTxtStrs, drops blank entries and
        /// commits the result. It always returns true when it finishes. Exceptions are not caught
        /// here and pass to the caller, whose catch reports them during an import.
        /// </summary>
        private bool CreateVenturiUKTextStrings()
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
        /// Writes the venturi tables as CSV files, plus the HTML templates and images, to a folder
        /// the user picks, starting from the product's configuration data path. Cancelling the
        /// dialog returns false before any file is written. Any exception is reported and returns
        /// false.
        /// </summary>
        private bool SaveVenturiDesignDataToFiles()
        {
            try {
                FolderBrowserDialog fd = new FolderBrowserDialog {
                    RootFolder = Environment.SpecialFolder.MyComputer
                };
                DirectoryInfo di = new DirectoryInfo(GetConfigDataPath(ProductType.Venturi));
                fd.SelectedPath = di.FullName;

                fd.Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation;

                if (fd.ShowDialog(this) != DialogResult.OK) {
                    return false;
                }
                // A drive root such as "C:\" already ends with a separator. Other paths, such as
                // "D:\Data", get one added here, so a table named X is written to "D:\Data\X.csv".
                string folder = fd.SelectedPath;
                // folder can only end with '\\' if standard root directory
                if (!folder.EndsWith("\\")) {
                    folder += "\\";
                }

                ResetAndShowProgress();
                AddToProgress("Exporting data");

                AddToProgress("Design data (coefficients of discharge)");
                // Each file is named after the table's TableName, and its columns are chosen by
                // GetColumnsForImportExport. The import reads the same tables through the same
                // column method, which keeps the two sides in step.
                ExportTable(dsVenturiData.DischargeCoefficients, folder + dsVenturiData.DischargeCoefficients.TableName + ".csv", dsVenturiData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Design data (flange data)");
                ExportTable(dsVenturiData.FlangeData, folder + dsVenturiData.FlangeData.TableName + ".csv", dsVenturiData.FlangeData.GetColumnsForImportExport(dsTxtStrs));
                // SAP data is exported by its own helper into the same folder.
                ExportSAPData(folder);
                AddToProgress("Design data (GA Drawings");

                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, folder + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, folder + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, folder + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, folder + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, folder + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                // The HTML templates from dsTemplates.Templates are written into the chosen folder
                // as well.
                ExportHTMLDocuments(folder, dsTemplates.Templates);

                AddToProgress("General Images (Logos etc.)");
                // Images held in dsTxtStrs are written under "Images", the same name the import
                // reads them from.
                ExportGeneralImages(folder, "Images", dsTxtStrs);

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter("SaveDesignDataToCSV", ex, true);
                return false;
            }
            finally {
                HideProgress();
            }
        }

        /// <summary>
        /// Has the same steps and failure behaviour as SetPurgeMeterLanguage. The venturi import
        /// calls it to switch the tables to UK text before importing and again in its finally
        /// block.
        /// </summary>
        private bool SetVenturiLanguage(Languages lang)
        {
            try {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter(String.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }


        /// <summary>
        /// Asks GetConfigFile for the restriction orifice container file. When no name comes back,
        /// it returns false and leaves every dataset untouched.
        /// </summary>
        private bool LoadRestrictionDesignData()
        {
            string fileName = GetConfigFile("RestrictionOrificeData", true);
            if (string.IsNullOrEmpty(fileName)) {
                return false;
            }
            return LoadRestrictionDesignData(fileName);
        }

        /// <summary>
        /// Loads the restriction orifice container into the datasets. It follows the same
        /// section-by-section steps and error handling as the venturi loader, except that the
        /// design data goes into dsRestrictionData with a special path for the JouleThomson table.
        /// </summary>
        private bool LoadRestrictionDesignData(string fname)
        {
            try {
                ResetAndShowProgress();
                AddToProgress($"Loading {fname}");
                dsConfig.Clear();
                dsConfig.ReadXml(fname, System.Data.XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                using (MemoryStream ms = dsConfig.GetDocument("Strings")) {
                    dsTxtStrs.Clear();
                    try {
                        dsTxtStrs.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    dsTxtStrs.AcceptChanges();
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = dsConfig.GetDocument("SAPData")) {
                    dsSAP.Clear();
                    try {
                        dsSAP.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }

                AddToProgress("Design data");
                using (MemoryStream ms = dsConfig.GetDocument("DesignData")) {
                    dsRestrictionData.Clear();
                    try {
                        dsRestrictionData.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                        // Reset removes the JouleThomson table's columns as well as its rows. Its
                        // columns are then rebuilt from the schema embedded in the section, which
                        // lets that table take the columns the saved file describes.
                        dsRestrictionData.JouleThomson.Reset();
                        // Each read leaves the stream at its end, so it is rewound before the
                        // schema is read and again before the rows are read. Without the rewinds,
                        // these reads would start at the end of the stream instead of the
                        // beginning.
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        dsRestrictionData.JouleThomson.ReadXmlSchema(ms);
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        // If any of these JouleThomson steps throws, the rest are skipped. The
                        // failure is reported as a design data failure, and loading moves on to
                        // the next section.
                        dsRestrictionData.JouleThomson.ReadXml(ms);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsRestrictionData.AcceptChanges();
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings")) {
                    dsListsAndSettings.Clear();
                    try {
                        dsListsAndSettings.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("Help items");
                using (MemoryStream ms = dsConfig.GetDocument("HelpItems")) {
                    dsHelp.Clear();
                    try {
                        dsHelp.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic")) {
                    dsBusinessRulesAndLogic.Clear();
                    try {
                        dsBusinessRulesAndLogic.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read business rules & logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }

                AddToProgress("Templates & Documents");
                using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates")) {
                    dsTemplates.Clear();
                    try {
                        dsTemplates.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex) {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                List<string> vals = dsConfig.ReadVersionInfo(true);
                for (int i = 0; i < vals.Count; i += 2) {
                    AddToProgress($"{vals[i]}: {vals[i + 1]}");
                }

                AddToProgress("Complete");
                dsConfig.Store.Clear();
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                return false;
            }
            finally {
                HideProgress();
            }
        }

        /// <summary>
        /// Builds the restriction orifice container from the current datasets and writes it to the
        /// file chosen through GetConfigFile. It has the same section names, schema handling and
        /// version stamp as the venturi save, with dsRestrictionData stored as "DesignData".
        /// </summary>
        private bool SaveRestrictionDesignData(double version, string minappversion, string changenotes)
        {
            try {
                string fname = GetConfigFile("RestrictionOrificeData", false);
                if (string.IsNullOrEmpty(fname)) {
                    return false;
                }
                ResetAndShowProgress();
                AddToProgress($"Saving {fname}");
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);

                AddToProgress("Text strings");
                using (MemoryStream ms = new MemoryStream()) {
                    dsTxtStrs.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                AddToProgress("Design data");
                using (MemoryStream ms = new MemoryStream()) {
                    // WriteSchema places the JouleThomson schema inside the section, and the
                    // loader reads its columns back from there.
                    dsRestrictionData.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", ms);
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = new MemoryStream()) {
                    dsSAP.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", ms);
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = new MemoryStream()) {
                    dsListsAndSettings.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                AddToProgress("Quick help items");
                using (MemoryStream ms = new MemoryStream()) {
                    dsHelp.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", ms);
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = new MemoryStream()) {
                    dsBusinessRulesAndLogic.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", ms);
                }

                AddToProgress("Templates/documents");
                using (MemoryStream ms = new MemoryStream()) {
                    dsTemplates.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }

                AddToProgress("Saving result");
                // The file is written in one call once all sections are set. The store is cleared
                // afterwards, as in the venturi save.
                dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
                dsConfig.Store.Clear();
                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex) {
                ErrorHandling.ErrorReporter("SaveDesignData", ex, true);
                return false;
            }
            finally {
                HideProgress();
            }
        }
    }
}
