/*
 * Drives the main form through AppDriver to check two SolveDP behaviours end to end. The first
 * test imports a steam table CSV, exports it under a German culture and expects the same lines
 * back, then fills the pipe-size lookup, saves and reloads the package and checks the grid and
 * load report. The second seeds three unit sets with UK and French strings and expects a language
 * change to reach all of them. Both tests start by cancelling the opening package load and end by
 * expecting no unexpected messages.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomItems;
using CustomItems.UnitsEtc;
using DevComponents.Editors;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The SolveDP rules the generic data job tests do not reach: the steam table's own CSV layout,
    /// written alike in every culture, the 2-D lookup tables, whose columns a package load
    /// rebuilds, and the language switch.
    /// </summary>
    public class SolveDPJobTests
    {
        [Fact]
        public void SteamTableLayoutRoundTripsAndPackageLoadShowsTheRebuiltPipeSizes()
        {
            // The current directory belongs to the whole process, so it is saved here and restored
            // in the finally block; otherwise later tests would start inside a folder that the
            // driver may remove.
            string startFolder = Environment.CurrentDirectory;
            using (AppDriver app = new AppDriver())
            {
                // With no package yet the program takes the current folder as data root; the
                // package goes in root\Empty, where it looks for it.
                Environment.CurrentDirectory = app.DataDir;
                string package = Path.Combine(app.DataDir, "Empty", "SolveDPData.XML");
                Directory.CreateDirectory(Path.GetDirectoryName(package));
                try
                {
                    // The form is moved to the load page and the load is cancelled, so the tests
                    // work on the empty data the form starts with.
                    app.Page(1);
                    app.Answer(AppDriver.Press("Cancel")).Click("btnLoadApplConfigXML");

                    // Title, four header lines (one column per pressure), caption, one line per temperature.
                    string steam = Path.Combine(app.DataDir, "WaterSteam.csv");
                    // Two pressure columns give two HeaderInfo entries. Each data line is a
                    // temperature followed by one density per pressure, so "300,996.6,996.7"
                    // yields (100000, 300) = 996.6 and (500000, 300) = 996.7, and the table ends
                    // up with 2 × 2 = 4 rows.
                    string[] layout = { "Steam table Export", "Pressure (Pa),100000,500000", "Saturation Temp (K),372.8,425", "Density (Liquid) at Sat. Temp (kg/m³),958.6,915.3", "Density (Vapour) at Sat. Temp (kg/m³),0.59,2.67", "Temp (K),Density (kg/m³)", "300,996.6,996.7", "400,0.548,937.6" };
                    File.WriteAllLines(steam, layout);
                    Assert.True((bool)app.Call("ImportWaterSteamData", steam));
                    SteamTable table = app.Get<SteamTable>("dsWaterSteam");
                    Assert.Equal(2, table.HeaderInfo.Count);
                    // The primary key is pressure then temperature, so (500000, 400) selects the
                    // second density on the "400" line.
                    Assert.Equal(937.6, table.PressTempDensity.Rows.Find(new object[] { 500000.0, 400.0 })["Density_kgm3"]);
                    // Numbers are written the same way under a culture with a decimal comma.
                    string exported = Path.Combine(app.DataDir, "Exported.csv");
                    CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                    // The culture is switched only around the export and restored in finally, so a
                    // failing export cannot leave de-DE in place for later code on this thread.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                    try
                    {
                        Assert.True((bool)app.Call("ExportWaterSteamData", exported));
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = culture;
                    }
                    // The comparison is line by line, so title, headers and numbers must come out
                    // exactly as written, for example 372.8 and not 372,8.
                    Assert.Equal(layout, File.ReadAllLines(exported));

                    // The grid shows the pipe sizes while the package is saved and loaded again.
                    PipeSizes pipes = app.Get<PipeSizes>("dsPipeSizes");
                    // The header line names the columns Size and Sch40, and the two data lines
                    // become the two rows the grid is expected to show.
                    using (StreamReader sr = new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Size,Sch40\nDN50,52.5\nDN100,102.3\n"))))
                    {
                        CSVUtilities.Import2DLookupData(sr, pipes._PipeSizes);
                    }
                    app.Page(3);
                    // Choosing the pipe-size entry in the grid selector is what puts the lookup
                    // into gridView.
                    app.Get<ComboBox>("cmbGridSolveDP").SelectedItem = app.Get<ComboItem>("cmbDataPipeSizes");
                    DataGridView grid = app.Get<DataGridView>("gridView");
                    Assert.Equal(2, grid.Rows.Count);
                    app.Page(4);
                    // The save asks for a version first, so the single DoubleInput is set to 1 and
                    // confirmed, and the file dialog then gets the package path; the reload report
                    // checks for "Version: 1".
                    app.Answer(f => { f.Controls.OfType<DoubleInput>().Single().Value = 1; AppDriver.Press("OK")(f); }, AppDriver.File(package)).Click("btnSaveApplConfigXML");
                    app.Page(1);
                    app.Answer(AppDriver.File(package)).Click("btnLoadApplConfigXML");
                    Assert.Contains("Pipe sizes" + Environment.NewLine + "Flange sizes", app.Get<TextBox>("txtProgressLoadXML").Text);
                    Assert.Contains("Version: 1", app.Get<TextBox>("txtProgressLoadXML").Text);
                    app.Page(3);
                    // The grid reference from before the reload is reused, so the rebuilt columns
                    // must bind to the same control, with the rows still in import order.
                    Assert.Equal(new[] { "DN50", "DN100" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Size"].Value as string));
                    // Four rows means the two temperatures times two pressures are still held
                    // after the package load.
                    Assert.Equal(4, table.PressTempDensity.Count);
                    Assert.Empty(app.Unexpected);
                    // A Pending of zero means every queued dialog answer was used by a dialog.
                    Assert.Equal(0, app.Pending);
                }
                finally
                {
                    Environment.CurrentDirectory = startFolder;
                }
            }
        }

        [Fact]
        public void LanguageSwitchShowsTheChosenLanguageInEveryUnitSet()
        {
            using (AppDriver app = new AppDriver())
            {
                app.Page(1);
                app.Answer(AppDriver.Press("Cancel")).Click("btnLoadApplConfigXML");
                TextStrings strings = app.Get<TextStrings>("dsTxtStrs");
                // Three unit sets are seeded the same way, so the language switch must reach each
                // of them and not just the first.
                string[] sets = { "uPressure", "uDiffPress", "uParticulate" };
                foreach (string name in sets)
                {
                    UnitsDataSet units = app.Get<UnitsDataSet>(name);
                    DataRow row = units.Tables[0].NewRow();
                    row["Unit"] = name;
                    row[ConfigDataTable.ShortNameColumnName] = "UK";
                    units.Tables[0].Rows.Add(row);
                    // CreateUKTextStrings gives the new row its text-string key, which the French
                    // row reads back as a Guid straight afterwards.
                    units.CreateUKTextStrings(strings);
                    TextStrings.StringsRow french = strings.Strings.NewStringsRow();
                    // Using the same key with the French locale links this translation to the unit
                    // row added above.
                    french.PK = (Guid)row[TextStrings.TextStringsName];
                    french.LocaleID = (int)Languages._FRENCH;
                    french.ShortName = "FR";
                    strings.Strings.AddStringsRow(french);
                }
                // Selecting French is expected to replace the "UK" short name with "FR" in row 0
                // of every set.
                app.Get<ComboBox>("cmbLanguage").SelectedItem = app.Get<ComboItem>("cmbDataFrench");
                Assert.All(sets, name => Assert.Equal("FR", app.Get<UnitsDataSet>(name).Tables[0].Rows[0][ConfigDataTable.ShortNameColumnName]));
                Assert.Empty(app.Unexpected);
            }
        }
    }
}
