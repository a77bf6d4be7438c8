/*
 * Loads and saves torbar configuration data in two forms. One is a single XML configuration file
 * that packs each data set as a named document inside dsConfig. The other is a folder of data
 * files imported or exported table by table. LoadTorbarConfigData unpacks the documents "Strings",
 * "DesignData", "SAPData", "ListsAndSettings", "HelpItems", "BusinessRulesAndLogic" and
 * "DocumentTemplates", the same names SaveTorbarDesignData packs. The folder import sets captions
 * to English (UK), imports design tables with constraints off, then shared data, and ends by
 * rebuilding the UK text strings. Every method that shows progress hides it again in a finally
 * block.
 */
using System.Windows.Forms;

namespace Application_Configurator
{
    partial class frmMain
    {

        // Torbar

        #region Torbar load/save settings

        private bool LoadTorbarConfigData()
        {
            // get config filename
            string fname = GetConfigFile("TorbarData", true);

            // A null or empty name means no file was chosen, and false is returned before any data
            // set is touched.
            if (string.IsNullOrEmpty(fname))
                return false;

            return LoadTorbarConfigData(fname);
        }

        /// <summary>
        /// Replaces every data set from one configuration file. False means the container file, a
        /// document lookup or the version list failed, while a bad section only costs that section.
        /// </summary>
        private bool LoadTorbarConfigData(string fname)
        {
            try
            {
                ResetAndShowProgress();
                AddToProgress(string.Format("Loading {0}", fname));

                // dsConfig is cleared first so documents from an earlier file cannot mix with this
                // one. IgnoreSchema reads the data into the existing schema and skips any inline
                // schema the file carries.
                dsConfig.Clear();
                dsConfig.ReadXml(fname, System.Data.XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();

                //***************

                AddToProgress("Text strings");
                // Each section follows the same pattern: take the named document as a stream,
                // clear the target data set, read it and commit. A read failure is reported and
                // noted in progress but not rethrown, so the data set keeps whatever rows were
                // read before the error, possibly none, and loading goes on with the next section.
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    // this can fail for corrupt text strings so have to deal with a fallback option...
                    try
                    {
                        dsTxtStrs.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read text strings");
                    }
                    // AcceptChanges runs whether or not the read succeeded, so whatever rows were
                    // loaded count as unchanged.
                    dsTxtStrs.AcceptChanges();
                }
                //***************

                AddToProgress("Design data");
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("DesignData"))
                {
                    // A failure here leaves dsTorbarData cleared or partly filled while the
                    // remaining sections still load.
                    dsTorbarData.Clear();
                    // this can fail for corrupt data so have to deal with a fallback option...
                    try
                    {
                        dsTorbarData.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsTorbarData.AcceptChanges();
                }
                //***************

                AddToProgress("SAP data");
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("SAPData"))
                {
                    // dsSAP is also used by the folder import and by the restriction orifice code,
                    // so loading a torbar file replaces whatever SAP data was there.
                    dsSAP.Clear();
                    try
                    {
                        dsSAP.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }
                //***************

                AddToProgress("Lists and settings (product specific)");
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("ListsAndSettings"))
                {
                    // Clearing the whole data set empties both list items and settings before the
                    // document is read.
                    dsListsAndSettings.Clear();
                    try
                    {
                        dsListsAndSettings.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }
                //***************

                AddToProgress("Help items");
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try
                    {
                        dsHelp.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }
                //***************

                AddToProgress("Business rules & Logic");
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try
                    {
                        dsBusinessRulesAndLogic.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read business rules and logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }
                //***************

                AddToProgress("Templates & Documents");
                using (System.IO.MemoryStream mStrm = dsConfig.GetDocument("DocumentTemplates"))
                {
                    // dsTemplates is cleared as a whole, every table in it, before the templates
                    // document is read.
                    dsTemplates.Clear();
                    try
                    {
                        dsTemplates.ReadXml(mStrm, System.Data.XmlReadMode.IgnoreSchema);
                    }
                    catch (System.Exception err)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                        // try and continue and suppress the error in this case
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }
                //***************

                System.Collections.Generic.List<string> vInf = dsConfig.ReadVersionInfo(true);
                // The version list is read as name and value pairs, e.g. four entries give two
                // progress lines, "a: b" and "c: d". It must have an even count, since an odd one
                // makes vInf[i + 1] go out of range and sends control to the outer catch.
                for (int i = 0; i < vInf.Count; i += 2)
                {
                    AddToProgress(vInf[i] + ": " + vInf[i + 1]);
                }

                //***************

                AddToProgress("Complete");
                // The stored documents are dropped only after every section has been copied out
                // and the version info shown.
                dsConfig.Store.Clear();
                return true;
            }
            catch (System.Exception err)
            {
                // Data sets already replaced by earlier sections stay replaced when this catch
                // returns false.
                CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigData", err, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Packs every data set into dsConfig with the given version, minimum application version
        /// and change notes, then writes it all as one XML file. Returns false if no file is chosen
        /// or any step throws.
        /// </summary>
        private bool SaveTorbarDesignData(double version, string minappversion, string changenotes)
        {
            try
            {
                // get config filename
                string fname = GetConfigFile("TorbarData", false);

                if (string.IsNullOrEmpty(fname))
                    return false;

                ResetAndShowProgress();
                AddToProgress(string.Format("Saving {0}", fname));

                // Store is emptied before SetVersion and before the documents are added, so
                // nothing from an earlier load or save ends up in this file.
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);

                // strings
                AddToProgress("Text strings");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    // Each data set is written with its schema into a fresh memory stream and
                    // stored under a fixed name. The loader looks up these exact names, so
                    // renaming one here breaks loading of that section.
                    dsTxtStrs.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", mStrm);
                }
                //***************

                // design data
                AddToProgress("Design data");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    dsTorbarData.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", mStrm);
                }
                //***************


                // SAP data
                AddToProgress("SAP data");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    dsSAP.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", mStrm);
                }
                //***************

