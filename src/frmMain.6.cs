/*
 * Moves the form's product datasets between memory and disk for two product types: CompactMaster
 * uses a folder of per-table files, and StackCalc uses both a folder of per-table files and a
 * single XML configuration file. A per-table load first sets the UK English language while the old
 * strings still exist, then clears the text strings and datasets and imports each table with
 * constraints suspended. It then rebuilds the UK text strings from the loaded tables and applies
 * UK English again in its finally block. The XML load unpacks named documents from dsConfig into
 * each dataset, and the XML save packs them under the same names. Every load and save shares the
 * form's dataset fields and the progress panel, which is reset at the start and hidden in finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

using DevComponents.DotNetBar;

using System.Windows.Forms;

using CustomItems;
using MessageBox = System.Windows.Forms.MessageBox;
using SolveDPPlugIn;
using SolveDPPlugIn.CompactMaster;

namespace Application_Configurator
{
    public partial class frmMain : Form
    {
        #region Compact Load from CSV files


        /// <summary>
        /// This code loads the design and related data from CSV files
        /// </summary>
        /// <returns></returns>
        private bool LoadCompactDesignDataFromDatafiles()
        {
            // Any exception thrown by an import step lands in the outer catch, which reports it
            // and returns false. The finally block still runs on that path and on the early return
            // below.
            try
            {

                // Adds a trailing backslash when it is missing, so "Data" becomes "Data\". Every
                // later ImportTable call receives the path by ref and so continues from whatever
                // value the previous call left in it.
                String path = GetConfigDataPath(ProductType.CompactMaster);
                if (!path.EndsWith("\\")) path += "\\";

                // Progress is shown before the language switch. HideProgress in finally then runs
                // even when the language switch makes the method return false.
                ResetAndShowProgress();
                AddToProgress("Importing data");

                // Force SolveDP language to UK, and get its strings
                if (!this.SetCompactLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK))
                    return false;

                // The strings are cleared only after the UK language has been applied, because
                // that call reads dsTxtStrs. If it fails, the method returns before anything has
                // been cleared.
                dsTxtStrs.Clear();
                dsCompactMasterData.Clear();
                // While constraints are off, tables can be filled in any order without row-by-row
                // checks. Any violations surface all together when constraints are re-enabled
                // further down.
                dsCompactMasterData.EnforceConstraints = false;   // Some tables have foreign constraints that are inverted by default

                AddToProgress("Design data (IOMaster specific data)");
                // The four product-specific tables get their column lists from the overload that
                // takes dsTxtStrs. The lookup tables that follow use the overload with no
                // arguments.
                ImportTable(ref path, dsCompactMasterData.IOMasterData, dsCompactMasterData.IOMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (WedgeMaster specific data)");
                ImportTable(ref path, dsCompactMasterData.WedgeMasterData, dsCompactMasterData.WedgeMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (OriMaster specific data)");
                ImportTable(ref path, dsCompactMasterData.OriMasterData, dsCompactMasterData.OriMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (PitoMaster specific data)");
                ImportTable(ref path, dsCompactMasterData.PitoMasterData, dsCompactMasterData.PitoMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design Data (KFactors Torbar)");
                // The K-factor, recovery and max DP lookups are imported with their own
                // parameterless column lists, in the same order in which the save method writes
                // them.
                ImportTable(ref path, dsCompactMasterData.KFactors_Torbar, dsCompactMasterData.KFactors_Torbar.GetColumnsForImportExport());

                AddToProgress("Design Data (KFactors others)");
                ImportTable(ref path, dsCompactMasterData.KFactors_CompactMaster, dsCompactMasterData.KFactors_CompactMaster.GetColumnsForImportExport());

                AddToProgress("Design Data (recovery percentages)");
                ImportTable(ref path, dsCompactMasterData.RecoveryPercentage, dsCompactMasterData.RecoveryPercentage.GetColumnsForImportExport());

                AddToProgress("Design Data (Max DP)");
                ImportTable(ref path, dsCompactMasterData.MaxDP_Torbar, dsCompactMasterData.MaxDP_Torbar.GetColumnsForImportExport());

                try
                {
                    // Switching constraints back on validates every row loaded so far. A violation
                    // throws here and is handled by the local catch rather than by the outer one.
                    dsCompactMasterData.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    // The load does not stop on a constraint failure: it reports the error, tells
                    // the user and lists the offending rows, then goes on to import the SAP data
                    // and the remaining tables.
                    ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Lists the rows that carry a RowError; the constraint check that just threw
                    // is expected to have set those errors.
                    this.ListErrorsInDataSet(dsCompactMasterData);
                }

                // SAP data is a bit more complex, with 3 sub-tables
                ImportSAPData(ref path);

                // GA drawings are cleared rather than imported
                AddToProgress("Design data (GA Drawings)");
                // After a load from files, both GA tables are left empty. The matching save method
                // writes no GA files.
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();

                AddToProgress("List items (product specific)");
                // The whole lists-and-settings dataset is cleared once, before either of its two
                // tables is imported, so ListItems and Settings both start empty.
                dsListsAndSettings.Clear();
                ImportTable(ref path, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ImportTable(ref path, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help");
                // Help items are replaced completely: the dataset is cleared and then refilled
                // from a single table.
                dsHelp.Clear();
                ImportTable(ref path, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & Logic");
                // Both the rules and the logic tables are imported into the freshly cleared
                // dataset before normalisation, which must see both of them.
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref path, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref path, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // This runs only after BusinessRules and BusinessLogic have both been imported, so
                // it works on the full set of loaded rows.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic(); // Parents and sort order
                // Marks the imported and normalised rows as unchanged, so they do not show up as
                // pending edits.
                dsBusinessRulesAndLogic.AcceptChanges();

                AddToProgress("HTML result templates");
                // Unlike the lists, help and rules datasets, the templates table is not cleared
                // here before the import.
                ImportHTMLDocuments(ref path, dsTemplates.Templates);

                AddToProgress("Creating UK text strings");
                // This comes after every table that supplies text (SAP, list items, help, business
                // rules) has been loaded, because it builds the strings from those tables. Its
                // result is ignored, since it only ever returns true.
                CreateCompactUKTextStrings();

                AddToProgress("Images (Logos etc.)");
                // The path is passed by value here, so this is the last step to use it. The images
                // go in after the strings have had their blanks removed and their changes
                // accepted.
                ImportGeneralImages(path, "Images", dsTxtStrs);

                AddToProgress("Complete");

                // True means every step finished. A constraint failure that was reported above
                // still leads to true.
                return true;
            }
            catch (Exception ex)
            {
                // This catch covers any failing import, the SAP import, the business logic
                // normalisation and the string creation. It reports the error, shows the
                // load-error message and returns false.
                ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Set designtime user settings to English and corresponding Compact strings
                this.SetCompactLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK);

                // The finally block applies UK English again, even after a failure, so the tables
                // show the freshly built UK strings. Its result is ignored, and the progress panel
                // is hidden last.
                this.HideProgress();
            }
        }

        /// <summary>
        /// This creates a list of errors in a dataset - for debugging only
        /// </summary>
        /// <param name="ds"></param>
        private void ListErrorsInDataSet(DataSet ds)
        {
            // The header is written even when no table has errors. Tables with no erroneous rows
            // add nothing after it.
            AddToProgress(String.Format("Errors found in {0}", ds.DataSetName));

            foreach (DataTable dt in ds.Tables)
            {
                // This flag makes the table name appear once, just before that table's first
                // erroneous row, and only for tables that have such rows.
                Boolean hadErrors = false;

                // GetErrors returns only the rows whose HasErrors flag is set, for example by a
                // failed constraint check.
                foreach (DataRow dr in dt.GetErrors())
                {
                    if (!hadErrors)
                    {
                        AddToProgress(String.Format("Table {0}", dt.TableName));
                        hadErrors = true;
                    }

                    // Each line lists the primary key columns with no separator between them, then
                    // the row error. A key of Size=50 and Type=null gives "[Size] = 50[Type] =
                    // Null: " followed by the error text.
                    StringBuilder sb = new StringBuilder();

                    // A table with no primary key produces a line with only ": " and the error
                    // text.
                    foreach (DataColumn dc in dt.PrimaryKey)
                    {
                        // DBNull is printed as the word "Null", so a missing key value can be told
                        // apart from an empty string.
                        object dco = (dr.IsNull(dc)? "Null" : dr[dc].ToString());
                        // Caption is used for the label; by the DataColumn rule, Caption falls
                        // back to the column name when none is set.
                        sb.AppendFormat("[{0}] = {1}", dc.Caption, dco);
                    }
                    sb.AppendFormat(": {0}", dr.RowError);

                    AddToProgress(sb.ToString());
                }
            }


        }

        /// <summary>
        /// Create UK text strings.  These are the values that SolveDP looks for when determining strings for the "user" (see UserStrings class)
        /// </summary>
        /// <returns></returns>
        private Boolean CreateCompactUKTextStrings()
        {
            // Each table with translatable text adds its UK strings into dsTxtStrs. The same
            // tables are refreshed by SetCompactLanguage, apart from the separate group name step
            // that method runs.
            dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
            dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);

            // Remove blank strings
            dsTxtStrs.RemoveBlanks();
            // The cleanup and accept happen once, after all six tables have contributed. Any
            // exception thrown here propagates to the calling load method.
            dsTxtStrs.AcceptChanges();

            // There is no failure path, so the result is always true.
            return true;
        }


        #endregion

        #region Compact Save to CSV files


        /// <summary>
        /// This code saves the design and related data to CSV files
        /// </summary>
        /// <returns></returns>
        private Boolean SaveCompactDesignDataToFiles()
        {
            // Cancelling the dialog returns false from inside the try. The finally block then
            // calls HideProgress even though the progress panel was never shown.
            try
            {
                // Browse for filename/path - this allows user to see CSVs on that machine
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // Rooting the dialog at My Computer lets the user browse any drive, not just the
                // user profile folders.
                dlg.RootFolder = Environment.SpecialFolder.MyComputer;

                // Try and get a nice default directory
                DirectoryInfo di = new DirectoryInfo(GetConfigDataPath(ProductType.CompactMaster));
                // DirectoryInfo turns the configured path into an absolute one for the dialog's
                // starting folder. Creating it does not require the folder to exist.
                dlg.SelectedPath = di.FullName;

                dlg.Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation;

                // Any result other than OK, for example Cancel, aborts the save before any file is
                // written.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;

                String path = dlg.SelectedPath;
                // The trailing backslash lets each file name be built as path plus table name plus
                // ".csv". For example, a table named "IOMasterData" becomes "…\IOMasterData.csv".
                if (!path.EndsWith("\\")) path += "\\";

                ResetAndShowProgress();
                AddToProgress("Exporting data");

                AddToProgress("Design data (IOMaster specific data)");
                // Each table is written with the same column-list call that the load method uses
                // for it, so the column set matches on both sides.
                ExportTable(dsCompactMasterData.IOMasterData, path + dsCompactMasterData.IOMasterData.TableName + ".csv",
                    dsCompactMasterData.IOMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (WedgeMaster specific data)");
                ExportTable(dsCompactMasterData.WedgeMasterData, path + dsCompactMasterData.WedgeMasterData.TableName + ".csv",
                    dsCompactMasterData.WedgeMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (OriMaster specific data)");
                ExportTable(dsCompactMasterData.OriMasterData, path + dsCompactMasterData.OriMasterData.TableName + ".csv",
                    dsCompactMasterData.OriMasterData.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design data (PitoMaster specific data)");
                ExportTable(dsCompactMasterData.PitoMasterData, path + dsCompactMasterData.PitoMasterData.TableName + ".csv",
                    dsCompactMasterData.PitoMasterData.GetColumnsForImportExport(dsTxtStrs));


                // Both K-factor tables are exported under a single progress message, each to its
                // own file.
                AddToProgress("Lookups (KFactor)");
                ExportTable(dsCompactMasterData.KFactors_Torbar, path + dsCompactMasterData.KFactors_Torbar.TableName + ".csv",
                    dsCompactMasterData.KFactors_Torbar.GetColumnsForImportExport());
                ExportTable(dsCompactMasterData.KFactors_CompactMaster, path + dsCompactMasterData.KFactors_CompactMaster.TableName + ".csv",
                    dsCompactMasterData.KFactors_CompactMaster.GetColumnsForImportExport());

                AddToProgress("Lookups (Recovery Percentages)");
                ExportTable(dsCompactMasterData.RecoveryPercentage, path + dsCompactMasterData.RecoveryPercentage.TableName + ".csv",
                    dsCompactMasterData.RecoveryPercentage.GetColumnsForImportExport());

                AddToProgress("Lookups (Max DP)");
                ExportTable(dsCompactMasterData.MaxDP_Torbar, path + dsCompactMasterData.MaxDP_Torbar.TableName + ".csv",
                    dsCompactMasterData.MaxDP_Torbar.GetColumnsForImportExport());

                // The SAP export receives the path by value, unlike the import, which takes it by
                // ref.
                ExportSAPData(path);

                // Only the progress text is written here. No GA document or drawing data is
                // exported.
                AddToProgress("Design data (GA Drawings");

                AddToProgress("List items (product specific)");
                ExportTable(dsListsAndSettings.ListItems, path + dsListsAndSettings.ListItems.TableName + ".csv",
                    dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, path + dsListsAndSettings.Settings.TableName + ".csv",
                    dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                ExportTable(dsHelp.HelpItem, path + dsHelp.HelpItem.TableName + ".csv",
                    dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, path + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv",
                    dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, path + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv",
                    dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                // The templates are exported without a progress message of their own, so the
                // previous "Business rules & logic" message stays on display during this step.
                ExportHTMLDocuments(path, dsTemplates.Templates);

                AddToProgress("General Images (Logos etc.)");
                // The images go into the "Images" subfolder name under the chosen path, together
                // with the text strings dataset.
                this.ExportGeneralImages(path, "Images", dsTxtStrs);

                AddToProgress("Complete");

                return true;
            }
            catch (Exception ex)
            {
                    // Unlike the load, a failed save is only reported; no message box is shown.
                    // Any files written before the failure stay on disk.
                    ErrorHandling.ErrorReporter("SaveDesignDataToCSV", ex, true);
                    return false;
            }
            finally
            {
                // The progress panel is hidden on every exit: success, failure or cancelled
                // dialog.
                this.HideProgress();
            }
        }

        #endregion

        #region Set language


        /// <summary>
        /// Applies the strings for the given language from dsTxtStrs to the text-bearing tables,
        /// one table after another. If any update throws, the method returns false and the tables
        /// that were already updated keep the new language.
        /// </summary>
        private Boolean SetCompactLanguage(CustomItems.UnitsEtc.Languages lang)
        {
            try
            {
                // This reads dsTxtStrs, so the strings must already be loaded for the target
                // language to show anything.
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                // Runs after both SelectionGroup and SelectionData have been updated, so whatever
                // it reads from them is already in the new language.
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);

                return true;
            }
            catch (Exception ex)
            {
                // The language value is included in the report text, so a failure can be traced to
                // a particular language.
                ErrorHandling.ErrorReporter(String.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }


        #endregion


        #region StackCalc Load from XML file


        /// <summary>
        /// This code loads the design and all related data to the wizard
        /// </summary>
        /// <returns></returns>
        private Boolean LoadStackCalcDesignData()
        {
            // A null or empty name, for example from a cancelled selection, returns false without
            // touching any dataset.
            String fname = GetConfigFile("StackCalcData", true);

            if (String.IsNullOrEmpty(fname))
                return false;
            else
                return LoadStackCalcDesignData(fname);
        }

        /// <summary>
        /// This code loads the design and all related data to the wizard
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        private Boolean LoadStackCalcDesignData(String fname)
        {

            // Each named section is read on its own: a failure in one is reported and noted in the
            // progress panel, and the remaining sections still load. Only a failure outside those
            // inner try blocks makes the method return false.
            try
            {

                ResetAndShowProgress();
                AddToProgress(String.Format("Loading {0}", fname));

                // The variables we use, none of which need PK checking.
                dsConfig.Clear();
                // IgnoreSchema fills the existing typed tables and skips the inline schema that
                // the save writes. Elements that have no matching table or column are dropped.
                dsConfig.ReadXml(fname, XmlReadMode.IgnoreSchema);
                // Accepting changes straight after reading means the loaded rows do not count as
                // new edits.
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                // "Strings" must match the document name used by the save method. The stream is
                // disposed when the using block ends.
                using (MemoryStream ms = dsConfig.GetDocument("Strings"))
                {
                    // The old strings are cleared before the read, so a failed read leaves the
                    // dataset empty rather than holding stale data.
                    dsTxtStrs.Clear();
                    try
                    {
                        dsTxtStrs.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    // AcceptChanges runs whether or not the read succeeded, committing whatever
                    // rows were read.
                    dsTxtStrs.AcceptChanges();
                }

                AddToProgress("SAP data");
                // The SAP section follows the same clear-read-accept pattern under the "SAPData"
                // name written by the save.
                using (MemoryStream ms = dsConfig.GetDocument("SAPData"))
                {
                    dsSAP.Clear();
                    try
                    {
                        dsSAP.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }

                AddToProgress("Design data");
                // "DesignData" fills the StackCalc design dataset; no other product's dataset is
                // touched here.
                using (MemoryStream ms = dsConfig.GetDocument("DesignData"))
                {
                    dsStackCalcData.Clear();
                    try
                    {
                        dsStackCalcData.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsStackCalcData.AcceptChanges();
                }

                AddToProgress("Lists and settings (product specific)");
                // The lists-and-settings dataset is replaced as a whole from the
                // "ListsAndSettings" document.
                using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try
                    {
                        dsListsAndSettings.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("Help items");
                // The help items come from "HelpItems", the same name the save uses for dsHelp.
                using (MemoryStream ms = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try
                    {
                        dsHelp.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }

                AddToProgress("Business rules & Logic");
                // Unlike the file import, no normalisation runs after this read; the rows are used
                // as stored.
                using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try
                    {
                        dsBusinessRulesAndLogic.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read business rules & Logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }

                AddToProgress("Templates & Documents");
                // The whole templates dataset, including its GA tables, is replaced from
                // "DocumentTemplates".
                using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try
                    {
                        dsTemplates.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                // Display version info for reference
                List<String> ver = dsConfig.ReadVersionInfo(true);
                // The list alternates labels and values, so it is walked two entries at a time.
                // Four entries give two lines such as "label: value", and an odd count would index
                // past the end and fall into the outer catch.
                for (int i = 0; i < ver.Count; i += 2)
                {
                    AddToProgress(ver[i] + ": " + ver[i + 1]);
                }
                AddToProgress("Complete");

                // We don't need to keep the design data in memory any more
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
                // Hides the progress panel whether the load succeeded or failed.
                this.HideProgress();
            }
        }

        /// <summary>
        /// This code saves the design data to the configuration file (with version information)
        /// </summary>
        /// <returns></returns>
        private Boolean SaveStackCalcDesignData(Double version, String minappversion, String changenotes)
        {

            // Every dataset is packed into dsConfig as a named XML document, and dsConfig is then
            // written to the chosen file with its version details.
            try
            {
                // A false flag is passed here, where the load passes true. A null or empty result
                // ends the save before anything is cleared or written.
                String fname = GetConfigFile("StackCalcData", false);

                if (String.IsNullOrEmpty(fname))
                    return false;

                // Progress is shown only once a file name has been chosen.
                ResetAndShowProgress();
                // The chosen file name is echoed to the progress panel.
                AddToProgress(String.Format("Saving {0}", fname));

                // Structural data, version history etc.
                dsConfig.Store.Clear();
                // The version, minimum application version and change notes are stored before the
                // documents and written together with them.
                dsConfig.SetVersion(version, minappversion, changenotes);

                AddToProgress("Text strings");
                // Each dataset is written with its schema into a fresh stream and stored under a
                // fixed name. The stream is disposed right after SetDocument returns.
                using (MemoryStream ms = new MemoryStream())
                {
                    // WriteSchema embeds the schema in the document; the load then reads these
                    // documents with IgnoreSchema.
                    dsTxtStrs.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                AddToProgress("Design data");
                using (MemoryStream ms = new MemoryStream())
                {
                    // Design data is stored before SAP data here, while the load reads SAP first;
                    // each document is fetched by its name in either case.
                    dsStackCalcData.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", ms);
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsSAP.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    // "SAPData" is the name the load looks for.
                    dsConfig.SetDocument("SAPData", ms);
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    // "ListsAndSettings" holds both list items and settings in one document.
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                AddToProgress("Quick help items");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsHelp.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    // The help items go under "HelpItems".
                    dsConfig.SetDocument("HelpItems", ms);
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    // Both the rules and the logic tables travel in the single
                    // "BusinessRulesAndLogic" document.
                    dsConfig.SetDocument("BusinessRulesAndLogic", ms);
                }

                AddToProgress("Templates/documents");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsTemplates.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                    // "DocumentTemplates" includes the GA tables, so the XML format keeps them
                    // even though the per-table export skips them.
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }

                AddToProgress("Saving result");
                // The whole configuration, with its schema, is written to the chosen file in one
                // call.
                dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
                // Clearing the store after writing frees the packed copies; the source datasets
                // are left untouched.
                dsConfig.Store.Clear();

                AddToProgress("Complete");
                // True is returned only after the file has been written.
                return true;
            }
            catch (Exception ex)
            {
                // A failure anywhere, including the final write, is reported and gives false; the
                // datasets themselves are unchanged.
                ErrorHandling.ErrorReporter("SaveDesignData", ex, true);
                return false;
            }
            finally
            {
                // Hides the progress panel on every exit, including the early return when no file
                // is chosen.
                this.HideProgress();
            }
        }

        #endregion

        #region StackCalc Load from CSV files


        /// <summary>
        /// This code loads the design and related data from CSV files
        /// </summary>
        /// <returns></returns>
        private Boolean LoadStackCalcDesignDataFromDatafiles()
        {
            // Follows the same sequence as the CompactMaster file load, but with the StackCalc
            // design dataset and only three design tables.
            try
            {

                // The StackCalc data folder is used, normalised to end with a backslash before it
                // is handed on by ref.
                String path = GetConfigDataPath(ProductType.StackCalc);
                if (!path.EndsWith("\\")) path += "\\";

                // As in the Compact load, HideProgress in finally covers the early return below.
                ResetAndShowProgress();
                AddToProgress("Importing data");

                // Force SolveDP language to UK, and get its strings
                if (!this.SetStackCalcLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK))
                    return false;

                // The strings are cleared only after SetStackCalcLanguage has read them.
                dsTxtStrs.Clear();
                dsStackCalcData.Clear();
                // Constraints are suspended so that the three tables can be filled without
                // row-by-row checks.
                dsStackCalcData.EnforceConstraints = false;   // Some tables have foreign constraints that are inverted by default

                AddToProgress("Design data (FPD580 specific data)");
                // FPD580Data is the only design table whose column list depends on dsTxtStrs.
                ImportTable(ref path, dsStackCalcData.FPD580Data, dsStackCalcData.FPD580Data.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Design Data (KFactors Torbar)");
                // The K-factor lookup uses its own parameterless column list.
                ImportTable(ref path, dsStackCalcData.KFactors_Torbar, dsStackCalcData.KFactors_Torbar.GetColumnsForImportExport());

                AddToProgress("Design Data (Max DP)");
                // The max DP lookup also uses its own parameterless column list.
                ImportTable(ref path, dsStackCalcData.MaxDP_Torbar, dsStackCalcData.MaxDP_Torbar.GetColumnsForImportExport());

                try
                {
                    // Constraint violations in the three imported tables surface here, all at
                    // once.
                    dsStackCalcData.EnforceConstraints = true;
                }
                catch (Exception ex)
                {
                    // After reporting, the load goes on; the offending rows are listed from
                    // dsStackCalcData.
                    ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", ex, true);
                    MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Row errors are listed only for the StackCalc design dataset.
                    this.ListErrorsInDataSet(dsStackCalcData);
                }

                // SAP data is a bit more complex, with 3 sub-tables
                ImportSAPData(ref path);

                // GA drawings are cleared rather than imported
                AddToProgress("Design data (GA Drawings)");
                // As in the Compact load, the GA tables end up empty after a load from files.
                dsTemplates.GADocuments.Clear();
                dsTemplates.GADrawings.Clear();

                AddToProgress("List items (product specific)");
                // The whole lists-and-settings dataset is cleared before ListItems and Settings
                // are imported.
                dsListsAndSettings.Clear();
                ImportTable(ref path, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ImportTable(ref path, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help");
                // Help is cleared and then refilled from a single table.
                dsHelp.Clear();
                ImportTable(ref path, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & logic");
                // The rules and logic tables are both imported before normalisation runs.
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref path, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref path, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // Normalisation needs both imported tables in place.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic(); // Parents and sort order
                // Accepting changes leaves the normalised rows unmarked as edits.
                dsBusinessRulesAndLogic.AcceptChanges();

                AddToProgress("HTML result templates");
                // As in the Compact load, the templates table is not cleared before this import.
                ImportHTMLDocuments(ref path, dsTemplates.Templates);

                AddToProgress("Creating UK text strings");
                // The UK strings are rebuilt from the SAP, list, help and rules tables loaded
                // above.
                CreateStackCalcUKTextStrings();

                AddToProgress("Images (Logos etc.)");
                // The images are imported last, after the string cleanup.
                ImportGeneralImages(path, "Images", dsTxtStrs);

                AddToProgress("Complete");

                // True is returned even if the constraint check above reported errors.
                return true;
            }
            catch (Exception ex)
            {
                // Any other failure is reported, shown to the user and returns false.
                ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
                MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Set designtime user settings to English and corresponding Stack Calc strings
                this.SetStackCalcLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK);

                // The finally block has already applied UK English once more before this line
                // hides the progress panel.
                this.HideProgress();
            }
        }


        /// <summary>
        /// Create UK text strings.  These are the values that SolveDP looks for when determining strings for the "user" (see UserStrings class)
        /// </summary>
        /// <returns></returns>
        private Boolean CreateStackCalcUKTextStrings()
        {
            // These are the same six tables and calls as in CreateCompactUKTextStrings.
            dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
            dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);

            // Remove blank strings
            dsTxtStrs.RemoveBlanks();
            // Blank strings are removed and the changes accepted once all six tables have
            // contributed.
            dsTxtStrs.AcceptChanges();

            // Always true; any exception goes up to the caller's catch.
            return true;
        }


        #endregion

        #region StackCalc Save to CSV files


        /// <summary>
        /// This code saves the design and related data to CSV files
        /// </summary>
        /// <returns></returns>
        private Boolean SaveStackCalcDesignDataToFiles()
        {
            // Mirrors the Compact per-table save, using the StackCalc data folder as the default
            // and the three StackCalc design tables.
            try
            {
                // Browse for filename/path - this allows user to see CSVs on that machine
                FolderBrowserDialog dlg = new FolderBrowserDialog();
                // The dialog is rooted at My Computer, as in the Compact save.
                dlg.RootFolder = Environment.SpecialFolder.MyComputer;

                // Try and get a nice default directory
                DirectoryInfo di = new DirectoryInfo(GetConfigDataPath(ProductType.StackCalc));
                // The starting folder is the absolute form of the StackCalc data path.
                dlg.SelectedPath = di.FullName;

                dlg.Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation;

                // Cancelling returns false before any file is written.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return false;

                String path = dlg.SelectedPath;
                // The trailing backslash lets table names be appended directly, for example
                // "…\FPD580Data.csv" for the table named FPD580Data.
                if (!path.EndsWith("\\")) path += "\\";

                ResetAndShowProgress();
                AddToProgress("Exporting data");

                // The FPD580 design table is the only design table exported here.
                AddToProgress("Design data (FPD580 specific data)");
                ExportTable(dsStackCalcData.FPD580Data, path + dsStackCalcData.FPD580Data.TableName + ".csv",
                    dsStackCalcData.FPD580Data.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Lookups (KFactor)");
                // The K-factor lookup is written with the same column list that the load uses.
                ExportTable(dsStackCalcData.KFactors_Torbar, path + dsStackCalcData.KFactors_Torbar.TableName + ".csv",
                    dsStackCalcData.KFactors_Torbar.GetColumnsForImportExport());

                AddToProgress("Lookups (Max DP)");
                // The max DP lookup is written with the same column list that the load uses.
                ExportTable(dsStackCalcData.MaxDP_Torbar, path + dsStackCalcData.MaxDP_Torbar.TableName + ".csv",
                    dsStackCalcData.MaxDP_Torbar.GetColumnsForImportExport());

                // The SAP export gets the path by value.
                ExportSAPData(path);

                AddToProgress("List items (product specific)");
                // This export has no GA step, matching the load, which clears the GA tables.
                ExportTable(dsListsAndSettings.ListItems, path + dsListsAndSettings.ListItems.TableName + ".csv",
                    dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Settings (product specific)");
                ExportTable(dsListsAndSettings.Settings, path + dsListsAndSettings.Settings.TableName + ".csv",
                    dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Quick help items");
                // The help items are written to a file named after their table.
                ExportTable(dsHelp.HelpItem, path + dsHelp.HelpItem.TableName + ".csv",
                    dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                AddToProgress("Business rules & Logic");
                // The rules and logic tables are written to separate files.
                ExportTable(dsBusinessRulesAndLogic.BusinessRules, path + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv",
                    dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsBusinessRulesAndLogic.BusinessLogic, path + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv",
                    dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

                // The templates are exported without a progress message of their own.
                ExportHTMLDocuments(path, dsTemplates.Templates);

                AddToProgress("General Images (Logos etc.)");
                // The images go into the "Images" subfolder name.
                this.ExportGeneralImages(path, "Images", dsTxtStrs);

                AddToProgress("Complete");

                return true;
            }
            catch (Exception ex)
            {
                // The error is reported without a message box; files already written stay on disk.
                ErrorHandling.ErrorReporter("SaveDesignDataToCSV", ex, true);
                return false;
            }
            finally
            {
                // Progress is hidden on every exit.
                this.HideProgress();
            }
        }

        #endregion

        #region StackCalc Set language


        /// <summary>
        /// Same body as SetCompactLanguage: the same tables in the same order, with the group name
        /// update after both SAP selection tables.
        /// </summary>
        private Boolean SetStackCalcLanguage(CustomItems.UnitsEtc.Languages lang)
        {
            try
            {
                dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
                dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
                // This runs after the SelectionGroup and SelectionData language updates.
                dsSAP.SelectionData.UpdateGroupNameDesc();
                dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
                dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
                dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is reported with the language value and returns false; tables
                // already updated keep the new language.
                ErrorHandling.ErrorReporter(String.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }


        #endregion

        #region Orifice Plate snippets

        #region Orifice Load from XML file


        /// <summary>
        /// This code loads the design and all related data to the wizard
        /// </summary>
        /// <returns></returns>
        private Boolean LoadOrificeDesignData()
        {
            // A null or empty file name returns false; any other name is passed to the
            // one-argument overload.
            String fname = GetConfigFile("MeasurementOrificeData", true);

            if (String.IsNullOrEmpty(fname))
                return false;
            else
                return LoadOrificeDesignData(fname);
        }


        #endregion


        #endregion


    }
}
