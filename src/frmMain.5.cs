/*
 * Moves the SolveDP configuration between three forms: the typed DataSets held by the form, a
 * folder of CSV files and image subfolders, and a single XML configuration file.
 * LoadSolveDPConfigFromDatafiles clears each DataSet and refills it from CSV through ImportTable,
 * Import2DLookupData and ImportWaterSteamData, then rebuilds the UK text strings and reapplies the
 * language. SaveSolveDPConfigToFiles writes the same tables back out through ExportTable and
 * Export2DLookupData. SaveSolveDPDesignData serialises every DataSet with its schema into dsConfig
 * under a fixed key and writes that one file. All of them share dsTxtStrs, which the column maps
 * and language updates read, and the three top-level methods each call HideProgress in a finally
 * block.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CustomItems;
using MessageBox = System.Windows.Forms.MessageBox;
using CustomItems.UnitsEtc;
using DevComponents.DotNetBar;
using UtilityForms;
using Application_Configurator.Properties;

namespace Application_Configurator
{
    //SolveDP Product Configurator
    partial class frmMain
    {
        /// <summary>
        /// Saves the SolveDP configuration changes to the configuration file.
        /// </summary>
        /// <param name="version">Version number.</param>
        private bool SaveSolveDPDesignData(double version, string minappversion, string changenotes)
        {
            // Builds the saved file in stages: each DataSet is written as XML into a memory stream
            // and handed to dsConfig under a fixed key, then dsConfig goes to disk in one call.
            // The keys ("Strings", "Pressure" and so on) are the names the documents carry inside
            // the file, so renaming one changes the layout of every file saved afterwards. Returns
            // false if no path is obtained or any step throws, and true only after the final
            // write.
            try
            {
                ////get save path
                string spath = GetConfigFile("SolveDPData", false);
                // An empty or null path ends the save with false before the progress display is
                // shown; the finally block still runs HideProgress.
                if (string.IsNullOrEmpty(spath))
                    return false;

                ResetAndShowProgress();
                AddToProgress(string.Format("Saving {0}", spath));

                //clear out old contents
                dsConfig.Store.Clear();
                //add version details
                dsConfig.SetVersion(version, minappversion, changenotes);

                //text strings
                AddToProgress("Text strings");
                // WriteSchema puts each table's schema in the stream alongside its rows, so a
                // stored document carries its own structure. Each stream is disposed as soon as
                // SetDocument returns, and every block below repeats this write-then-store pattern
                // for one DataSet.
                using (MemoryStream ms = new MemoryStream())
                {
                    dsTxtStrs.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                //Units - Pressure
                AddToProgress("Units (pressure)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uPressure.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Pressure", ms);
                }
                //Units - Differential Pressure
                AddToProgress("Units (DP)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uDiffPress.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DiffPress", ms);
                }
                //Units - Temperature
                AddToProgress("Units (temperature)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uTemperature.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Temperature", ms);
                }
                //Units - Density
                AddToProgress("Units (density)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uDensity.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Density", ms);
                }
                //Units - Flow
                AddToProgress("Units (flow)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uFlow.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Flow", ms);
                }
                //Units - Length
                AddToProgress("Units (length)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uLength.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Length", ms);
                }
                //Units - Velocity
                AddToProgress("Units (velocity)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uVelocity.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Velocity", ms);
                }
                //Units - Viscosity
                AddToProgress("Units (viscosity)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uViscosity.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Viscosity", ms);
                }
                //Units - Particulates
                AddToProgress("Units (particulates)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uParticulate.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Particulates", ms);
                }
                //Units - Mass
                AddToProgress("Units (mass)");
                using (MemoryStream ms = new MemoryStream())
                {
                    uMass.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Mass", ms);
                }

                ////Steam table
                //lookups - Saturated Steam
                AddToProgress("Saturated Steam table");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsSatSteam.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SaturatedSteam", ms);
                }
                //lookups - Steam
                AddToProgress("Steam table");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsWaterSteam.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("WaterSteam", ms);
                }
                //lookups - WaterVapour
                AddToProgress("Water vapour table");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsWaterVapour.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("WaterVapour", ms);
                }
                //Pipe sizes
                AddToProgress("Pipe Sizes");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsPipeSizes.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("PipeSizes", ms);
                }
                //Flange sizes
                AddToProgress("Flange Sizes");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsFlangeSizes.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("FlangeSizes", ms);
                }

                //lookups - Fluids
                AddToProgress("Supported fluids");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsFluids.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SupportedFluids", ms);
                }
                //lookups - materials
                AddToProgress("Materials");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsMaterials.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Materials", ms);
                }

                //Application General
                AddToProgress("Lists and settings (application general)");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                //DP flow product and model selection details
                AddToProgress("DP Flow Product selection data");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsDPFlowProducts.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DPFlowProductSelection", ms);
                }

                //Templates/documents
                AddToProgress("Templates/documents");
                using (MemoryStream ms = new MemoryStream())
                {
                    // dsTemplates has no CSV counterpart and LoadSolveDPConfigFromDatafiles leaves
                    // it untouched, so whatever templates are in memory at the time are what get
                    // saved.
                    dsTemplates.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }


                ////Save to file
                AddToProgress("Saving result");
                // The version details and every stored document go to spath as one XML file with
                // schema. If this write throws, the Store clear that follows is skipped and the
                // documents stay in Store until the next save clears it at its start.
                dsConfig.WriteXml(spath, XmlWriteMode.WriteSchema);
                // Emptying Store after the write means the serialised copies of every DataSet are
                // not kept in memory alongside the live DataSets.
                dsConfig.Store.Clear();

                AddToProgress("Complete");
            }
            catch (Exception ex)
            {
                // The error is reported and then also written to the progress log; HideProgress in
                // the finally block runs straight after.
                ErrorHandling.ErrorReporter("SaveSolveDPConfiguration", ex, true);
                AddToProgress("Error! " + ex.Message);
                return false;
            }
            finally
            {
                HideProgress();
            }

            // Reached only when the whole try block completes; the empty-path return and the catch
            // both return false first.
            return true;
        }

        /// <summary>
        /// Loads SolveDP configuration from CSV data files in the application's data directory.
        /// </summary>
        private bool LoadSolveDPConfigFromDatafiles()
        {
            // Starts true and is set false only by the catch; the early return after a language
            // failure returns false directly. Errors inside the import helpers are caught there
            // and turned into a false result, so a missing, cancelled or unreadable CSV does not
            // stop this method, and the load carries on with that table left as its Clear call
            // left it.
            bool success = true;

            try
            {
                // For example <current directory>\<ProbeConfigDataDir>\SolveDP, with no trailing
                // separator.
                string dir = GetConfigDataPath(ProductType.SolveDP);
                // The trailing separator keeps dir in the same form the import helpers give it
                // when the user browses to another folder.
                if (!dir.EndsWith("\\"))
                {
                    dir += "\\";
                }

                ResetAndShowProgress();
                // Language is applied to the tables still in memory before any of them is cleared;
                // if that fails the method returns false at once, and the finally block still
                // reapplies UK English and hides progress.
                AddToProgress("Importing data");

                ////go through Tables
                //language
                if (!SetSolveDPLanguage(Languages._ENGLISH_UK))
                    return false;
                // Because of this clear, every GetColumnsForImportExport(dsTxtStrs) call below is
                // given an empty string set.
                dsTxtStrs.Clear(); //this will be repopulated AFTER import (that way we can reference it to look up the "StringKey_**" NameValueCollection string)
                //--Units--
                //pressure
                AddToProgress("Units (pressure)");
                // Each units DataSet is cleared before its import so rows from an earlier load are
                // not merged with the CSV rows.
                uPressure.Clear();
                // ImportTable looks for <dir>\<TableName>.csv, e.g. Pressure.csv for a table named
                // Pressure. dir is passed by ref, so if the user has to browse for this file in
                // another folder, every later import in this method looks in that folder instead.
                ImportTable(ref dir, uPressure.Pressure, uPressure.GetColumnsForImportExport(dsTxtStrs));
                //DP
                AddToProgress("Units (DP)");
                uDiffPress.Clear();
                ImportTable(ref dir, uDiffPress.DP, uDiffPress.GetColumnsForImportExport(dsTxtStrs));
                //temperature
                AddToProgress("Units (temperature)");
                uTemperature.Clear();
                ImportTable(ref dir, uTemperature.Temperature, uTemperature.GetColumnsForImportExport(dsTxtStrs));
                //density
                AddToProgress("Units (density)");
                uDensity.Clear();
                ImportTable(ref dir, uDensity.Density, uDensity.GetColumnsForImportExport(dsTxtStrs));
                //flow
                AddToProgress("Units (flow)");
                uFlow.Clear();
                ImportTable(ref dir, uFlow.Flow, uFlow.GetColumnsForImportExport(dsTxtStrs));
                //length
                AddToProgress("Units (length)");
                uLength.Clear();
                ImportTable(ref dir, uLength.Length, uLength.GetColumnsForImportExport(dsTxtStrs));
                //velocity
                AddToProgress("Units (velocity)");
                uVelocity.Clear();
                ImportTable(ref dir, uVelocity.Velocity, uVelocity.GetColumnsForImportExport(dsTxtStrs));
                //viscocity
                AddToProgress("Units (viscosity)");
                uViscosity.Clear();
                ImportTable(ref dir, uViscosity.Viscosity, uViscosity.GetColumnsForImportExport(dsTxtStrs));
                //particulates
                AddToProgress("Units (particulates)");
                uParticulate.Clear();
                ImportTable(ref dir, uParticulate.Particulates, uParticulate.GetColumnsForImportExport(dsTxtStrs));
                //mass
                AddToProgress("Units (mass)");
                uMass.Clear();
                ImportTable(ref dir, uMass.Mass, uMass.GetColumnsForImportExport(dsTxtStrs));

                ////lookups
                //Steam table
                AddToProgress("Saturated steam");
                dsSatSteam.Clear();
                ImportTable(ref dir, dsSatSteam.SatSteam, dsSatSteam.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Steam table");
                dsWaterSteam.Clear();
                // Water/steam data has its own reader and a fixed file name, WaterSteam.csv,
                // rather than the table name.
                ImportWaterSteamData(ref dir);

                ////Water vapour table
                AddToProgress("Water vapour table");
                dsWaterVapour.Clear();
                ImportTable(ref dir, dsWaterVapour.WatVapour, dsWaterVapour.GetColumnsForImportExport(dsTxtStrs));
                //Pipe Sizes
                AddToProgress("Pipe sizes");
                // Pipe and flange sizes are read as 2D lookups through Import2DLookupData, which
                // looks for <TableName>.csv; these two DataSets are not cleared here before the
                // read.
                Import2DLookupData(ref dir, dsPipeSizes._PipeSizes);
                //Flange Sizes
                AddToProgress("Flange sizes");
                Import2DLookupData(ref dir, dsFlangeSizes.FlangePSizes);
                //Supported fluids
                AddToProgress("Supported fluids");
                dsFluids.Clear();
                // FluidCategory is read before FluidLibrary, and FluidLibrary must be loaded
                // before the loop below because its rows give the per-fluid file names.
                ImportTable(ref dir, dsFluids.FluidCategory, dsFluids.FluidCategory.GetColumnsForImportExport(dsTxtStrs));
                ImportTable(ref dir, dsFluids.FluidLibrary, dsFluids.FluidLibrary.GetColumnsForImportExport(dsTxtStrs));
                // dir2 is fixed from the current dir at this point; the per-fluid files and the
                // saturation data are looked for in its Fluid Library subfolder.
                string dir2 = System.IO.Path.Combine(dir, "Fluid Library");
                foreach (SupportedFluids.FluidLibraryRow sfl in dsFluids.FluidLibrary)//load gases only (we dont have liquids yet)
                {
                    // Deleted rows are skipped because reading IsGas on a deleted typed row
                    // throws. Each gas row's Fluid value is the file title, so a row whose Fluid
                    // is F reads <dir2>\F.csv into the shared Lookup table, and all gases
                    // accumulate there. bTryToLocateIfNotFound is false, so a missing file is
                    // passed over and returns true without a dialog.
                    if (sfl.RowState != DataRowState.Deleted && sfl.IsGas)
                        ImportTable(ref dir2, sfl.Fluid, dsFluids.Lookup, dsFluids.Lookup.GetColumnsForImportExport(), false);
                }
                // Saturation data is read once for all fluids and, unlike the per-fluid files,
                // prompts for the file if it is missing.
                ImportTable(ref dir2, dsFluids.SaturationData, dsFluids.SaturationData.GetColumnsForImportExport());
                //load the fluid lookup data into the formatted DataSet
                dsFluids.ProcessLookupData();
                // Lookup and SaturationData only stage the raw CSV rows for ProcessLookupData;
                // they are emptied once the formatted data exists, so no raw fluid property rows
                // remain in memory afterwards.
                dsFluids.Lookup.Clear();
                dsFluids.SaturationData.Clear();

                //Materials
                AddToProgress("Lookups (Materials)");
                dsMaterials.Clear();
                // Only Material's column map goes through dsTxtStrs; Material_CofE and
                // Material_ModE use the parameterless column maps.
                ImportTable(ref dir, dsMaterials.Material, dsMaterials.Material.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Lookups (Material CofE)");
                ImportTable(ref dir, dsMaterials.Material_CofE, dsMaterials.Material_CofE.GetColumnsForImportExport());
                AddToProgress("Lookups (Material mod elasticity)");
                ImportTable(ref dir, dsMaterials.Material_ModE, dsMaterials.Material_ModE.GetColumnsForImportExport());

                ////Application general
                AddToProgress("List items (application general)");
                dsListsAndSettings.Clear();
                // ListItems and Settings both come from the one cleared dsListsAndSettings, so
                // both files are needed for a complete set.
                ImportTable(ref dir, dsListsAndSettings.ListItems, dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (application general)");
                ImportTable(ref dir, dsListsAndSettings.Settings, dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                //DP flow product and model selection details
                AddToProgress("DP Flow Product [family] selection data");
                dsDPFlowProducts.Clear();
                ImportTable(ref dir, dsDPFlowProducts.ProductFamily, dsDPFlowProducts.ProductFamily.GetColumnsForImportExport(dsTxtStrs));

                //Templates/documents
                AddToProgress("Document templates: these you need to add on the next step");

                //create UK text strings
                AddToProgress("Creating UK text strings");
                // Runs after every table above has been loaded, because the strings are created
                // from the imported rows; the image imports that follow are given the rebuilt
                // dsTxtStrs.
                CreateSolveDPUKTextStrings();

                //documents/images
                ImportImagesForTable(dir, "Product Images", dsDPFlowProducts.ProductFamily, dsDPFlowProducts.ProductFamily.DPFlowProductColumn);

                // Product images come from the "Product Images" subfolder and are tied to
                // ProductFamily through its DPFlowProduct column; general images come from the
                // "Images" subfolder, the same names the export writes.
                AddToProgress("General Images (Logos etc.)");
                ImportGeneralImages(dir, "Images", dsTxtStrs);

                AddToProgress("Complete");
            }
            catch (Exception ex)
            {
                // Reached only by exceptions thrown outside the helpers' own catches, such as one
                // from a column map or from ProcessLookupData; the user then sees the generic
                // load-error message.
                ErrorHandling.ErrorReporter("LoadSolveDPConfigFromDatafiles", ex, true);
                MessageBox.Show(Resources.ErrorLoadData, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                success = false;
                AddToProgress("Error! " + ex.Message);
            }
            finally
            {
                // UK English is reapplied on every exit, including the early return and the error
                // path, so imported or partly imported tables pick up text from dsTxtStrs. A
                // failure here is reported inside SetSolveDPLanguage and its result is ignored.
                SetSolveDPLanguage(Languages._ENGLISH_UK);
                HideProgress();
            }

            return success;
        }

        /// <summary>
        /// Create SolveDP UK text strings, needs run after import of CSV data files.
        /// </summary>
        private bool CreateSolveDPUKTextStrings()
        {
            //Units
            uPressure.CreateUKTextStrings(dsTxtStrs);
            // Each table adds its UK strings to dsTxtStrs in turn, so this must follow the CSV
            // import. Always returns true; any exception propagates to the caller, which in
            // LoadSolveDPConfigFromDatafiles is its catch.
            uDiffPress.CreateUKTextStrings(dsTxtStrs);
            uTemperature.CreateUKTextStrings(dsTxtStrs);
            uDensity.CreateUKTextStrings(dsTxtStrs);
            uFlow.CreateUKTextStrings(dsTxtStrs);
            uLength.CreateUKTextStrings(dsTxtStrs);
            uVelocity.CreateUKTextStrings(dsTxtStrs);
            uViscosity.CreateUKTextStrings(dsTxtStrs);
            uParticulate.CreateUKTextStrings(dsTxtStrs);
            uMass.CreateUKTextStrings(dsTxtStrs);
            //lookups
            dsFluids.FluidCategory.CreateUKTextStrings(dsTxtStrs);
            dsFluids.FluidLibrary.CreateUKTextStrings(dsTxtStrs);
            dsMaterials.Material.CreateUKTextStrings(dsTxtStrs);
            //Application General
            dsListsAndSettings.ListItems.CreateUKTextStrings(dsTxtStrs);
            //DP flow product and model selection details
            dsDPFlowProducts.ProductFamily.CreateUKTextStrings(dsTxtStrs);

            // Runs once after all tables have added their strings, so it sees the complete set.
            dsTxtStrs.RemoveBlanks();
            dsTxtStrs.AcceptChanges(); //for some reason, reading/writing the CSV files leaves the table marked as being added.

            return true;
        }

        /// <summary>
        /// Saves SolveDP configuration in data files/folder on local PC so that it can be manipulated using a text editor / spreadsheet application.
        /// </summary>
        private bool SaveSolveDPConfigToFiles()
        {
            // Writes to a folder the user picks, starting at the SolveDP data folder; cancelling
            // returns false before any file is written. Existing files are replaced without a
            // prompt, because every ExportTable and Export2DLookupData call here passes a full
            // file name, which skips their SaveFileDialog.
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                // MyComputer as root lets the user browse any drive while SelectedPath pre-selects
                // the SolveDP data folder.
                fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                DirectoryInfo sd = new DirectoryInfo(GetConfigDataPath(ProductType.SolveDP));
                fbd.SelectedPath = sd.FullName;
                fbd.Description = Resources.QuerySaveDataLocation;
                if (fbd.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                string dir = fbd.SelectedPath;
                // Needed here because every output path below is built by string concatenation,
                // <dir> + TableName + ".csv"; without the separator the folder and file names
                // would run together.
                if (!dir.EndsWith("\\"))
                {
                    dir += "\\";
                }

                ResetAndShowProgress();
                AddToProgress("Exporting data");

                ////go through Tables
                //--Units--
                //pressure
                AddToProgress("Units (pressure)");
                // Each table goes to <dir><TableName>.csv with the same column map the import
                // uses, so the file reads back into the same columns.
                ExportTable(uPressure.Pressure, dir + uPressure.Pressure.TableName + ".csv", uPressure.GetColumnsForImportExport(dsTxtStrs));
                //differential pressure
                AddToProgress("Units (DP)");
                ExportTable(uDiffPress.DP, dir + uDiffPress.DP.TableName + ".csv", uDiffPress.GetColumnsForImportExport(dsTxtStrs));
                //temperature
                AddToProgress("Units (temperature)");
                ExportTable(uTemperature.Temperature, dir + uTemperature.Temperature.TableName + ".csv", uTemperature.GetColumnsForImportExport(dsTxtStrs));
                //density
                AddToProgress("Units (density)");
                ExportTable(uDensity.Density, dir + uDensity.Density.TableName + ".csv", uDensity.GetColumnsForImportExport(dsTxtStrs));
                //flow
                AddToProgress("Units (flow)");
                ExportTable(uFlow.Flow, dir + uFlow.Flow.TableName + ".csv", uFlow.GetColumnsForImportExport(dsTxtStrs));
                //length
                AddToProgress("Units (length)");
                ExportTable(uLength.Length, dir + uLength.Length.TableName + ".csv", uLength.GetColumnsForImportExport(dsTxtStrs));
                //velocity
                AddToProgress("Units (velocity)");
                ExportTable(uVelocity.Velocity, dir + uVelocity.Velocity.TableName + ".csv", uVelocity.GetColumnsForImportExport(dsTxtStrs));
                //viscocity
                AddToProgress("Units (viscosity)");
                ExportTable(uViscosity.Viscosity, dir + uViscosity.Viscosity.TableName + ".csv", uViscosity.GetColumnsForImportExport(dsTxtStrs));
                //particulates
                AddToProgress("Units (particulates)");
                ExportTable(uParticulate.Particulates, dir + uParticulate.Particulates.TableName + ".csv", uParticulate.GetColumnsForImportExport(dsTxtStrs));
                //mass
                AddToProgress("Units (mass)");
                ExportTable(uMass.Mass, dir + uMass.Mass.TableName + ".csv", uMass.GetColumnsForImportExport(dsTxtStrs));

                ////lookups
                //Saturated Steam table
                AddToProgress("Saturated steam table");
                ExportTable(dsSatSteam.SatSteam, dir + dsSatSteam.SatSteam.TableName + ".csv", dsSatSteam.GetColumnsForImportExport(dsTxtStrs));
                //Steam table
                AddToProgress("Steam table");
                // Matches the fixed name ImportWaterSteamData looks for, so this file is found on
                // load regardless of the table's name.
                ExportWaterSteamData(dir + "WaterSteam.csv");
                //Water vapour table
                AddToProgress("Water vapour table");
                ExportTable(dsWaterVapour.WatVapour, dir + dsWaterVapour.WatVapour.TableName + ".csv", dsWaterVapour.GetColumnsForImportExport(dsTxtStrs));
                //Pipe Sizes
                AddToProgress("Pipe sizes");
                // Export uses the fixed names PipeSizes.csv and FlangePSizes.csv while
                // Import2DLookupData looks for <TableName>.csv, so on load these files are found
                // without a prompt only when the table names match those names.
                Export2DLookupData(dsPipeSizes._PipeSizes, dir + "PipeSizes.csv");
                //Flange Sizes
                AddToProgress("Flange sizes");
                Export2DLookupData(dsFlangeSizes.FlangePSizes, dir + "FlangePSizes.csv");
                //Supported fluids
                AddToProgress("Supported fluids");
                ExportTable(dsFluids.FluidCategory, dir + dsFluids.FluidCategory.TableName + ".csv", dsFluids.FluidCategory.GetColumnsForImportExport(dsTxtStrs));
                ExportTable(dsFluids.FluidLibrary, dir + dsFluids.FluidLibrary.TableName + ".csv", dsFluids.FluidLibrary.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("(as yet unable to export fluid property lookup data)");

                //Materials
                AddToProgress("Lookups (Materials)");
                ExportTable(dsMaterials.Material, dir + dsMaterials.Material.TableName + ".csv", dsMaterials.Material.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Lookups (Material CofE)");
                ExportTable(dsMaterials.Material_CofE, dir + dsMaterials.Material_CofE.TableName + ".csv", dsMaterials.Material_CofE.GetColumnsForImportExport());
                AddToProgress("Lookups (Material mod elasticity)");
                ExportTable(dsMaterials.Material_ModE, dir + dsMaterials.Material_ModE.TableName + ".csv", dsMaterials.Material_ModE.GetColumnsForImportExport());

                ////Application general
                AddToProgress("List items (application general)");
                ExportTable(dsListsAndSettings.ListItems, dir + dsListsAndSettings.ListItems.TableName + ".csv", dsListsAndSettings.ListItems.GetColumnsForImportExport(dsTxtStrs));
                AddToProgress("Settings (application general)");
                ExportTable(dsListsAndSettings.Settings, dir + dsListsAndSettings.Settings.TableName + ".csv", dsListsAndSettings.Settings.GetColumnsForImportExport(dsTxtStrs));

                //DP flow product and model selection details
                AddToProgress("DP Flow Product [family] selection data");
                ExportTable(dsDPFlowProducts.ProductFamily, dir + dsDPFlowProducts.ProductFamily.TableName + ".csv", dsDPFlowProducts.ProductFamily.GetColumnsForImportExport(dsTxtStrs));

                //documents/images
                ExportImagesForTable(dir, "Product Images", dsDPFlowProducts.ProductFamily, dsDPFlowProducts.ProductFamily.DPFlowProductColumn);

                // Images are written into the "Product Images" and "Images" subfolders of the
                // chosen folder, the same subfolders the load reads.
                AddToProgress("General Images (Logos etc.)");
                ExportGeneralImages(dir, "Images", dsTxtStrs);

                AddToProgress("Complete");
                // Returned from inside the try; the finally block still hides progress before the
                // caller sees the result.
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("SaveSolveDPConfigToCSV", ex, true);
                AddToProgress("Error! " + ex.Message);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }


        /// <summary>
        /// Sets the default language globally.
        /// This will find any items that reference the StringInfo and update them with the new values taken from the TextStrings DataSet.
        /// </summary>
        private bool SetSolveDPLanguage(Languages lang)
        {

            // Applies lang to each table's display text from dsTxtStrs in a fixed sequence. An
            // exception stops the remaining updates, so tables after the failing one keep their
            // previous language; the error is reported and false returned.
            try
            {
                //Units
                uPressure.UpdateLanguage(dsTxtStrs, lang);
                uDiffPress.UpdateLanguage(dsTxtStrs, lang);
                uTemperature.UpdateLanguage(dsTxtStrs, lang);
                uDensity.UpdateLanguage(dsTxtStrs, lang);
                uFlow.UpdateLanguage(dsTxtStrs, lang);
                uLength.UpdateLanguage(dsTxtStrs, lang);
                uVelocity.UpdateLanguage(dsTxtStrs, lang);
                uViscosity.UpdateLanguage(dsTxtStrs, lang);
                uMass.UpdateLanguage(dsTxtStrs, lang);
                uParticulate.UpdateLanguage(dsTxtStrs, lang);
                //lookups
                dsFluids.FluidCategory.UpdateLanguage(dsTxtStrs, lang);
                dsFluids.FluidLibrary.UpdateLanguage(dsTxtStrs, lang);
                dsFluids.FluidLibrary.UpdateGroupName();
                dsMaterials.Material.UpdateLanguage(dsTxtStrs, lang);

                //DP Selection
                dsDPFlowProducts.ProductFamily.UpdateLanguage(dsTxtStrs, lang);

                return true;
            }
            catch (Exception ex)
            {
                // The label includes the enum name, e.g. "SetLanguage to _ENGLISH_UK".
                ErrorHandling.ErrorReporter(string.Format("SetLanguage to {0}", lang), ex, true);
                return false;
            }
        }

        /// <summary>
        /// Resolved against Environment.CurrentDirectory, not the executable's folder. IseProbe
        /// maps to a subfolder named Configuration and every other type uses its enum name, so
        /// ProductType.SolveDP gives &lt;current directory&gt;\&lt;ProbeConfigDataDir&gt;\SolveDP.
        /// No trailing separator is added.
        /// </summary>
        private string GetConfigDataPath(ProductType productType)
        {
            switch (productType)
            {
                case ProductType.IseProbe:
                    return Path.Combine(Environment.CurrentDirectory, Settings.Default.ProbeConfigDataDir, "Configuration");
                default:
                    return Path.Combine(Environment.CurrentDirectory, Settings.Default.ProbeConfigDataDir, productType.ToString());
            }
        }

        /// <summary>
        /// Import table from a CSV file.
        /// </summary>
        /// <param name="path">path to file</param>
        /// <param name="dt">datatable to import to</param>
        /// <param name="nvc">name-value collection of column names in the CSV and their associated table column names</param>
        /// <returns>true, if the import was successful</returns>
        private bool ImportTable(ref string path, DataTable dt, NameValueCollection nvc)
        {
            // Uses the table's name as the file title and turns on the browse-if-missing
            // behaviour.
            return ImportTable(ref path, dt.TableName, dt, nvc, true);
        }
        /// <summary>
        /// path is both input and output: it names the folder to search and, after the user browses
        /// to a file elsewhere, is rewritten to that file's folder with a trailing separator so the
        /// caller's later imports follow it. Returns true after a read, or for a missing file when
        /// bTryToLocateIfNotFound is false; returns false on cancel or error.
        /// </summary>
        private bool ImportTable(ref string path, string ftitle, DataTable dt, NameValueCollection nvc, bool bTryToLocateIfNotFound)
        {
            try
            {
                // Path.Combine adds a separator only when path lacks one, so "C:\Data" and
                // "C:\Data\" both give C:\Data\<ftitle>.csv.
                string spath = Path.Combine(path, ftitle + ".csv");
                if (!File.Exists(spath))
                {
                    if (!bTryToLocateIfNotFound)
                        return true;
                    // The dialog opens in path with the expected file name filled in;
                    // CheckFileExists stops it returning OK for a name that does not exist, so
                    // spath points to an existing file once the read starts.
                    OpenFileDialog ofd = new OpenFileDialog()
                    {
                        Title = "Import " + ftitle + " data",
                        DefaultExt = "CSV",
                        InitialDirectory = path,
                        CheckFileExists = true,
                        Filter = Resources.FileFilterCSV,
                        FileName = ftitle + ".csv"
                    };
                    if (ofd.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    //store the path in case it's changed
                    path = Path.GetDirectoryName(ofd.FileName);
                    if (!path.EndsWith("\\"))
                    {
                        path += "\\";
                    }
                    spath = ofd.FileName;
                }

                //import data
                using (StreamReader sr = new StreamReader(spath, Encoding.Default))
                {
                    // This method does not clear dt itself; callers clear it beforehand where
                    // needed. Encoding.Default matches the writers' encoding, so text round-trips
                    // on the same machine's code page.
                    CSVUtilities.ImportWithHeaders(sr, dt, nvc, dsTxtStrs);
                    // Marks the imported rows Unchanged so they are not treated as pending
                    // additions.
                    dt.AcceptChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter(string.Format("ImportTable of {0}", ftitle), ex, true);
                // Shown in addition to the error report and titled with the table name; the caller
                // then receives false.
                MessageBox.Show(ex.Message, dt.TableName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Export Table to .CSV
        /// </summary>
        private bool ExportTable(DataTable dt, string filename, NameValueCollection nvc)
        {
            try
            {
                // An empty filename opens a Save dialog with an overwrite prompt; a non-empty one
                // is written directly and replaces any existing file, because the StreamWriter is
                // opened with append false.
                if (string.IsNullOrEmpty(filename))
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = "Export " + dt.TableName + " data";
                    sfd.DefaultExt = "CSV";
                    sfd.Filter = Resources.FileFilterCSV;
                    sfd.FileName = dt.TableName + ".csv";
                    sfd.OverwritePrompt = true;
                    if (sfd.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    filename = sfd.FileName;
                }

                using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Default))
                {
                    // The whole CSV text is built as one string and written in one call.
                    sw.Write(CSVUtilities.ExportWithHeaders(dt, nvc, dsTxtStrs));
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unlike ImportTable, no message box is shown; the error is only reported and
                // false returned.
                ErrorHandling.ErrorReporter(string.Format("ExportTable of {0}", dt.TableName), ex, true);
                return false;
            }
        }

        /// <summary>
        /// Imports data from a single .CSV in which multiple tables are actually defined - the cross:section of 2 separate tables and their rows.
        /// </summary>
        private bool Import2DLookupData(ref string path, DataTable dt)
        {
            // Same locate-or-browse flow as ImportTable, except that it always prompts when the
            // file is missing, the dialog starts in its default folder rather than path, and
            // errors are reported without a message box. dt is not cleared here.
            try
            {
                string spath = Path.Combine(path, dt.TableName + ".csv");
                if (!File.Exists(spath))
                {
                    OpenFileDialog ofd = new OpenFileDialog()
                    {
                        Title = "Import " + dt.TableName + " data",
                        DefaultExt = "CSV",
                        Filter = Resources.FileFilterCSV,
                        FileName = dt.TableName + ".csv"
                    };
                    if (ofd.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    //store the path in case it's changed
                    path = Path.GetDirectoryName(ofd.FileName);
                    // As in ImportTable, the caller's path is rewritten to the chosen file's
                    // folder with a trailing separator, so later imports in the same load follow
                    // it.
                    if (!path.EndsWith("\\"))
                    {
                        path += "\\";
                    }
                    spath = ofd.FileName;
                }

                //import data
                using (StreamReader sr = new StreamReader(spath, Encoding.Default))
                {
                    CSVUtilities.Import2DLookupData(sr, dt);
                    // Marks the loaded lookup rows Unchanged, as ImportTable does.
                    dt.AcceptChanges();
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("Import2DLookupData", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Exports data in a 2D lookup format (used by files that have table associations combined with other),
        /// example being pipe size selection.
        /// </summary>
        private bool Export2DLookupData(DataTable dt, string filename)
        {
            // Mirrors ExportTable for 2D lookup tables: an empty filename prompts with overwrite
            // confirmation, otherwise the file is replaced without asking.
            try
            {
                if (string.IsNullOrEmpty(filename))
                {
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Title = "Export " + dt.TableName + " data";
                    sfd.DefaultExt = "CSV";
                    sfd.Filter = Resources.FileFilterCSV;
                    sfd.FileName = dt.TableName + ".csv";
                    sfd.OverwritePrompt = true;
                    if (sfd.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    filename = sfd.FileName;
                }

                using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Default))
                {
                    sw.Write(CSVUtilities.Export2DLookupData(dt));
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("Export2DLookupData", ex, true);
                return false;
            }
        }

        /// <summary>
        /// Imports Water/Steam data from .CSV into the dataset
        /// works through all tables, 
        /// </summary>
        private bool ImportWaterSteamData(ref string path)
        {
            // Finds WaterSteam.csv in path or lets the user browse for it, updating the caller's
            // path as ImportTable does, then passes the resolved file to the ImportWaterSteamData
            // overload that takes a file path and returns its result unchanged. Cancelling the
            // dialog returns false without reading anything.
            try
            {
                string spath = Path.Combine(path, "WaterSteam.csv");
                if (!File.Exists(spath))
                {
                    OpenFileDialog ofd = new OpenFileDialog()
                    {
                        Title = "Import Water/Steam Table data",
                        DefaultExt = "CSV",
                        Filter = Resources.FileFilterCSV,
                        FileName = "WaterSteam.csv"
                    };
                    if (ofd.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    //store the path in case it's changed
                    path = Path.GetDirectoryName(ofd.FileName);
                    if (!path.EndsWith("\\"))
                    {
                        path += "\\";
                    }
                    spath = ofd.FileName;
                }

                return ImportWaterSteamData(spath);
            }
            catch (Exception ex)
            {
                ErrorHandling.ErrorReporter("ImportWaterSteamData", ex, true);
                return false;
            }
        }
    
    }
}