                // lists and settings
                AddToProgress("Lists and settings (product specific)");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    dsListsAndSettings.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", mStrm);
                }
                //***************

                // help
                AddToProgress("Quick help items");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    dsHelp.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", mStrm);
                }
                //***************

                // business rules and logic
                AddToProgress("Business rules and logic");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", mStrm);
                }
                //***************

                // templates such as user manuals etc in XHTML for export to .docx format
                AddToProgress("Templates/documents");
                using (System.IO.MemoryStream mStrm = new System.IO.MemoryStream())
                {
                    dsTemplates.WriteXml(mStrm, System.Data.XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", mStrm);
                }
                //***************

                // save the result
                AddToProgress("Saving result");
                // The whole container goes to disk in one write; an exception before this point
                // means this method has not written the target file.
                dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
                // Store is cleared again after the write, so the packed documents are not kept in
                // dsConfig between saves.
                dsConfig.Store.Clear();

                AddToProgress("Complete");

                return true;
            }
            catch (System.Exception err)
            {
                CustomItems.ErrorHandling.ErrorReporter("SaveDesignData", err, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Rebuilds torbar data from the configured data folder. It returns false if the switch to
        /// English (UK) fails or any import throws.
        /// </summary>
        private bool LoadTorbarDesignDataFromDatafiles()
        {
            try
            {
                // The trailing backslash lets later helpers append file names directly, e.g.
                // C:\Data becomes C:\Data\.
                string datapath = GetConfigDataPath(ProductType.Torbar);
                if (!datapath.EndsWith(@"\"))
                    datapath += @"\";
                // Progress is shown before the language check, so the early return on a failed
                // switch relies on the finally block to hide it; that return happens before any
                // data is cleared.
                ResetAndShowProgress();
                AddToProgress("Importing data");
                // ensure language set to uk
                if (!SetTorbarLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK))
                    return false;
                // clear text strings
                dsTxtStrs.Clear();
                // disable constraint checking in the data import otherwise it fails
                dsTorbarData.EnforceConstraints = false;

                //***************

                // import new values
                dsTorbarData.TorbarData.Clear();
                AddToProgress("Design data (Torbar specific data)");
                // datapath is passed by ref to every import, so a change ImportTable makes to it
                // carries into all later calls.
                ImportTable(ref datapath, dsTorbarData.TorbarData, dsTorbarData.TorbarData.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (Isolation valve specific data)");
                dsTorbarData.IsoValveData.Clear();
                // Each design table is cleared before import so the file's rows replace the
                // previous ones rather than adding to them.
                ImportTable(ref datapath, dsTorbarData.IsoValveData, dsTorbarData.IsoValveData.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (Stand-off specific data)");
                dsTorbarData.StandOffData.Clear();
                ImportTable(ref datapath, dsTorbarData.StandOffData, dsTorbarData.StandOffData.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (length and mass data)");
                dsTorbarData.LengthAndMass.Clear();
                ImportTable(ref datapath, dsTorbarData.LengthAndMass, dsTorbarData.LengthAndMass.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new values
                AddToProgress("Design data (MaxDP)");
                dsTorbarData.MaxDP.Clear();
                // MaxDP, KFactors and IDtoLineSize take their column lists from the parameterless
                // overload, without dsTxtStrs; the exporter below uses the same overloads for
                // these three tables.
                ImportTable(ref datapath, dsTorbarData.MaxDP, dsTorbarData.MaxDP.GetColumnsForImportExport());

                //***************

                // import new values
                AddToProgress("Design data (KFactors)");
                dsTorbarData.KFactors.Clear();
                ImportTable(ref datapath, dsTorbarData.KFactors, dsTorbarData.KFactors.GetColumnsForImportExport());

                //***************

                // import new values
                AddToProgress("Design data (ID to nominal bore (SAP)");
                dsTorbarData.IDtoLineSize.Clear();
                ImportTable(ref datapath, dsTorbarData.IDtoLineSize, dsTorbarData.IDtoLineSize.GetColumnsForImportExport());

                //***************

                // enable constraint checking
                try
                {

                    // Turning constraints back on checks all imported design rows at once. A
                    // violation throws here and is reported, shown and listed by
                    // ListErrorsInDataSet, and then the import continues, so the method can still
                    // return true.
                    dsTorbarData.EnforceConstraints = true;
                }
                catch (System.Exception e)
                {
                    CustomItems.ErrorHandling.ErrorReporter("LoadDesignDataFromCSV (Enforce constraints design data)", e, true);
                    MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListErrorsInDataSet(dsTorbarData);
                }

                //***************

                ImportSAPData(ref datapath);
 
                //***************

                // import new values
                AddToProgress("List items (product specific)");
                // Clearing the whole dsListsAndSettings empties Settings too, so the Settings
                // import below needs no Clear of its own.
                dsListsAndSettings.Clear();
                ImportTable(ref datapath, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));

                //***************

                AddToProgress("Settings (product specific)");
                ImportTable(ref datapath, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new items
                AddToProgress("Quick help");
                // dsHelp.Clear empties every table in the help data set before HelpItem is
                // refilled.
                dsHelp.Clear();
                ImportTable(ref datapath, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

                //***************

                // import new items
                AddToProgress("Business rules & logic");
                dsBusinessRulesAndLogic.Clear();
                ImportTable(ref datapath, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref datapath, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
                // NormaliseBusinessLogic runs only after both the rules and the logic tables are
                // in, and AcceptChanges then commits their rows.
                dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
                dsBusinessRulesAndLogic.AcceptChanges();

                //***************
                AddToProgress("HTML result templates");
                ImportHTMLDocuments(ref datapath, dsTemplates.Templates);

                //***************
                // add default text strings
                AddToProgress("Creating UK text strings");
                // The UK strings are rebuilt after all text-bearing tables are imported, because
                // dsTxtStrs was cleared at the start.
                CreateTorbarUKTextStrings();

                //***************
                AddToProgress("Images (Logos etc.)");
                // Images are imported after the UK strings are rebuilt; this call receives
                // datapath by value, the folder name "Images" and dsTxtStrs.
                ImportGeneralImages(datapath, "Images", dsTxtStrs);

                //***************

                AddToProgress("Complete");
                return true;
            }
            catch (System.Exception err)
            {
                CustomItems.ErrorHandling.ErrorReporter("LoadTorbarConfigDataFromCSV", err, true);
                // Here the message box appends the exception's own message to the standard load
                // error text.
                System.Windows.Forms.MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData + System.Environment.NewLine + err.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // language to English (UK) always first language
                SetTorbarLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK);
                // The finally block runs on every exit path: it switches captions to English (UK)
                // from the rebuilt dsTxtStrs, ignores that result, and hides progress.
                HideProgress();
            }
        }

        /// <summary>
        /// Create text strings from current text items
        /// </summary>
        /// <returns>
        /// True if success
        /// </returns>
        private bool CreateTorbarUKTextStrings()
        {
            // Six tables contribute UK strings here; the torbar design tables in dsTorbarData are
            // not among them.
            dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
            dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
            dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);
            // Blank entries are removed only after all six tables have contributed, then
            // AcceptChanges commits the set. The method always returns true and lets exceptions
            // reach the caller's catch.
            dsTxtStrs.RemoveBlanks();
            dsTxtStrs.AcceptChanges();
            return true;
        }

        /// <summary>
        /// Writes torbar data to a folder the user picks. It returns false if the dialog is
        /// cancelled or any export throws, and shows no message box in either case.
        /// </summary>
        private bool SaveTorbarDesignDataToFiles()
        {
            try
            {
                // The dialog starts at the configured torbar data folder, so exporting back in
                // place needs only OK.
                System.IO.DirectoryInfo downloadpath = new System.IO.DirectoryInfo(GetConfigDataPath(ProductType.Torbar));
                FolderBrowserDialog frm = new FolderBrowserDialog
                {
                    RootFolder = System.Environment.SpecialFolder.MyComputer,
                    SelectedPath = downloadpath.FullName,
                    Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation
                };
                // Cancel returns before progress is shown, and the finally block still calls
                // HideProgress.
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return false;
                string datapath = frm.SelectedPath;
                if (!datapath.EndsWith(@"\"))
                    datapath += @"\";
                ResetAndShowProgress();
                AddToProgress("Exporting data");

                // KFactors
                AddToProgress("Design data (KFactors)");
                // Export order differs from import order, but each table still gets its own file,
                // named as folder plus table name plus .csv, e.g. C:\Data\ and a table named T
                // give C:\Data\T.csv.
                ExportTable(dsTorbarData.KFactors, datapath + dsTorbarData.KFactors.TableName + ".csv", dsTorbarData.KFactors.GetColumnsForImportExport());

                // MaxDP
                AddToProgress("Design data (MaxDP)");
                ExportTable(dsTorbarData.MaxDP, datapath + dsTorbarData.MaxDP.TableName + ".csv", dsTorbarData.MaxDP.GetColumnsForImportExport());

                // length and mass data
                AddToProgress("Design data (length and mass data)");
                ExportTable(dsTorbarData.LengthAndMass, datapath + dsTorbarData.LengthAndMass.TableName + ".csv", dsTorbarData.LengthAndMass.GetColumnsForImportExport(dsTxtStrs));

                // stand off data
                AddToProgress("Design data (Stand-off data)");
                ExportTable(dsTorbarData.StandOffData, datapath + dsTorbarData.StandOffData.TableName + ".csv", dsTorbarData.StandOffData.GetColumnsForImportExport(dsTxtStrs));

                // isolation valve data
                AddToProgress("Design data (Isolation valve data)");
                ExportTable(dsTorbarData.IsoValveData, datapath + dsTorbarData.IsoValveData.TableName + ".csv", dsTorbarData.IsoValveData.GetColumnsForImportExport(dsTxtStrs));

                // torbar data
                AddToProgress("Design data (Torbar data)");
                ExportTable(dsTorbarData.TorbarData, datapath + dsTorbarData.TorbarData.TableName + ".csv", dsTorbarData.TorbarData.GetColumnsForImportExport(dsTxtStrs));

                // ID to line size
                AddToProgress("Design data (ID to nominal bore (SAP))");
                // IDtoLineSize uses the parameterless column overload, as on import, so the
                // columns written match those read back.
                ExportTable(dsTorbarData.IDtoLineSize, datapath + dsTorbarData.IDtoLineSize.TableName + ".csv", dsTorbarData.IDtoLineSize.GetColumnsForImportExport());


                // SAP data
                ExportSAPData(datapath);

                AddToProgress("List items (product specific)");
                // List items and settings go to separate files even though the loader clears them
                // together.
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
                // Images are exported last with the folder name "Images" and dsTxtStrs.
                ExportGeneralImages(datapath, "Images", dsTxtStrs);

                AddToProgress("Complete");

                return true;
            }
            catch (System.Exception err)
            {
                // Errors are only reported; files already written to the folder before the failure
                // remain there.
                CustomItems.ErrorHandling.ErrorReporter("SaveDesignDataToCSV", err, true);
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
