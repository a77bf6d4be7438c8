/*
 * Moves product design data between the form's typed datasets and storage, for two products:
 * measurement orifices and orifice carriers. Loading reads one XML container into dsConfig, then
 * copies each named embedded document (strings, SAP data, design data, lists and settings, help,
 * business rules and templates) into its own dataset. Saving reverses this: each dataset is
 * written with its schema into a MemoryStream and stored in dsConfig under the same name, and then
 * the container is written to the file. The orifice data can also be exported to, or rebuilt from,
 * a folder of CSV, HTML and image files; a rebuild ends by regenerating the English UK text
 * strings and reapplying that language. Each routine shows a progress panel, reports failures
 * through ErrorHandling.ErrorReporter, returns false when the outer try fails, and hides the panel
 * in its finally block.
 */
using CustomItems;
using MessageBox = System.Windows.Forms.MessageBox;
using CustomItems.UnitsEtc;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Application_Configurator
{
    public partial class frmMain : Form
    {
        #region Design Data

        /// <summary>
        /// Loads an orifice container file into the form's datasets and returns false only if the
        /// outer try fails, for example when the file cannot be read. Each section is read inside
        /// its own try, so a bad section is reported, marked in the progress list and left cleared
        /// or partly filled while the next sections still load. In that case the method still
        /// returns true.
        /// </summary>
        private bool LoadOrificeDesignData(string fname)
        {
            try
            {
                ResetAndShowProgress();
                AddToProgress($"Loading {fname}");
                // Clearing dsConfig first stops rows from a previously loaded file from merging
                // with this one. IgnoreSchema loads only the data that fits the container's
                // existing tables.
                dsConfig.Clear();
                dsConfig.ReadXml(fname, XmlReadMode.IgnoreSchema);
                // Marks the loaded container rows as unchanged before the sections are pulled out
                // of it.
                dsConfig.AcceptChanges();
                AddToProgress("Text strings");
                // The names passed to GetDocument must match the keys that SaveOrificeDesignData
                // passes to SetDocument, or the section will not be found. Each stream is disposed
                // when its using block ends.
                using (MemoryStream strm = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    // A failed read is reported and noted in the progress list, but it does not
                    // abort the load. Only this dataset is affected.
                    try { dsTxtStrs.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read text strings"); }
                    // AcceptChanges runs even after a failed read, so any rows read before the
                    // failure count as unchanged and not as pending edits.
                    dsTxtStrs.AcceptChanges();
                }
                AddToProgress("SAP data");
                using (MemoryStream strm = dsConfig.GetDocument("SAPData"))
                {
                    dsSAP.Clear();
                    try { dsSAP.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read SAP data"); }
                    dsSAP.AcceptChanges();
                }
                AddToProgress("Design data");
                using (MemoryStream strm = dsConfig.GetDocument("DesignData"))
                {
                    // dsOrificeData receives the "DesignData" section here. The carrier load fills
                    // dsCarrierData from a section with the same name.
                    dsOrificeData.Clear();
                    try { dsOrificeData.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read design data"); }
                    dsOrificeData.AcceptChanges();
                }
                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream strm = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try { dsListsAndSettings.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read lists and settings"); }
                    dsListsAndSettings.AcceptChanges();
                }
                AddToProgress("Help items");
                using (MemoryStream strm = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try { dsHelp.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read help items"); }
                    dsHelp.AcceptChanges();
                }
                AddToProgress("Business rules & Logic");
                using (MemoryStream strm = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try { dsBusinessRulesAndLogic.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read business rules & logic"); }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }
                AddToProgress("Templates & Documents");
                using (MemoryStream strm = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try { dsTemplates.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read template documents"); }
                    dsTemplates.AcceptChanges();
                }
                // ReadVersionInfo gives a flat list that the loop reads two entries at a time, a
                // label and then its value. For example, four entries produce two progress lines,
                // "lst[0]: lst[1]" and "lst[2]: lst[3]".
                List<string> lst = dsConfig.ReadVersionInfo(true);
                for (int i = 0; i < lst.Count; i += 2)
                    AddToProgress($"{lst[i]}: {lst[i + 1]}");

                AddToProgress("Complete");
                // Once every section has been copied into its own dataset, the container's Store
                // is emptied. SaveOrificeDesignData rebuilds it from the datasets.
                dsConfig.Store.Clear();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                return false;
            }
            finally
            {
                // The progress panel is hidden whether the load succeeds, fails or throws.
                HideProgress();
            }
        }
        /// <summary>
        /// Saves every orifice dataset into one container file, with a version number, minimum
        /// application version and change notes. It returns false if no file name is obtained or if
        /// any step throws. A section that fails aborts the whole save, unlike loading, where
        /// sections fail one at a time.
        /// </summary>
        private bool SaveOrificeDesignData(double version, string minappversion, string changenotes)
        {
            try
            {
                string fname = GetConfigFile("MeasurementOrificeData", false);
                // An empty or null file name ends the save before the progress panel is shown. The
                // finally block still calls HideProgress.
                if (string.IsNullOrEmpty(fname)) return false;

                ResetAndShowProgress();
                AddToProgress($"Saving {fname}");

                // The Store is cleared first so that documents left from an earlier load or save
                // do not go into this file. Then the version details are recorded.
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);
                AddToProgress("Text strings");
                using (MemoryStream strm = new MemoryStream())
                {
                    // WriteSchema embeds each dataset's schema in its document. The load side uses
                    // IgnoreSchema, so reading relies on the target dataset's own structure.
                    dsTxtStrs.WriteXml(strm, XmlWriteMode.WriteSchema);
                    // The sections are written in a different order from the load order. That is
                    // harmless because each one is later looked up by name.
                    dsConfig.SetDocument("Strings", strm);
                }
                AddToProgress("Design data");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsOrificeData.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", strm);
                }
                AddToProgress("SAP data");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsSAP.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", strm);
                }
                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", strm);
                }
                AddToProgress("Quick help items");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsHelp.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", strm);
                }
                AddToProgress("Business rules & Logic");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", strm);
                }
                AddToProgress("Templates/documents");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsTemplates.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", strm);
                }
                AddToProgress("Saving result");
                // The whole container, holding the version data and every embedded document, is
                // written to the file. Afterwards the Store is emptied so the copies are not kept
                // in memory.
                dsConfig.WriteXml(fname, XmlWriteMode.WriteSchema);
                dsConfig.Store.Clear();

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("SaveDesignData", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }
        /// <summary>
        /// Rebuilds the orifice datasets from a folder of data files instead of a container,
        /// importing table by table into cleared tables. It returns false if the language switch or
        /// any step outside the constraint check fails. Either way, the finally block reapplies
        /// English UK and hides the progress panel.
        /// </summary>
        private bool LoadOrificeDesignDataFromDatafiles()
        {
            try
            {
                string folderpath = GetConfigDataPath(ProductType.MeasurementOrifice);
                // File names are later joined directly onto folderpath, so it must end in a
                // backslash. ImportTable takes the path by ref, which means later imports use
                // whatever value earlier calls leave in it.
                if (!folderpath.EndsWith("\\")) folderpath += "\\";
                ResetAndShowProgress();
                AddToProgress("Importing data");

                // Sets the tables to English UK before dsTxtStrs is cleared. If this fails, the
                // method returns false, but the finally block still runs and retries the same
                // language.
                if (!SetOrificeLanguage(Languages._ENGLISH_UK)) return false;
                dsTxtStrs.Clear();
                // Constraints stay off while the discharge coefficients are cleared and imported.
                // Switching them back on validates every row at once.
                dsOrificeData.EnforceConstraints = false;
                AddToProgress("Design data (coefficients of discharge)");
                dsOrificeData.DischargeCoefficients.Clear();
                ImportTable(ref folderpath, dsOrificeData.DischargeCoefficients, dsOrificeData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));
                try
                {
                    // A constraint failure is reported, shown to the user and listed row by row
                    // through ListErrorsInDataSet. The import then carries on with the remaining
                    // tables rather than returning.
                    dsOrificeData.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Properties.Resources.ErrorLoadData, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsOrificeData);
                }
                ImportSAPData(ref folderpath);
                AddToProgress("Design data (GA Drawings)");
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();
                AddToProgress("List items (product specific)");
                // dsListsAndSettings is cleared once here, and then both ListItems and Settings
                // are imported into it.
                dsListsAndSettings.Clear();
                ImportTable(ref folderpath, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ImportTable(ref folderpath, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Quick help");
                dsHelp.Clear();
                ImportTable(ref folderpath, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Business rules & Logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref folderpath, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref folderpath, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // NormaliseBusinessLogic runs only after both BusinessRules and BusinessLogic are
                // imported. AcceptChanges then marks the result as unchanged.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();
                AddToProgress("HTML result templates");
                ImportHTMLDocuments(ref folderpath, dsTemplates.Templates);
                AddToProgress("Creating UK text strings");
                // The UK strings are built only after the SAP, list, help and rule tables are
                // filled, because CreateOrificeUKTextStrings reads from each of them.
                CreateOrificeUKTextStrings();
                AddToProgress("Images (Logos etc.)");
                // Images are added to dsTxtStrs after CreateOrificeUKTextStrings has already run
                // RemoveBlanks, so that call does not filter the image entries.
                ImportGeneralImages(folderpath, "Images", dsTxtStrs);

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Properties.Resources.ErrorLoadData, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success and on failure. After a successful import, it applies English UK
                // again using the freshly rebuilt dsTxtStrs.
                SetOrificeLanguage(Languages._ENGLISH_UK);
                HideProgress();
            }
        }
        /// <summary>
        /// Has the SAP Product, SelectionGroup and SelectionData tables, ListItems, HelpItem and
        /// BusinessRules each add their UK strings to dsTxtStrs. It then removes blank entries and
        /// accepts the changes. It has no try block and returns only true, so exceptions pass to
        /// the caller; in LoadOrificeDesignDataFromDatafiles, the outer catch handles them.
        /// </summary>
        private bool CreateOrificeUKTextStrings()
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
        /// Exports the orifice data to a folder the user picks. Each table is written as a CSV
        /// named after its TableName. For example, the folder C:\Data becomes C:\Data\, and a table
        /// whose TableName is T is written to C:\Data\T.csv. Cancelling the dialog returns false
        /// before the progress panel is shown.
        /// </summary>
        private bool SaveOrificeDesignDataToFiles()
        {
            try
            {
                FolderBrowserDialog fldDlg = new FolderBrowserDialog
                {
                    RootFolder = Environment.SpecialFolder.MyComputer
                };
                // DirectoryInfo turns the configured data path into a full path, so the dialog
                // opens at that folder.
                DirectoryInfo path = new DirectoryInfo(GetConfigDataPath(ProductType.MeasurementOrifice));
                fldDlg.SelectedPath = path.FullName;
                fldDlg.Description = Properties.Resources.QuerySaveDataLocation;
                if (fldDlg.ShowDialog(this) != DialogResult.OK) return false;
                string foldername = fldDlg.SelectedPath;
                if (!foldername.EndsWith("\\")) foldername += "\\";
                ResetAndShowProgress();

                AddToProgress("Exporting data");
                AddToProgress("Design data (coefficients of discharge)");
                // Uses the same column list from GetColumnsForImportExport that the import side
                // uses, so an exported file can be read back by
                // LoadOrificeDesignDataFromDatafiles.
                ExportTable(dsOrificeData.DischargeCoefficients, string.Concat(foldername, dsOrificeData.DischargeCoefficients.TableName, ".csv"), dsOrificeData.DischargeCoefficients.GetColumnsForImportExport(dsTxtStrs));
                ExportSAPData(foldername);
                AddToProgress("Design data (GA Drawings");
                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, foldername + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, foldername + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, foldername + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, foldername + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, foldername + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // HTML templates are written from dsTemplates.Templates without a progress line of
                // their own.
                ExportHTMLDocuments(foldername, dsTemplates.Templates);
                AddToProgress("General Images (Logos etc.)");
                // The images are exported from dsTxtStrs into the "Images" location under the
                // chosen folder, matching the name the import reads from.
                ExportGeneralImages(foldername, "Images", dsTxtStrs);

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("SaveDesignDataToCSV", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }
        /// <summary>
        /// Switches the displayed text of the SAP, list, help and business-rule tables to lang,
        /// using dsTxtStrs as the source. Any exception is reported with the language in its
        /// context and turns into a false result. No partial update is undone in that case.
        /// </summary>
        private bool SetOrificeLanguage(Languages lang)
        {
            try
            {
                dsSAP.Product.UpdateLanguage(this.dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                // UpdateGroupNameDesc is called only after both SelectionGroup and SelectionData
                // have been updated for lang.
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter($"SetLanguage to {lang}", ex, true);
                return false;
            }
        }
        #endregion

        #region Carrier Data
        /// <summary>
        /// Gets the carriers file name from GetConfigFile with true, returns false when none is
        /// given, and otherwise hands over to the overload that takes a file name.
        /// </summary>
        private bool LoadCarrierDesignData()
        {
            string fname = GetConfigFile("OrificeCarriersData", true);
            if (string.IsNullOrEmpty(fname)) return false;
            return LoadCarrierDesignData(fname);
        }
        /// <summary>
        /// Works the same way as the orifice load, but fills dsCarrierData and also reads an
        /// "FPD175Data" section into dsFPD175Data. Section names must match the keys that
        /// SaveCarrierDesignData writes. A failed section is reported and skipped, and only an
        /// outer failure returns false.
        /// </summary>
        private bool LoadCarrierDesignData(string fname)
        {
            try
            {
                ResetAndShowProgress();
                AddToProgress($"Loading {fname}");
                // Clearing dsConfig first keeps rows from a previously loaded orifice or carrier
                // file out of this one.
                dsConfig.Clear();
                dsConfig.ReadXml(fname, XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();
                AddToProgress("Text strings");
                using (MemoryStream strm = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    try { dsTxtStrs.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read text strings"); }
                    dsTxtStrs.AcceptChanges();
                }
                AddToProgress("SAP data");
                using (MemoryStream strm = dsConfig.GetDocument("SAPData"))
                {
                    dsSAP.Clear();
                    try { dsSAP.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read SAP data"); }
                    dsSAP.AcceptChanges();
                }
                AddToProgress("Design data");
                using (MemoryStream strm = dsConfig.GetDocument("DesignData"))
                {
                    dsCarrierData.Clear();
                    try { dsCarrierData.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read design data"); }
                    dsCarrierData.AcceptChanges();
                }
                // The FPD175 section has no progress line of its own, so it appears under "Design
                // data" in the progress list.
                using (MemoryStream strm = dsConfig.GetDocument("FPD175Data"))
                {
                    dsFPD175Data.Clear();
                    try { dsFPD175Data.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read FPD175 design data"); }
                    // As with the other sections, the changes are accepted even after a failed
                    // read.
                    dsFPD175Data.AcceptChanges();
                }
                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream strm = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try { dsListsAndSettings.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read lists and settings"); }
                    dsListsAndSettings.AcceptChanges();
                }
                AddToProgress("Help items");
                using (MemoryStream strm = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try { dsHelp.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read help items"); }
                    dsHelp.AcceptChanges();
                }
                AddToProgress("Business rules & Logic");
                using (MemoryStream strm = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try { dsBusinessRulesAndLogic.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read business rules & logic"); }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }
                AddToProgress("Templates & Documents");
                using (MemoryStream strm = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try { dsTemplates.ReadXml(strm, XmlReadMode.IgnoreSchema); }
                    catch (Exception ex) { ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read template documents"); }
                    dsTemplates.AcceptChanges();
                }
                // Version details are shown as label and value pairs, taken two list entries at a
                // time.
                List<string> lst = dsConfig.ReadVersionInfo(true);
                for (int i = 0; i < lst.Count; i += 2)
                    AddToProgress($"{lst[i]}: {lst[i + 1]}");

                AddToProgress("Complete");
                // The Store is emptied once every section is in its own dataset.
                // SaveCarrierDesignData rebuilds it.
                dsConfig.Store.Clear();
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }
        /// <summary>
        /// Writes the carrier datasets into a container file, with version details, under the same
        /// section keys that LoadCarrierDesignData reads. Any exception aborts the save, is
        /// reported, and returns false.
        /// </summary>
        private bool SaveCarrierDesignData(double version, string minappversion, string changenotes)
        {
            try
            {
                string fname = GetConfigFile("OrificeCarriersData", false);
                // An empty or null file name returns false before the progress panel appears.
                if (string.IsNullOrEmpty(fname)) return false;

                ResetAndShowProgress();
                AddToProgress($"Saving {fname}");

                // The Store is cleared first so that no document left from another product's load
                // or save ends up in the carriers file.
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);
                AddToProgress("Text strings");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsTxtStrs.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", strm);
                }
                AddToProgress("Design data");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsCarrierData.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", strm);
                }
                // The FPD175 data is stored as its own document beside "DesignData", so both can
                // be read back separately.
                using (MemoryStream strm = new MemoryStream())
                {
                    dsFPD175Data.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("FPD175Data", strm);
                }
                AddToProgress("SAP data");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsSAP.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", strm);
                }
                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", strm);
                }
                AddToProgress("Quick help items");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsHelp.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", strm);
                }
                AddToProgress("Business rules & Logic");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", strm);
                }
                AddToProgress("Templates/documents");
                using (MemoryStream strm = new MemoryStream())
                {
                    dsTemplates.WriteXml(strm, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", strm);
                }
                AddToProgress("Saving result");
                // The finished container is written with its schema, and the Store is then cleared
                // so the embedded copies do not stay in memory.
                dsConfig.WriteXml(fname, XmlWriteMode.WriteSchema);
                dsConfig.Store.Clear();

                AddToProgress("Complete");
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("SaveDesignData", ex, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }
        #endregion
    }
}
