/*
 * Moves product design data for two product types, nozzle and purge meter, between the form's
 * in-memory data sets and two storage forms: a single XML configuration file, and a folder of
 * per-table CSV files with HTML templates and images. A file load reads the whole file into
 * dsConfig, then pulls each named section out as a stream into its own data set. A file save does
 * the reverse: it writes each data set as an XML section into an emptied dsConfig and then writes
 * dsConfig to disk, so the section names used on save must match those read on load. The CSV
 * import rebuilds the tables, generates UK English text strings from them and re-applies that
 * language, and the language routines copy text from dsTxtStrs into the tables. Progress is shown
 * through ResetAndShowProgress and AddToProgress and hidden by HideProgress in finally blocks.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace Application_Configurator
{
  public partial class frmMain : Form
  {
    #region Product specific handling
    
    // Load file
    private bool LoadNozzleDesignData(string fname)
    {
      // Outer try: any exception not caught by a section's own handler, including one from reading
      // the file or from GetDocument, is reported and makes the method return false; the finally
      // hides progress in either case.
      try
      {
        ResetAndShowProgress();
        AddToProgress(string.Format("Loading {0}", fname));

        // Clearing first means rows from an earlier load cannot mix in; with IgnoreSchema the
        // file's inline schema is skipped and only data that fits dsConfig's existing tables and
        // columns is loaded.
        dsConfig.Clear();
        dsConfig.ReadXml(fname, System.Data.XmlReadMode.IgnoreSchema);
        // AcceptChanges marks the freshly read rows as unchanged, so the load itself does not show
        // up as pending edits.
        dsConfig.AcceptChanges();

        AddToProgress("Text strings");
        // GetDocument sits outside the inner try, so a failure to fetch a section aborts the whole
        // load, while a failure to parse it only adds a progress line and carries on with the next
        // section.
        using (MemoryStream ms = dsConfig.GetDocument("Strings"))
        {
          dsTxtStrs.Clear();
          try { dsTxtStrs.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read text strings"); }
          // AcceptChanges runs even after a failed read, leaving the set in an unchanged state
          // with whatever rows it holds.
          dsTxtStrs.AcceptChanges();
        }

        AddToProgress("SAP data");
        using (MemoryStream ms = dsConfig.GetDocument("SAPData"))
        {
          dsSAP.Clear();
          try { dsSAP.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read SAP data"); }
          dsSAP.AcceptChanges();
        }

        AddToProgress("Design data");
        using (MemoryStream ms = dsConfig.GetDocument("DesignData"))
        {
          // The DesignData section goes into dsNozzleData here; the purge meter loader sends the
          // same key to dsPurgeMeterData, so which set is filled depends only on which loader is
          // called.
          dsNozzleData.Clear();
          try { dsNozzleData.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read design data"); }
          dsNozzleData.AcceptChanges();
        }

        AddToProgress("Lists and settings (product specific)");
        using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings"))
        {
          dsListsAndSettings.Clear();
          try { dsListsAndSettings.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read lists and settings"); }
          dsListsAndSettings.AcceptChanges();
        }

        AddToProgress("Help items");
        using (MemoryStream ms = dsConfig.GetDocument("HelpItems"))
        {
          dsHelp.Clear();
          try { dsHelp.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read help items"); }
          dsHelp.AcceptChanges();
        }

        AddToProgress("Business rules & Logic");
        using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic"))
        {
          dsBusinessRulesAndLogic.Clear();
          try { dsBusinessRulesAndLogic.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read business rules & logic"); }
          dsBusinessRulesAndLogic.AcceptChanges();
        }

        AddToProgress("Templates & Documents");
        using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates"))
        {
          dsTemplates.Clear();
          try { dsTemplates.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read template documents"); }
          dsTemplates.AcceptChanges();
        }

        // Update and report the configuration next
        List<string> infos = (dsConfig.ReadVersionInfo(true));
        // ReadVersionInfo is read as a flat list of name/value pairs: with four items, entries 0
        // and 1 make the first progress line and entries 2 and 3 the second, hence the step of 2.
        for (int indx = 0; indx < infos.Count; indx += 2)
        {
          AddToProgress(infos[indx] + ": " + infos[indx + 1]);
        }

        AddToProgress("Complete");
        // Every section has been copied into its own data set by now, so the stored documents in
        // dsConfig.Store are cleared instead of being kept alongside them.
        dsConfig.Store.Clear();
        return true;
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); return false; }
      finally { HideProgress(); }
    }

    // Save file (no names so use GetConfigFile - but with file dialog this time)
    private bool SaveNozzleDesignData(double version, string minappversion, string changenotes)
    {
      try
      {
        // A null or empty name means no file was chosen; returning inside the try still runs the
        // finally, so HideProgress is called even though the progress display was never reset and
        // shown.
        string fname = GetConfigFile("NozzleData", false);
        if (string.IsNullOrEmpty(fname)) { return false; }

        ResetAndShowProgress();
        AddToProgress(string.Format("Saving {0}", fname));

        // Clear and setup the datastore - clearing means will purge out unknown future arrivals/features
        dsConfig.Store.Clear();
        // The version number, minimum application version and change notes are recorded only after
        // the old store contents are purged.
        dsConfig.SetVersion(version, minappversion, changenotes);

        AddToProgress("Text strings");
        using (MemoryStream ms = new MemoryStream())
        {
          // WriteSchema embeds each data set's schema with its data; the loaders read with
          // IgnoreSchema, so on load the current in-memory schema decides which columns are kept.
          dsTxtStrs.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
          // This key must match the one LoadNozzleDesignData passes to GetDocument; sections are
          // written here in a different order from the load, which works because the load asks for
          // each section by its name.
          dsConfig.SetDocument("Strings", ms);
        }

        AddToProgress("Design data");
        using (MemoryStream ms = new MemoryStream())
        {
          dsNozzleData.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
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
        // The file is written only at this point, so an exception in any earlier section stops
        // before anything reaches disk and the method returns false.
        dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
        // The store is emptied again after writing so the serialized sections are not held in
        // memory.
        dsConfig.Store.Clear();

        AddToProgress("Complete");
        return true;
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("SaveDesignData", ex, true); return false; }
      finally { HideProgress(); }
    }

    // Load Nozzle design data from CSV data files (SharePoint)
    private bool LoadNozzleDesignDataFromDatafiles()
    {
      try
      {
        // Ensures a trailing backslash so anything appended to the path lands inside the folder:
        // C:\Data becomes C:\Data\ while C:\Data\ is left as it is.
        string DataPath = GetConfigDataPath(ProductType.Nozzle); if (!DataPath.EndsWith("\\")) { DataPath += "\\"; }

        ResetAndShowProgress();
        AddToProgress("Importing data");

        // Set English as default and WITHOUT having any of the delegated class handlings in action until required
        if (!SetNozzleLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK)) { return false; }
        // If the first language switch failed, the method has already returned false without the
        // error message box, and the finally tries the switch again. The strings are cleared
        // before any import, so dsTxtStrs starts empty and is refilled only by
        // CreateNozzleUKTextStrings near the end.
        dsTxtStrs.Clear();

        // DataPath is passed by ref here and to ImportTable and ImportHTMLDocuments, so any change
        // one of them makes to it is seen by every later step, including ImportGeneralImages,
        // which takes it by value.
        ImportSAPData(ref DataPath);
        AddToProgress("Design data (GA Drawings)");
        // Only the GA document and drawing tables of dsTemplates are emptied, and nothing in this
        // method refills them.
        dsTemplates.GADocuments.Clear(); dsTemplates.GADrawings.Clear();

        // List and product settings
        AddToProgress("List items (product specific)");
        // The whole lists-and-settings set is cleared once, before ListItems, so the Settings
        // import that follows adds to the same emptied set; GetColumnsForImportExport receives
        // dsTxtStrs while it is still empty.
        dsListsAndSettings.Clear(); ImportTable(ref DataPath, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
        AddToProgress("Settings (product specific)");
        ImportTable(ref DataPath, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

        // Quick help
        AddToProgress("Quick help");
        dsHelp.Clear(); ImportTable(ref DataPath, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

        // Business rules and logic
        AddToProgress("Business rules & Logic");
        // Both business tables are imported before NormaliseBusinessLogic runs, and AcceptChanges
        // comes last so the imported and normalised rows all count as unchanged.
        dsBusinessRulesAndLogic.Clear();
        ImportTable(ref DataPath, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
        ImportTable(ref DataPath, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
        dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
        dsBusinessRulesAndLogic.AcceptChanges();

        // Results templates
        AddToProgress("HTML result templates"); ImportHTMLDocuments(ref DataPath, dsTemplates.Templates);

        // Finally the UK strings once everything else is in place
        AddToProgress("Creating UK text strings"); CreateNozzleUKTextStrings();

        // And the images
        AddToProgress("Images (Logos etc.)");
        // Images are imported after the UK strings have been built, and here DataPath is passed by
        // value.
        ImportGeneralImages(DataPath, "Images", dsTxtStrs);

        // And complete
        AddToProgress("Complete");
        // Returning true still runs the finally, which reapplies UK English so the tables take
        // their text from the rebuilt dsTxtStrs.
        return true;
      }
      catch (Exception ex)
      {
        // On any failure the error is reported and a message box is shown; the finally still
        // resets the language and hides progress, and the result of that language call is ignored.
        CustomItems.ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
        MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      finally { SetNozzleLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK); HideProgress(); }
    }

    // Set UK strings
    private bool CreateNozzleUKTextStrings()
    {
      // Create UK
      dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
      // Each table adds its UK English text to dsTxtStrs in turn; there is no try here, so an
      // exception goes to the caller, which in the CSV import reports it and returns false.
      dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
      dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
      dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
      dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
      dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);
      // RemoveBlanks runs only after every table has contributed, then AcceptChanges commits the
      // result; the single return gives true.
      dsTxtStrs.RemoveBlanks();
      dsTxtStrs.AcceptChanges();

      return true;
    }

    // Save Nozzle design data to CSV data files (SharePoint)
    private bool SaveNozzleDesignDataToFiles()
    {
      // Cancelling the folder dialog returns false, and the finally still hides progress.
      try
      {
        // Select the folder to save the resulting data
        FolderBrowserDialog fd = new FolderBrowserDialog();
        // With MyComputer as the root the tree starts above all drives, and the selection starts
        // at the configured nozzle data folder, made absolute by DirectoryInfo.FullName.
        fd.RootFolder = Environment.SpecialFolder.MyComputer;
        DirectoryInfo di = new DirectoryInfo(GetConfigDataPath(ProductType.Nozzle));
        fd.SelectedPath = di.FullName;
        fd.Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation;
        if (fd.ShowDialog(this) != DialogResult.OK) { return false; }

        // The same trailing backslash rule as on import applies, because every export path is
        // DataPath plus a file or folder name.
        string DataPath = fd.SelectedPath; if (!DataPath.EndsWith("\\")) { DataPath += "\\"; }

        ResetAndShowProgress();
        AddToProgress("Exporting data");
        // ExportSAPData gets DataPath by value, so nothing it does can change the path used by
        // later exports.
        ExportSAPData(DataPath);
        AddToProgress("Design data (GA Drawings");

        // List and product settings
        AddToProgress("List items (product specific)");
        // Each table lands in its own file named after the table, so a TableName of ListItems with
        // DataPath C:\Out\ gives C:\Out\ListItems.csv; the column list comes from the same
        // GetColumnsForImportExport call the importer uses.
        ExportTable(dsListsAndSettings.ListItems, DataPath + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
        AddToProgress("Settings (product specific)");
        ExportTable(dsListsAndSettings.Settings, DataPath + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

        // Quick help
        AddToProgress("Quick help items");
        ExportTable(dsHelp.HelpItem, DataPath + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

        // Business rules and logic
        AddToProgress("Business rules & logic");
        // Rules and logic go to two separate files; the summary normalisation done on import has
        // no counterpart here.
        ExportTable(dsBusinessRulesAndLogic.BusinessRules, DataPath + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
        ExportTable(dsBusinessRulesAndLogic.BusinessLogic, DataPath + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

        // Results templates
        ExportHTMLDocuments(DataPath, dsTemplates.Templates);

        // And the images (NOTE: this still uses the UK text strings for the images.. so may be missing images with alternate designs)
        AddToProgress("General Images (Logos etc.)");
        // An exception from any export is reported and the method returns false; files already
        // written before it stay in the folder.
        ExportGeneralImages(DataPath, "Images", dsTxtStrs);

        // And complete
        AddToProgress("Complete");
        return true;
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("SaveDesignDataToCSV", ex, true); return false; }
      finally { HideProgress(); }
    }

    // Set Nozzle language... Note the current pickup list (such as weld preps), DOES NOT get rebuilt by this... Needed for live/control
    private bool SetNozzleLanguage(CustomItems.UnitsEtc.Languages lang)
    {
      // Each table reads its text for lang from dsTxtStrs; the first failure is reported with the
      // language in the message, skips the remaining updates and returns false.
      try
      {
        // Update languages
        dsSAP.Product.UpdateLanguage(dsTxtStrs, lang);
        dsSAP.SelectionGroup.UpdateLanguage(dsTxtStrs, lang);
        dsSAP.SelectionData.UpdateLanguage(dsTxtStrs, lang);
        // UpdateGroupNameDesc runs only after both SelectionGroup and SelectionData have taken the
        // new language.
        dsSAP.SelectionData.UpdateGroupNameDesc();
        dsListsAndSettings.ListItems.UpdateLanguage(dsTxtStrs, lang);
        dsHelp.HelpItem.UpdateLanguage(dsTxtStrs, lang);
        dsBusinessRulesAndLogic.BusinessRules.UpdateLanguage(dsTxtStrs, lang);

        return true; // Done ok
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter(string.Format("SetLanguage to {0}", lang), ex, true); return false; }
    }
    #endregion

    #region PURGE METER specific
    // Load file
    private bool LoadPurgeMeterDesignData()
    {
      // The no-argument overload asks for a file through GetConfigFile with true, where the save
      // passes false, and returns false without showing progress when no file is chosen.
      string fname = GetConfigFile("PurgeMeterData", true);
      if (string.IsNullOrEmpty(fname)) { return false; }
      return LoadPurgeMeterDesignData(fname);
    }
    /// <summary>
    /// Follows the same steps as LoadNozzleDesignData, except that the DesignData section fills
    /// dsPurgeMeterData; a failing section is logged and skipped, while any other failure returns
    /// false.
    /// </summary>
    private bool LoadPurgeMeterDesignData(string fname)
    {
      try
      {
        ResetAndShowProgress();
        AddToProgress(string.Format("Loading {0}", fname));

        dsConfig.Clear();
        dsConfig.ReadXml(fname, System.Data.XmlReadMode.IgnoreSchema);
        dsConfig.AcceptChanges();

        AddToProgress("Text strings");
        // GetDocument is outside the inner try here too, so a missing or unreadable section stream
        // aborts the whole load instead of being skipped.
        using (MemoryStream ms = dsConfig.GetDocument("Strings"))
        {
          dsTxtStrs.Clear();
          try { dsTxtStrs.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read text strings"); }
          dsTxtStrs.AcceptChanges();
        }

        AddToProgress("SAP data");
        using (MemoryStream ms = dsConfig.GetDocument("SAPData"))
        {
          dsSAP.Clear();
          try { dsSAP.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read SAP data"); }
          dsSAP.AcceptChanges();
        }

        AddToProgress("Design data");
        // Reads the same DesignData key that the nozzle loader sends to dsNozzleData, so a nozzle
        // file opened here would fill the purge meter set.
        using (MemoryStream ms = dsConfig.GetDocument("DesignData"))
        {
          dsPurgeMeterData.Clear();
          try { dsPurgeMeterData.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read design data"); }
          dsPurgeMeterData.AcceptChanges();
        }

        AddToProgress("Lists and settings (product specific)");
        using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings"))
        {
          dsListsAndSettings.Clear();
          try { dsListsAndSettings.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read lists and settings"); }
          dsListsAndSettings.AcceptChanges();
        }

        AddToProgress("Help items");
        using (MemoryStream ms = dsConfig.GetDocument("HelpItems"))
        {
          dsHelp.Clear();
          try { dsHelp.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read help items"); }
          dsHelp.AcceptChanges();
        }

        AddToProgress("Business rules & Logic");
        using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic"))
        {
          dsBusinessRulesAndLogic.Clear();
          try { dsBusinessRulesAndLogic.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read business rules & logic"); }
          dsBusinessRulesAndLogic.AcceptChanges();
        }

        AddToProgress("Templates & Documents");
        using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates"))
        {
          dsTemplates.Clear();
          try { dsTemplates.ReadXml(ms, System.Data.XmlReadMode.IgnoreSchema); }
          catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); AddToProgress("- - - Failed to read template documents"); }
          dsTemplates.AcceptChanges();
        }

        // Update and report the configuration next
        List<string> infos = (dsConfig.ReadVersionInfo(true));
        // Version info is consumed as name/value pairs, two entries per progress line, as in the
        // nozzle loader.
        for (int indx = 0; indx < infos.Count; indx += 2)
        {
          AddToProgress(infos[indx] + ": " + infos[indx + 1]);
        }

        AddToProgress("Complete");
        // All sections are now in their own data sets, so the store's documents are dropped.
        dsConfig.Store.Clear();
        return true;
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true); return false; }
      finally { HideProgress(); }
    }

    // Save file (no names so use GetConfigFile - but with file dialog this time)
    private bool SavePurgeMeterDesignData(double version, string minappversion, string changenotes)
    {
      try
      {
        // GetConfigFile with false selects the save target; a null or empty name returns false,
        // and HideProgress still runs in the finally.
        string fname = GetConfigFile("PurgeMeterData", false);
        if (string.IsNullOrEmpty(fname)) { return false; }

        ResetAndShowProgress();
        AddToProgress(string.Format("Saving {0}", fname));

        // Clear and setup the datastore - clearing means will purge out unknown future arrivals/features
        dsConfig.Store.Clear();
        // The version details go into the store only after it has been emptied, so no section from
        // an earlier load or save survives into this file.
        dsConfig.SetVersion(version, minappversion, changenotes);

        AddToProgress("Text strings");
        using (MemoryStream ms = new MemoryStream())
        {
          dsTxtStrs.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
          dsConfig.SetDocument("Strings", ms);
        }

        AddToProgress("Design data");
        using (MemoryStream ms = new MemoryStream())
        {
          // dsPurgeMeterData is stored under DesignData, the key LoadPurgeMeterDesignData reads
          // back into it.
          dsPurgeMeterData.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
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
        // The file is written only after every section has been stored, so any earlier failure
        // leaves the target untouched and returns false.
        dsConfig.WriteXml(fname, System.Data.XmlWriteMode.WriteSchema);
        dsConfig.Store.Clear();

        AddToProgress("Complete");
        return true;
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("SaveDesignData", ex, true); return false; }
      finally { HideProgress(); }
    }

    // Load PurgeMeter design data from CSV data files (SharePoint)
    private bool LoadPurgeMeterDesignDataFromDatafiles()
    {
      try
      {
        // Uses the purge meter data folder, with the same trailing backslash rule as the nozzle
        // import.
        string DataPath = GetConfigDataPath(ProductType.PurgeMeter); if (!DataPath.EndsWith("\\")) { DataPath += "\\"; }

        ResetAndShowProgress();
        AddToProgress("Importing data");

        // Set English as default and WITHOUT having any of the delegated class handlings in action until required
        if (!SetPurgeMeterLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK)) { return false; }
        // As in the nozzle import, a failed first language switch has already returned false, and
        // dsTxtStrs starts empty until CreatePurgeMeterUKTextStrings refills it.
        dsTxtStrs.Clear();

        // DataPath is passed by ref to the SAP, table and HTML imports, so a change made by one of
        // them carries into the later steps.
        ImportSAPData(ref DataPath);
        AddToProgress("Design data (GA Drawings)");
        dsTemplates.GADocuments.Clear(); dsTemplates.GADrawings.Clear();

        // List and product settings
        AddToProgress("List items (product specific)");
        dsListsAndSettings.Clear(); ImportTable(ref DataPath, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
        AddToProgress("Settings (product specific)");
        ImportTable(ref DataPath, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

        // Quick help
        AddToProgress("Quick help");
        dsHelp.Clear(); ImportTable(ref DataPath, dsHelp.HelpItem, dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

        // Business rules and logic
        AddToProgress("Business rules & Logic");
        dsBusinessRulesAndLogic.Clear();
        ImportTable(ref DataPath, dsBusinessRulesAndLogic.BusinessRules, dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
        ImportTable(ref DataPath, dsBusinessRulesAndLogic.BusinessLogic, dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));
        // Normalisation runs only after both business tables are filled, and AcceptChanges follows
        // it.
        dsBusinessRulesAndLogic.BusinessLogicSummary.NormaliseBusinessLogic();
        dsBusinessRulesAndLogic.AcceptChanges();

        // Results templates
        AddToProgress("HTML result templates"); ImportHTMLDocuments(ref DataPath, dsTemplates.Templates);

        // Finally the UK strings once everything else is in place
        AddToProgress("Creating UK text strings"); CreatePurgeMeterUKTextStrings();

        // And the images
        AddToProgress("Images (Logos etc.)");
        // Images come after the UK strings and receive DataPath by value.
        ImportGeneralImages(DataPath, "Images", dsTxtStrs);

        // And complete
        AddToProgress("Complete");
        return true;
      }
      catch (Exception ex)
      {
        // Reports the failure and shows the load error message; the finally then reapplies UK
        // English and hides progress whether the import succeeded or not.
        CustomItems.ErrorHandling.ErrorReporter("LoadDesignDataFromCSV", ex, true);
        MessageBox.Show(Application_Configurator.Properties.Resources.ErrorLoadData, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      finally { SetPurgeMeterLanguage(CustomItems.UnitsEtc.Languages._ENGLISH_UK); HideProgress(); }
    }

    // Set PurgeMeter UK strings
    private bool CreatePurgeMeterUKTextStrings()
    {
      // Create UK
      dsSAP.Product.CreateUKTextStrings(dsTxtStrs);
      // Uses the same tables as the nozzle version; dsPurgeMeterData contributes no strings here,
      // and an exception reaches the caller because there is no try.
      dsSAP.SelectionGroup.CreateUKTextStrings(dsTxtStrs);
      dsSAP.SelectionData.CreateUKTextStrings(dsTxtStrs);
      dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
      dsHelp.HelpItem.CreateUKTextStrings(dsTxtStrs);
      dsBusinessRulesAndLogic.BusinessRules.CreateUKTextStrings(dsTxtStrs);
      // Blank strings are removed only after every table has added its text, then the result is
      // committed.
      dsTxtStrs.RemoveBlanks();
      dsTxtStrs.AcceptChanges();

      return true;
    }

    // Save PurgeMeter design data to CSV data files (SharePoint)
    private bool SavePurgeMeterDesignDataToFiles()
    {
      try
      {
        // Select the folder to save the resulting data
        FolderBrowserDialog fd = new FolderBrowserDialog();
        // The dialog starts at the configured purge meter data folder, made absolute by
        // DirectoryInfo.FullName, under a root that covers all drives.
        fd.RootFolder = Environment.SpecialFolder.MyComputer;
        DirectoryInfo di = new DirectoryInfo(GetConfigDataPath(ProductType.PurgeMeter));
        fd.SelectedPath = di.FullName;
        fd.Description = Application_Configurator.Properties.Resources.QuerySaveDataLocation;
        if (fd.ShowDialog(this) != DialogResult.OK) { return false; }

        // The trailing backslash is ensured because each export path below is built as DataPath
        // plus a name.
        string DataPath = fd.SelectedPath; if (!DataPath.EndsWith("\\")) { DataPath += "\\"; }

        ResetAndShowProgress();
        AddToProgress("Exporting data");
        ExportSAPData(DataPath);
        AddToProgress("Design data (GA Drawings");

        // List and product settings
        AddToProgress("List items (product specific)");
        // Each table is written to DataPath + TableName + ".csv", using the same column list the
        // importer asks for.
        ExportTable(dsListsAndSettings.ListItems, DataPath + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
        AddToProgress("Settings (product specific)");
        ExportTable(dsListsAndSettings.Settings, DataPath + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

        // Quick help
        AddToProgress("Quick help items");
        ExportTable(dsHelp.HelpItem, DataPath + dsHelp.HelpItem.TableName + ".csv", dsHelp.HelpItem.GetColumnsForImportExport(dsTxtStrs));

        // Business rules and logic
        AddToProgress("Business rules & logic");
        ExportTable(dsBusinessRulesAndLogic.BusinessRules, DataPath + dsBusinessRulesAndLogic.BusinessRules.TableName + ".csv", dsBusinessRulesAndLogic.BusinessRules.GetColumnsForImportExport(dsTxtStrs));
        ExportTable(dsBusinessRulesAndLogic.BusinessLogic, DataPath + dsBusinessRulesAndLogic.BusinessLogic.TableName + ".csv", dsBusinessRulesAndLogic.BusinessLogic.GetColumnsForImportExport(dsTxtStrs));

        // Results templates
        ExportHTMLDocuments(DataPath, dsTemplates.Templates);

        // And the images (NOTE: this still uses the UK text strings for the images.. so may be missing images with alternate designs)
        AddToProgress("General Images (Logos etc.)");
        // Any exception from the exports is reported and gives false, and files written before it
        // stay in the folder.
        ExportGeneralImages(DataPath, "Images", dsTxtStrs);

        // And complete
        AddToProgress("Complete");
        return true;
      }
      catch (Exception ex) { CustomItems.ErrorHandling.ErrorReporter("SaveDesignDataToCSV", ex, true); return false; }
      finally { HideProgress(); }
    }
    #endregion
  }



}
