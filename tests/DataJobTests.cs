/*
 * Runs the Torbar data jobs end to end on the real main window through AppDriver. Each test gets a
 * new instance, so the constructor copies a fresh CSV set and picks the product, and Dispose puts
 * the working folder back. A test lines up the dialog answers with app.Answer before Click, then
 * reads controls, fields and data sets by name with app.Get. Data flattens the product's tables
 * into sorted text, so two states compare as strings. History reads a saved package into a new
 * DataStore and counts its versions.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Application_Configurator;
using CustomItems;
using CustomItems.UnitsEtc;
using DevComponents.Editors;
using SolveDPPlugIn.Torbar;
using UtilityForms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The data jobs (import, view and edit, save, load, export) run on the Torbar product through the
    /// real window, and the rules they rest on. Needs MONO_IOMAP=all, as the program does.
    /// </summary>
    public sealed class DataJobTests : IDisposable
    {
        /// <summary>
        /// Saved before the constructor changes the working folder, so Dispose can restore it for
        /// the next test.
        /// </summary>
        private readonly string startFolder = Environment.CurrentDirectory;
        private readonly AppDriver app = new AppDriver();
        private readonly string torbar;
        private readonly string package;

        /// <summary>
        /// Copies the CSV set into the data folder and picks Torbar the way a user does: its Load
        /// button, then Cancel. With no package yet GetConfigFile takes the current folder as data
        /// root, so the program runs in it; the packages go in root\Empty, where GetConfigFile
        /// looks for them.
        /// </summary>
        public DataJobTests()
        {
            Environment.CurrentDirectory = app.DataDir;
            torbar = Path.Combine(app.DataDir, "Torbar");
            package = Path.Combine(app.DataDir, "Empty", "TorbarData.XML");
            Directory.CreateDirectory(Path.GetDirectoryName(package));
            // The CSV set comes from the Data\Torbar folder under the test binaries and is copied
            // so each test may change its own copy.
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Torbar"), torbar);
            app.Page(1);
            app.Answer(AppDriver.Press("Cancel")).Click("btnLoadTorbarXML");
        }

        public void Dispose()
        {
            // Restored before the driver is disposed, so a failure while closing the window still
            // leaves the folder right.
            Environment.CurrentDirectory = startFolder;
            app.Dispose();
        }

        [Fact]
        public void ImportShowsEachTableInTheGridAndAnEditMarksTheDataUnsaved()
        {
            // An empty data folder setting is the current folder.
            AppDriver.Settings["ProbeConfigDataDir"] = string.Empty;
            Import();
            // The progress text naming the images section shows the import reached the image
            // folder.
            Assert.Contains("Images (Logos etc.)", app.Get<TextBox>("txtProgressImportCSV").Text);
            Assert.Equal("T1", app.Get<TorbarDesignData>("dsTorbarData").TorbarData.Rows[0]["Model"]);
            Assert.Equal(1, app.Get<SAPConfigX>("dsSAP").Table3d.Count);
            Assert.Equal("Result", app.Get<TemplateDocuments>("dsTemplates").Templates.Single().DocTitle);
            TextStrings strings = app.Get<TextStrings>("dsTxtStrs");
            Assert.Contains(strings.Strings, s => s.ShortName == TextStrings.GlobalImagesShortName && s.LongDescription == "Logo");

            app.Page(3);
            DataGridView grid = app.Get<DataGridView>("gridView");
            // Each grid item is picked through the combo box, as a user would, and the grid's
            // DataSource then shows which table or view it bound.
            Choose("cmbTorbarDesignData");
            Assert.Same(app.Get<TorbarDesignData>("dsTorbarData").TorbarData, grid.DataSource);
            Choose("cmbTorbarHTMLTemplates");
            Assert.Single((DataView)grid.DataSource);
            Choose("cmbTorbarSAPProduct");
            TextStrings.StringsRow french = strings.Strings.NewStringsRow();
            // The French string is keyed by the product row's text Guid, so changing the language
            // should show it in that row's ShortName.
            french.PK = (Guid)app.Get<SAPConfigX>("dsSAP").Product.Rows[0][TextStrings.TextStringsName];
            french.LocaleID = (int)Languages._FRENCH;
            french.ShortName = "Debitmetre";
            strings.Strings.AddStringsRow(french);
            app.Get<ComboBox>("cmbLanguage").SelectedItem = app.Get<ComboItem>("cmbDataFrench");
            Assert.Equal("Debitmetre", grid.Rows[0].Cells["ShortName"].Value);
            // Changing the language alone leaves the data clean, while the cell edit that follows
            // sets _bDirty.
            Assert.False(app.Get<bool>("_bDirty"));
            grid.Rows[0].Cells["LongDescription"].Value = "changed";
            Assert.True(app.Get<bool>("_bDirty"));
            Assert.Empty(app.Unexpected);
        }

        [Fact]
        public void ImportListsTheRowsThatBreakAConstraintAndAsksForAMissingFile()
        {
            // Each appended row references a key absent from its parent data (model T9, selection
            // group XX), so the import has to report it.
            File.AppendAllText(Path.Combine(torbar, "LengthAndMass.csv"), "T9,100,1,1,,\n");
            File.AppendAllText(Path.Combine(torbar, "SelectionGroup.csv"), "XX,G9,,\n");
            string elsewhere = Path.Combine(app.DataDir, "BusinessLogic.csv");
            // Moving BusinessLogic.csv out of the folder makes the import ask for it. The fifth
            // answer points the file dialog at its new place.
            File.Move(Path.Combine(torbar, "BusinessLogic.csv"), elsewhere);
            app.Page(2);
            // Answers are used in order: four message boxes, then the file dialog for the moved
            // CSV, then the HTML and image folder dialogs.
            app.Answer(AppDriver.Press("OK"), AppDriver.Press("OK"), AppDriver.Press("OK"), AppDriver.Press("OK"), AppDriver.File(elsewhere),
                AppDriver.Folder(Path.Combine(torbar, "HTMLResults")), AppDriver.Folder(Path.Combine(torbar, "Images"))).Click("btnImportTorbarCSV");
            string progress = app.Get<TextBox>("txtProgressImportCSV").Text;
            // A violating row is listed under its table by its key columns and values, with no
            // separator between the pairs.
            Assert.Contains("Table LengthAndMass" + Environment.NewLine + "[Model] = T9[LineSize] = 100: ", progress);
            Assert.Contains("Selection Group datatable" + Environment.NewLine + "XX, G9: ", progress);
            // One BusinessLogic row loaded, so the moved file was read from the chosen path.
            Assert.Equal(1, app.Get<SolveDPPlugIn.BusinessRulesAndLogic>("dsBusinessRulesAndLogic").BusinessLogic.Count);
            Assert.Empty(app.Unexpected);
            Assert.Equal(0, app.Pending);
        }

        [Fact]
        public void SaveThenLoadGivesTheSameDataAndSavingAgainKeepsTheOldFileAndAHigherVersion()
        {
            Import();
            string imported = Data();
            app.Page(4);
            app.Answer(Version(1.1, "first"), AppDriver.File(package)).Click("btnSaveTorbarXML");
            Assert.Equal(1, History(package));
            // The saved history stays in memory, so the next save starts from version 1.1.
            Assert.Equal(1.1, app.Get<CustomItems.DataStore>("dsConfig").GetVersion());
            // The edit after saving must be undone by the load, which the comparison with imported
            // shows.
            app.Get<SAPConfigX>("dsSAP").Product.Rows[0]["ShortName"] = "changed";

            app.Page(1);
            app.Answer(AppDriver.File(package)).Click("btnLoadTorbarXML");
            string progress = app.Get<TextBox>("txtProgressLoadXML").Text;
            // The load report gives each section's version and change notes from the package.
            Assert.Contains("Templates & Documents" + Environment.NewLine + "Version: 1.1", progress);
            Assert.Contains("Change notes: first", progress);
            Assert.Equal(imported, Data());
            app.Page(3);
            Choose("cmbVersionHistory");
            Assert.Single((DataView)app.Get<DataGridView>("gridView").DataSource);

            // A version below the current one is not taken; keeping the current one asks first,
            // and No leaves the dialog open for another version.
            double lowered = 0;
            bool keptOpen = false;
            app.Page(4);
            // The first answer types 0.5 and then reads the dialog's version back as 1.1, so the
            // lower value was not taken. After OK comes the question, answered No, and the same
            // dialog returns for 1.2.
            app.Answer(f => { SetVersion(f, 0.5); lowered = ((frmVersionAndChangeNotes)f).Version; AppDriver.Press("OK")(f); }, AppDriver.Press("No"),
                f => { keptOpen = f is frmVersionAndChangeNotes; Version(1.2, "second")(f); }, AppDriver.File(package), AppDriver.Press("OK")).Click("btnSaveTorbarXML");
            Assert.Equal(1.1, lowered);
            Assert.True(keptOpen);
            Assert.Equal(2, History(package));
            // Saving over the package keeps the old file as .bak with its single version, while
            // the new package holds both.
            Assert.Equal(1, History(Path.ChangeExtension(package, ".bak")));

            // The next product starts at version 0 with none of Torbar's history or templates.
            app.Page(0);
            ProductJobTests.PrepareCarriers(app, string.Empty);
            // The two Cancels dismiss the import's dialogs. The checks then show that switching
            // product reset the version history and templates.
            app.Answer(AppDriver.Press("Cancel"), AppDriver.Press("Cancel")).Click("btnImportCarriersCSV");
            Assert.Equal(0, app.Get<CustomItems.DataStore>("dsConfig").GetVersion());
            Assert.Empty(app.Get<CustomItems.DataStore>("dsConfig").VersionHistory);
            Assert.Empty(app.Get<TemplateDocuments>("dsTemplates").Templates);
            Assert.Empty(app.Unexpected);
            Assert.Equal(0, app.Pending);
        }

        [Fact]
        public void ExportThenImportGivesTheSameData()
        {
            Import();
            string imported = Data();
            // Emptying the folder ensures the re-import reads only what the export wrote.
            Directory.Delete(torbar, true);
            Directory.CreateDirectory(torbar);
            app.Page(5);
            // The HTML and image folders the dialogs offer do not exist yet: the export makes them.
            app.Answer(AppDriver.Press("OK"), AppDriver.Press("OK"), AppDriver.Press("OK")).Click("btnExportTorbarCSV");
            // The exported HTML file is named from the template title "Result" and a numeric
            // suffix.
            Assert.True(File.Exists(Path.Combine(torbar, "HTMLResults", "Result_2057.html")));
            Assert.True(File.Exists(Path.Combine(torbar, "Images", "Logo.png")));
            Import();
            // Export then import must give the same rows, once keys and dates are left out.
            Assert.Equal(imported, Data());
            Assert.Empty(app.Unexpected);
        }

        [Fact]
        public void CheckAndSaveSavesOnYesDiscardsOnNoAndKeepsTheChangesOnCancel()
        {
            // The dirty flag is private, so reflection sets it to make CheckAndSave ask.
            FieldInfo dirty = typeof(frmMain).GetField("_bDirty", BindingFlags.Instance | BindingFlags.NonPublic);
            dirty.SetValue(app.Form, true);
            app.Answer(AppDriver.Press("Cancel"));
            // Cancel returns false, which callers take as "do not go on", and leaves the changes
            // marked unsaved.
            Assert.False((bool)app.Call("CheckAndSave"));
            Assert.True(app.Get<bool>("_bDirty"));
            app.Answer(AppDriver.Press("No"));
            // No returns true and clears the flag without writing a package.
            Assert.True((bool)app.Call("CheckAndSave"));
            Assert.False(app.Get<bool>("_bDirty"));
            Assert.False(File.Exists(package));

            dirty.SetValue(app.Form, true);
            // Yes leads to the version dialog and then the save dialog, and the package ends with
            // one version.
            app.Answer(AppDriver.Press("Yes"), Version(1, "saved on closing"), AppDriver.File(package));
            Assert.True((bool)app.Call("CheckAndSave"));
            Assert.False(app.Get<bool>("_bDirty"));
            Assert.Equal(1, History(package));
            Assert.Empty(app.Unexpected);
        }

        private void Import()
        {
            app.Page(2);
            // Both OKs dismiss message boxes on the success path; an extra dialog would be left
            // unanswered.
            app.Answer(AppDriver.Press("OK"), AppDriver.Press("OK")).Click("btnImportTorbarCSV");
        }

        private void Choose(string item)
        {
            app.Get<ComboBox>("cmbGridTorbar").SelectedItem = app.Get<ComboItem>(item);
        }

        /// <summary>
        /// The rows of the product's data, without the keys and dates an import makes anew.
        /// </summary>
        private string Data()
        {
            // Guid and DateTime columns are left out because an import makes them anew. Byte
            // arrays become Base64 so their contents compare. Each table's rows are sorted, so row
            // order does not matter.
            StringBuilder sb = new StringBuilder();
            foreach (string name in new[] { "dsTorbarData", "dsSAP", "dsListsAndSettings", "dsHelp", "dsBusinessRulesAndLogic", "dsTemplates", "dsTxtStrs" })
            {
                foreach (DataTable table in app.Get<DataSet>(name).Tables)
                {
                    DataColumn[] columns = table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(Guid) && c.DataType != typeof(DateTime)).ToArray();
                    foreach (string row in table.Select().Select(r => string.Join("|", columns.Select(c => r[c] is byte[] b ? Convert.ToBase64String(b) : r[c].ToString()))).OrderBy(s => s))
                    {
                        sb.AppendLine(table.TableName + ": " + row);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Types a version into the version dialog.
        /// </summary>
        private static void SetVersion(Form f, double version)
        {
            // The version dialog has exactly one DoubleInput; Single throws if that changes.
            f.Controls.OfType<DoubleInput>().Single().Value = version;
        }

        /// <summary>
        /// Returns an answer for the version dialog: set the version, set the notes, press OK.
        /// </summary>
        private static Action<Form> Version(double version, string notes)
        {
            return f =>
            {
                SetVersion(f, version);
                ((frmVersionAndChangeNotes)f).ChangeNotes = notes;
                AppDriver.Press("OK")(f);
            };
        }

        private static int History(string file)
        {
            DataStore store = new DataStore();
            // IgnoreSchema reads into DataStore's own tables, so the count is of VersionHistory
            // rows as DataStore defines them.
            store.ReadXml(file, XmlReadMode.IgnoreSchema);
            return store.VersionHistory.Count;
        }

        /// <summary>
        /// Copies a folder tree recursively. File.Copy throws if a target file already exists, so
        /// the target has to start empty.
        /// </summary>
        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            }
            foreach (string folder in Directory.GetDirectories(from))
            {
                Copy(folder, Path.Combine(to, Path.GetFileName(folder)));
            }
        }
    }
}
