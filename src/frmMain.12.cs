/*
 * Moves the wedge product's configuration between the form's typed datasets and two storage forms:
 * one XML configuration file and a folder of per-table CSV files. For the XML form, each dataset
 * is written as a named document inside dsConfig and read back by that same name, so the save and
 * load names must stay in step. For the CSV form, each table is a "<TableName>.csv" file in one
 * folder, along with HTML templates and images. The text strings in dsTxtStrs are not exported as
 * a table; CSV import rebuilds them from the imported rows, and the language methods then push
 * text from dsTxtStrs back into those tables. Each operation shows the progress display on entry,
 * and a finally block hides it on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using CustomItems;
using MessageBox = System.Windows.Forms.MessageBox;
using CustomItems.UnitsEtc;
using Application_Configurator.Properties;
using SolveDPPlugIn.Wedge;

namespace Application_Configurator
{
    /// <summary>
    /// frmMain.cs
    /// Application Configurator main frame
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Applies the language lang to the same tables, in the same order, as SetWedgeLanguage,
        /// using text from dsTxtStrs. UpdateGroupNameDesc is called after SelectionData has its
        /// language applied, so keep that order. If any step throws, the error is reported and
        /// false is returned, but the tables updated before the failure keep the new language.
        /// </summary>
        private bool SetTorbarLanguage(Languages lang)
        {
            try
            {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter(string.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }

        /// <summary>
        /// Replaces all four SAP tables with CSV content read from path. path is passed by
        /// reference through to every ImportTable call, so any change ImportTable makes to it is
        /// seen by the later calls and by the caller. Constraints are turned off first, so the
        /// tables can be cleared and filled one at a time without key or relation checks failing
        /// partway through. A constraint failure does not throw out of this method; it is reported
        /// and listed in the progress display instead.
        /// </summary>
        private void ImportSAPData(ref string path)
        {
            AddToProgress("Design data (Product & Selection data)");

            dsSAP.EnforceConstraints = false;
            // Cleared in reverse of the load order, starting with Table3d and ending with Product.
            dsSAP.Table3d.Clear();
            dsSAP.SelectionData.Clear();
            dsSAP.SelectionGroup.Clear();
            dsSAP.Product.Clear();

            ImportTable(ref path, dsSAP.Product, dsSAP.Product.GetColumnsForImportExport(dsTxtStrs));
            ImportTable(ref path, dsSAP.SelectionGroup, dsSAP.SelectionGroup.GetColumnsForImportExport(dsTxtStrs));
            ImportTable(ref path, dsSAP.SelectionData, dsSAP.SelectionData.GetColumnsForImportExport(dsTxtStrs));
            ImportTable(ref path, dsSAP.Table3d.TableName, dsSAP.Table3d, dsSAP.Table3d.GetColumnsForImportExport(dsTxtStrs), false);

            try
            {
                // Turning constraints back on checks every loaded row in one pass; a violation
                // throws here and marks the offending rows with a RowError.
                dsSAP.EnforceConstraints = true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints SAP data)", ex, true);
                MessageBox.Show(Resources.ErrorLoadData, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // b makes each table's heading print only once, before that table's first error
                // row, and is reset for the next table. For example, two bad SelectionGroup rows
                // print "Selection Group datatable" followed by two lines of the form "product,
                // group: error".
                var b = false;
                foreach (DataRow row in dsSAP.Product.GetErrors())
                {
                    if (b == false)
                    {
                        AddToProgress("Product datatable");
                        b = true;
                    }
                    AddToProgress(string.Format("{0}: {1}", row[dsSAP.Product.ProductCodeColumn], row.RowError));
                }
                b = false;
                foreach (DataRow row in dsSAP.SelectionGroup.GetErrors())
                {
                    if (b == false)
                    {
                        AddToProgress("Selection Group datatable");
                        b = true;
                    }
                    AddToProgress(string.Format("{0}, {1}: {2}", row[dsSAP.SelectionGroup.ProductCodeColumn], row[dsSAP.SelectionGroup.SelectionGroupColumn], row.RowError));
                }
                b = false;
                foreach (DataRow row in dsSAP.SelectionData.GetErrors())
                {
                    if (b == false)
                    {
                        AddToProgress("Selection Data datatable");
                        b = true;
                    }
                    AddToProgress(string.Format("{0}, {1}, {2}: {3}", row[dsSAP.SelectionData.ProductCodeColumn], row[dsSAP.SelectionData.SelectionGroupColumn], row[dsSAP.SelectionData.PartNumberColumn], row.RowError));
                }
                b = false;
                foreach (DataRow row in dsSAP.Table3d.GetErrors())
                {
                    if (b == false)
                    {
                        AddToProgress("Table3d datatable");
                        b = true;
                    }
                    // Each error line names the row by its key columns followed by its RowError
                    // text.
                    AddToProgress(string.Format("{0}, {1}, {2}, {3}: {4}", row[dsSAP.Table3d.ProductCodeColumn],
                        row[dsSAP.Table3d.SelectionGroupColumn], row[dsSAP.Table3d.PartNumberColumn], row[dsSAP.Table3d.InclusionRuleColumn], row.RowError));
                }
            }
        }

        /// <summary>
        /// path is concatenated directly with the file name, so it must already end in a separator.
        /// For example, "C:\Data\" plus table "Product" gives "C:\Data\Product.csv". Product,
        /// SelectionGroup and SelectionData are always written; Table3d is written only when it has
        /// rows, so an empty Table3d leaves no file.
        /// </summary>
        private void ExportSAPData(string path)
        {
            AddToProgress("Design data (Product & Selection data)");

            ExportTable(dsSAP.Product, path + dsSAP.Product.TableName + ".csv", dsSAP.Product.GetColumnsForImportExport(dsTxtStrs));
            ExportTable(dsSAP.SelectionGroup, path + dsSAP.SelectionGroup.TableName + ".csv", dsSAP.SelectionGroup.GetColumnsForImportExport(dsTxtStrs));
            ExportTable(dsSAP.SelectionData, path + dsSAP.SelectionData.TableName + ".csv", dsSAP.SelectionData.GetColumnsForImportExport(dsTxtStrs));
            if (dsSAP.Table3d.Count > 0)
            {
                ExportTable(dsSAP.Table3d, path + dsSAP.Table3d.TableName + ".csv", dsSAP.Table3d.GetColumnsForImportExport(dsTxtStrs));
            }
        }

        /// <summary>
        /// Asks GetConfigFile for the "WedgeData" file with true as the second argument. A null or
        /// empty name returns false before anything is cleared, so the loaded data stays as it was.
        /// </summary>
        private bool LoadWedgeDesignData()
        {
            var fname = GetConfigFile("WedgeData", true);
            if (string.IsNullOrEmpty(fname))
            {
                return false;
            }
            return LoadWedgeDesignData(fname);
        }

        /// <summary>
        /// Replaces every dataset from the sections stored in the XML file fname. The whole file is
        /// read into dsConfig first, and each section is then pulled out by name. A failure inside
        /// one section is reported and loading goes on with the next section, leaving that dataset
        /// cleared or only partly filled. Only failures outside the per-section handlers, such as
        /// the file read itself, return false.
        /// </summary>
        private bool LoadWedgeDesignData(string fname)
        {
            try
            {
                ResetAndShowProgress();
                AddToProgress(string.Format("Loading {0}", fname));

                dsConfig.Clear();
                // IgnoreSchema reads the data into dsConfig's existing schema, so a schema stored
                // in the file is not used.
                dsConfig.ReadXml(fname, XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                // The stream from GetDocument is disposed by the using block once the section has
                // been read.
                using (var ms = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    try
                    {
                        // Like every section below, this dataset is cleared before the read, so a
                        // failed read never mixes old rows with new ones.
                        dsTxtStrs.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    // AcceptChanges runs even after a failed read, so whatever rows were loaded
                    // count as unchanged rather than as pending edits.
                    dsTxtStrs.AcceptChanges();
                }

                AddToProgress("SAP data");
                using (var ms = dsConfig.GetDocument("SAPData"))
                {
                    dsSAP.Clear();
                    try
                    {
                        dsSAP.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }

                AddToProgress("Design data");
                using (var ms = dsConfig.GetDocument("DesignData"))
                {
                    dsWedgeData.Clear();
                    try
                    {
                        dsWedgeData.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsWedgeData.AcceptChanges();
                }

                AddToProgress("Lists and settings (product specific)");
                using (var ms = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try
                    {
                        dsListsAndSettings.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("Help items");
                using (var ms = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try
                    {
                        dsHelp.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }

                AddToProgress("Business rules & Logic");
                using (var ms = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try
                    {
                        dsBusinessRulesAndLogic.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read business rules & logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }

                AddToProgress("Templates & Documents");
                using (var ms = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try
                    {
                        dsTemplates.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                // ReadVersionInfo returns alternating label and value entries. i advances twice on
                // each pass, once in the body and once in the loop header. With four entries, this
                // prints "info[0]: info[1]" and then "info[2]: info[3]".
                var info = dsConfig.ReadVersionInfo(true);
                for (var i = 0; i < info.Count; ++i)
                {
                    AddToProgress(info[i] + @": " + info[++i]);
                }

                AddToProgress("Complete");
                // The stored sections are cleared once every dataset has its copy.
                dsConfig.Store.Clear();

                //success!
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
        /// Writes every dataset into one XML file chosen through GetConfigFile with false as the
        /// second argument. A null or empty name returns false before the progress display is
        /// shown. The section names used here must match those that LoadWedgeDesignData looks up.
        /// </summary>
        private bool SaveWedgeDesignData(double version, string minappversion, string changenotes)
        {
            try
            {
                var fname = GetConfigFile("WedgeData", false);
                if (string.IsNullOrEmpty(fname))
                {
                    return false;
                }

                ResetAndShowProgress();
                AddToProgress(string.Format("Saving {0}", fname));

                // Clearing the store first keeps sections from an earlier load or save out of this
                // file; SetVersion then records the version number, minimum application version
                // and change notes.
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);

                AddToProgress("Text strings");
                using (var ms = new MemoryStream())
                {
                    // Each section is written with its own schema embedded, and is stored under
                    // its name while the stream is still open.
                    dsTxtStrs.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                AddToProgress("Design data");
                using (var ms = new MemoryStream())
                {
                    dsWedgeData.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", ms);
                }

                AddToProgress("SAP data");
                using (var ms = new MemoryStream())
                {
                    dsSAP.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", ms);
                }

                AddToProgress("Lists and settings (product specific)");
                using (var ms = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                AddToProgress("Quick help items");
                using (var ms = new MemoryStream())
                {
                    dsHelp.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", ms);
                }

                AddToProgress("Business rules & Logic");
                using (var ms = new MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", ms);
                }

                AddToProgress("Templates/documents");
                using (var ms = new MemoryStream())
                {
                    dsTemplates.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }

                AddToProgress("Saving result");
                // The container is written with its schema; its store is then cleared so the
                // serialised copies are not kept in memory.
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
        /// Rebuilds the wedge data from the CSV folder returned by GetConfigDataPath. The steps run
        /// in order: switch to UK English, import the tables, build UK text strings from the
        /// imported rows, then import images. Exceptions are reported and shown in a message box,
        /// and false is returned. In every case, the finally block reapplies UK English and hides
        /// the progress display.
        /// </summary>
        private bool LoadWedgeDesignDataFromDatafiles()
        {
            try
            {
                var path = GetConfigDataPath(ProductType.Wedge);
                // A trailing backslash is added so file names can be appended to path directly.
                if (!path.EndsWith("\\")) { path += "\\"; }

                ResetAndShowProgress();
                AddToProgress("Importing data");

                // The language is set before dsTxtStrs is cleared. If this fails, false is
                // returned, but the finally block still runs.
                if (!SetWedgeLanguage(Languages._ENGLISH_UK))
                {
                    return false;
                }
                dsTxtStrs.Clear();

                dsWedgeData.EnforceConstraints = false;
                AddToProgress("Design data (H/D ratio info)");
                dsWedgeData.WedgeHDRatio.Clear();
                ImportTable(ref path, dsWedgeData.WedgeHDRatio, dsWedgeData.WedgeHDRatio.GetColumnsForImportExport(dsTxtStrs));
                try
                {
                    // A constraint failure in the H/D ratio table is reported, its rows are listed
                    // by ListErrorsInDataSet, and the import continues.
                    dsWedgeData.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Resources.ErrorLoadData, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsWedgeData);
                }

                //load SAP info
                ImportSAPData(ref path);

                AddToProgress("Design data (GA Drawings)");
                // The GA document and drawing tables are emptied here, and nothing is imported
                // into them in this method.
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();


                AddToProgress("List items (product specific)");
                // The whole dataset is cleared once, so both ListItems and Settings start empty
                // before their imports.
                dsListsAndSettings.Clear();
                ImportTable(ref path, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ImportTable(ref path, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help");
                dsHelp.Clear();
                ImportTable(ref path, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & Logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref path, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref path, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // The summary is normalised only after both BusinessRules and BusinessLogic are
                // loaded; AcceptChanges then marks the result as unchanged.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();


                AddToProgress("HTML result templates");
                ImportHTMLDocuments(ref path, dsTemplates.Templates);

                AddToProgress("Creating UK text strings");
                // This must follow the table imports, because the strings are created from the
                // rows just loaded. It must also precede the image import, which is handed
                // dsTxtStrs.
                CreateWedgeUKTextStrings();

                AddToProgress("Images (Logos etc.)");
                ImportGeneralImages(path, "Images", dsTxtStrs);

                AddToProgress("Complete");


                //success!
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Resources.ErrorLoadData, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                //reset language
                SetWedgeLanguage(Languages._ENGLISH_UK);

                HideProgress();
            }
        }

        /// <summary>
        /// Builds UK text strings into dsTxtStrs from the same six tables that SetWedgeLanguage
        /// updates. Blank entries are then removed and the changes accepted. It always returns
        /// true; any exception from the table calls goes to the caller, which in
        /// LoadWedgeDesignDataFromDatafiles is its catch block.
        /// </summary>
        private bool CreateWedgeUKTextStrings()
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
        /// Exports the wedge data as CSV files, HTML documents and images into a folder the user
        /// picks. The dialog opens at the configured data path. Cancelling returns false before the
        /// progress display is shown and before any file is written. Each table goes to
        /// "&lt;folder&gt;\&lt;TableName&gt;.csv", and these are the same names that
        /// LoadWedgeDesignDataFromDatafiles reads.
        /// </summary>
        private bool SaveWedgeDesignDataToFiles()
        {
            try
            {
                //configure path
                var fb = new FolderBrowserDialog
                {
                    RootFolder = Environment.SpecialFolder.MyComputer,
                };
                var path = new DirectoryInfo(GetConfigDataPath(ProductType.Wedge));
                fb.SelectedPath = path.FullName;
                fb.Description = Resources.QuerySaveDataLocation;

                if (fb.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                var newRoot = fb.SelectedPath;
                // A trailing backslash is needed because ExportSAPData and the calls below append
                // file names directly to newRoot.
                if (!newRoot.EndsWith("\\")) { newRoot += "\\"; }

                ResetAndShowProgress();
                AddToProgress("Exporting data");

                AddToProgress("Design data (H/D ratio information)");
                ExportTable(dsWedgeData.WedgeHDRatio, newRoot + dsWedgeData.WedgeHDRatio.TableName + ".csv", dsWedgeData.WedgeHDRatio.GetColumnsForImportExport(dsTxtStrs));

                ExportSAPData(newRoot);

                // Only a progress message is shown for GA drawings; nothing is exported for them.
                AddToProgress("Design data (GA Drawings");

                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, newRoot + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, newRoot + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, newRoot + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, newRoot + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, newRoot + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                ExportHTMLDocuments(newRoot, dsTemplates.Templates);

                AddToProgress("General Images (Logos etc.)");
                ExportGeneralImages(newRoot, "Images", dsTxtStrs);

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
        /// Pushes the text for language lang from dsTxtStrs into each text-bearing table. Any
        /// exception is reported and turned into false; tables updated before the failure keep the
        /// new language. LoadWedgeDesignDataFromDatafiles calls this both before its import and in
        /// its finally block.
        /// </summary>
        private bool SetWedgeLanguage(Languages lang)
        {
            try
            {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter(string.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }
#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// Delegate type whose signature matches AddToProgress(string).
        /// </summary>
        private delegate void AddToProgressDelegate(string msg);
#pragma warning restore IDE1006 // Naming Styles
    }
}
