/*
 * Runs the orifice carrier jobs through the main window. PrepareCarriers writes a minimal CSV set
 * and selects the product. Each test then either saves and reloads a package or reads the import's
 * error report. No constructor restores the working folder here, so each test saves it and
 * restores it in finally. DataJobTests also calls PrepareCarriers to switch product.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Product specific paths of the jobs: the orifice carriers hold a second design data set
    /// (FPD175) with its own constraint check and its own section in the package.
    /// </summary>
    public class ProductJobTests
    {
        /// <summary>
        /// Writes the carriers' CSV files (the shared tables with headers only) and picks the
        /// product; the program runs from the data folder, so the package dialogs open there.
        /// </summary>
        internal static void PrepareCarriers(AppDriver app, string recovery)
        {
            string dir = Path.Combine(app.DataDir, "OrificeCarriers");
            Directory.CreateDirectory(dir);
            Directory.CreateDirectory(Path.Combine(app.DataDir, "Empty"));
            foreach (string table in new[] { "DischargeCoefficients", "Product", "SelectionGroup", "SelectionData", "ListItems", "Settings", "HelpItem", "BusinessRules", "BusinessLogic" })
            {
                // A file with only a "Key" header gives an empty shared table, so only FPD175Data
                // and the recovery rows carry data.
                File.WriteAllText(Path.Combine(dir, table + ".csv"), "Key" + Environment.NewLine);
            }
            File.WriteAllText(Path.Combine(dir, "FPD175Data.csv"), "Model,MinLineSize,MaxLineSize,ShortName\nF1,2,12,Carrier\n");
            // The caller supplies the recovery rows; an empty string leaves the table with a
            // header only.
            File.WriteAllText(Path.Combine(dir, "RecoveryPercentage.csv"), "Model,Beta,Percentage\n" + recovery);
            Environment.CurrentDirectory = app.DataDir;
            app.Page(1);
            // Cancel on the load dialog selects the product without loading a package, then the
            // import page is opened for the caller's click.
            app.Answer(AppDriver.Press("Cancel")).Click("btnLoadCarriersXML");
            app.Page(2);
        }

        [Fact]
        public void CarrierPackageKeepsTheFPD175Data()
        {
            string cwd = Environment.CurrentDirectory;
            using (AppDriver app = new AppDriver())
            {
                try
                {
                    PrepareCarriers(app, "F1,0.5,40\n");
                    // The two Cancels answer dialogs the import raises once the tables load
                    // without constraint errors.
                    app.Answer(AppDriver.Press("Cancel"), AppDriver.Press("Cancel")).Click("btnImportCarriersCSV");
                    DataSet fpd = app.Get<DataSet>("dsFPD175Data");
                    Assert.Equal(new[] { 1, 1 }, new[] { fpd.Tables["FPD175Data"].Rows.Count, fpd.Tables["RecoveryPercentage"].Rows.Count });

                    string pkg = Path.Combine(app.DataDir, "Empty", "OrificeCarriersData.XML");
                    app.Page(4);
                    app.Answer(f =>
                    {
                        // The version field is private, so it is reached by reflection and set to
                        // 1.1 before OK.
                        object version = f.GetType().GetField("dblVersion", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        ((DevComponents.Editors.DoubleInput)version).Value = 1.1;
                        AppDriver.Press("OK")(f);
                    }, AppDriver.File(pkg)).Click("btnSaveCarriersXML");
                    // Clearing the set first proves the load filled it from the package, not from
                    // what the import left behind.
                    fpd.Clear();
                    app.Page(1);
                    app.Answer(AppDriver.File(pkg)).Click("btnLoadCarriersXML");

                    Assert.Empty(app.Unexpected);
                    Assert.Equal(0, app.Pending);
                    Assert.Contains("Version: 1.1", app.Get<Control>("txtProgressLoadXML").Text);
                    Assert.Equal("Carrier", fpd.Tables["FPD175Data"].Rows[0]["ShortName"]);
                    // Percentage comes back as a double, so 40.0 must match exactly.
                    Assert.Equal(40.0, fpd.Tables["RecoveryPercentage"].Rows[0]["Percentage"]);
                }
                finally
                {
                    Environment.CurrentDirectory = cwd;
                }
            }
        }

        [Fact]
        public void CarrierImportListsRecoveryRowsOfUnknownModels()
        {
            string cwd = Environment.CurrentDirectory;
            using (AppDriver app = new AppDriver())
            {
                try
                {
                    // F9 is not a model in FPD175Data, so its recovery row breaks the constraint
                    // while F1's does not.
                    PrepareCarriers(app, "F1,0.5,40\nF9,0.6,45\n");
                    // The two OKs acknowledge the error report and the two Cancels answer the
                    // later dialogs, and the import still reaches "Complete".
                    app.Answer(AppDriver.Press("OK"), AppDriver.Press("OK"), AppDriver.Press("Cancel"), AppDriver.Press("Cancel")).Click("btnImportCarriersCSV");

                    Assert.Empty(app.Unexpected);
                    Assert.Equal(0, app.Pending);
                    string progress = app.Get<Control>("txtProgressImportCSV").Text;
                    Assert.Contains("Errors found in FPD175DesignData" + Environment.NewLine + "Table RecoveryPercentage" + Environment.NewLine + "[Model] = F9[Beta] = 0.6: ", progress);
                    Assert.DoesNotContain("= F1", progress);
                    Assert.Contains("Complete", progress);
                }
                finally
                {
                    Environment.CurrentDirectory = cwd;
                }
            }
        }
    }
}
