/*
 * Drives the main form through the template-document tab and the form's housekeeping. This covers
 * importing, listing, exporting and editing templates by their file-name tags, deleting, opening
 * non-RTF templates, showing imported business rules, the save prompt on close, wizard buttons,
 * actions with no product chosen, window placement and trace logs. Import writes name/content
 * pairs into a folder and loads them through btnDocLoad, and Raise calls a control's protected On
 * method by reflection to stand in for a mouse action. Tests that change user settings put the old
 * values back in a finally block.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Application_Configurator;
using CustomItems;
using DevComponents.DotNetBar;
using ProductDocumentEditor;
using UtilityForms;
using Xunit;
using TabControl = DevComponents.DotNetBar.TabControl;

namespace Tests
{
    public class TemplateAndClosingTests
    {
        private const string FrenchRtf = @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs20 Devis pour \u233?t\u233? client\par}";
        private const string Title = "docTitleDataGridViewTextBoxColumn";

        // Writes the files to a folder and imports it with btnDocLoad on the templates tab.
        private static TemplateDocuments Import(AppDriver app, params string[] nameAndContent)
        {
            string dir = Directory.CreateDirectory(Path.Combine(app.DataDir, "In")).FullName;
            // Arguments come in name/content pairs, so an even count is needed; an odd count makes
            // nameAndContent[i + 1] throw.
            for (int i = 0; i < nameAndContent.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(dir, nameAndContent[i]), nameAndContent[i + 1]);
            }
            ShowTab(app, "tabTemplates");
            app.Answer(AppDriver.Folder(dir)).Click("btnDocLoad");
            return app.Get<TemplateDocuments>("dsTemplates");
        }

        private static void ShowTab(AppDriver app, string tab)
        {
            app.Page(3);
            app.Get<TabControl>("tabContents").SelectedTab = app.Get<TabItem>(tab);
        }

        // Mono's file dialogs start on the last folder used (here a deleted test folder) when the
        // program gives none that exists, and then warn on Open or Save.

        private static TemplateDocuments.TemplatesRow Row(TemplateDocuments ds, string title)
        {
            // Single throws if no row, or more than one row, has the title, so each title used
            // with it must be unique in the set.
            return ds.Templates.Single(r => r.DocTitle == title);
        }

        private static (int, int, TemplateValidFor, string) Key(TemplateDocuments.TemplatesRow r)
        {
            return (r.DocGroup, r.LocaleID, r.ValidFor, r.DocType);
        }

        private static string[] Column(DataGridView grid, string column)
        {
            // FormattedValue gives the text as displayed, such as "(all)" or "_ FRENCH", rather
            // than the stored value.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].FormattedValue.ToString()).ToArray();
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on the runtime type among non-public instance members.
            // DoEvents then lets any messages the handler posted be processed before the test
            // checks the result.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        [Fact]
        public void ImportListAndExportTemplatesByTheirFileNameTags()
        {
            using (AppDriver app = new AppDriver())
            {
                // Seven of the eight files become rows, and notes.txt has no title among them.
                // Tags in a name set group, locale and valid-for: "Letter.LorvoTec.rtf" gets group
                // 1 and locale 2057 by default. In "Check.1036.xlsm" the 1036 stays part of the
                // title and the locale falls back to 2057.
                TemplateDocuments ds = Import(app, "ForExport.Quote.1036.DRAVEVIO.rtf", FrenchRtf, "Letter.LorvoTec.rtf", "{\\rtf1 L}",
                    "ProStealth.ForExport.Data.Sheet.1031.LorvoTec.DRAVEVIO.rtf", "{\\rtf1 D}", "ProStealth.Manual.rtf", "{\\rtf1 M}",
                    "ApplicationSupportDrwgs.Drawing.rtf", "{\\rtf1 A}", "Site Planning.xlsm", "P", "Check.1036.xlsm", "C", "notes.txt", "n");
                Assert.Equal(7, ds.Templates.Count);
                Assert.Equal((1, 1036, TemplateValidFor.DRAVEVIO, "rtf"), Key(Row(ds, "Quote")));
                Assert.Equal((1, 2057, TemplateValidFor.LorvoTec, "rtf"), Key(Row(ds, "Letter")));
                Assert.Equal((1, 1031, TemplateValidFor.Both, "rtf"), Key(Row(ds, "Data.Sheet")));
                Assert.Equal((3, 2057, TemplateValidFor.Both, "xlsm"), Key(Row(ds, "Site Planning")));
                Assert.Equal((4, 2057, TemplateValidFor.Both, "xlsm"), Key(Row(ds, "Check.1036")));

                DataGridView grid = app.Get<DataGridView>("gridTemplates");
                // A left click on the title header sorts by title; the grid then shows six of the
                // seven rows.
                Raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns[Title].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.Equal(new[] { "Check.1036", "Data.Sheet", "Letter", "Manual", "Quote", "Site Planning" }, Column(grid, Title));
                Assert.Equal(new[] { "Pro Stealth Inspection", "For Export", "For Export", "Pro Stealth", "For Export", "Pro Stealth Planning" }, Column(grid, "docGroupColumn"));
                Assert.Equal(new[] { "(all)", "(all)", "LorvoTec", "(all)", "DRAVEVIO", "(all)" }, Column(grid, "ValidForValue"));
                // Row 4 after sorting is Quote, whose locale 1036 is shown as "_ FRENCH".
                Assert.Equal("_ FRENCH", Column(grid, "docLCIDColumn")[4]);

                string dir = Directory.CreateDirectory(Path.Combine(app.DataDir, "Out")).FullName;
                app.Answer(AppDriver.Folder(dir)).Click("btnDocSave");
                // On export every tag is written out in full. Letter becomes
                // "ForExport.Letter.2057.LorvoTec.rtf", with its default group and locale spelled
                // out, and Manual produces no file. Ordinal order makes the expected list
                // independent of culture.
                Assert.Equal(new[] { "ApplicationSupportDrwgs.Drawing.2057.rtf", "ForExport.Data.Sheet.1031.rtf", "ForExport.Letter.2057.LorvoTec.rtf", "ForExport.Quote.1036.DRAVEVIO.rtf",
                    "ProStealthInspection.Check.1036.2057.xlsm", "ProStealthPlanning.Site Planning.2057.xlsm" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
                // Rows of group 2 are left out of the expected list; title, key and decompressed
                // text are captured before the set is cleared.
                var rtf = ds.Templates.Where(r => r.DocType == "rtf" && r.DocGroup != 2).Select(r => (r.DocTitle, Key(r), r.DecompressDocument())).OrderBy(k => k.DocTitle).ToList();
                ds.Clear();
                app.Answer(AppDriver.Folder(dir)).Click("btnDocLoad");
                // Reloading the exported folder must rebuild the same RTF rows, so the export
                // names carry every tag the import needs.
                Assert.Equal(rtf, ds.Templates.Where(r => r.DocType == "rtf").Select(r => (r.DocTitle, Key(r), r.DecompressDocument())).OrderBy(k => k.DocTitle));
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void CreateAndEditOpenTheEditorWithUserDataAndKeepItsResult()
        {
            using (AppDriver app = new AppDriver())
            {
                string userFile = Path.Combine(app.DataDir, "user.xml");
                UserData user = new UserData();
                user.ProductItem.Rows.Add(Guid.NewGuid(), "TB-1", "Sample");
                user.Fluids.Rows.Add("Water", false);
                user.WriteXml(userFile);
                TemplateDocuments ds = Import(app, "ForExport.Quote.1036.DRAVEVIO.rtf", FrenchRtf);
                string seen = null;
                // Each editor answer records the product codes from the user file and the current
                // text, then appends text, sets ValidFor and presses OK.
                Action<Form> edit(string text, TemplateValidFor validFor) => f =>
                {
                    EditorTextBox box = ((frmEditor)f).GetTextControl();
                    seen += string.Concat(box.DataView.ProductItem.Select().Select(r => r["ProductCode"])) + "|" + box.Text.Replace("\n", string.Empty) + "|";
                    box.AppendText(text);
                    ((frmEditor)f).ValidFor = validFor;
                    AppDriver.Press("OK")(f);
                };

                // Creating asks first for the user data file and then opens the editor, so the
                // answers are queued in that order.
                app.Answer(AppDriver.File(userFile), edit("Hello", TemplateValidFor.None));
                app.Call("btnDocCreate_Click", app.Get<ButtonItem>("btnDocCreate"), EventArgs.Empty);
                Assert.Equal(("rtf", TemplateValidFor.None), (Row(ds, "New template").DocType, Row(ds, "New template").ValidFor));
                Assert.Contains("Hello", Row(ds, "New template").DecompressDocument());
                DataGridView grid = app.Get<DataGridView>("gridTemplates");
                // Quote's DRAVEVIO tag is shown, while the new template's None is shown as an
                // empty cell.
                Assert.Equal(new[] { "DRAVEVIO", "" }, Column(grid, "ValidForValue"));
                for (int i = 1; i <= 2; i++)
                {
                    // Row 0 is Quote, so both edits open the imported French template.
                    grid.CurrentCell = grid.Rows[0].Cells[Title];
                    app.Answer(AppDriver.File(userFile), edit(" edit" + i, TemplateValidFor.LorvoTec)).Click("btnDocEdit");
                }
                // The trace reads as follows: the new template starts empty ("TB-1||"); the first
                // edit sees the imported text; the second edit sees that text plus " edit1".
                Assert.Equal("TB-1||TB-1|Devis pour été client|TB-1|Devis pour été client edit1|", seen);
                Assert.Contains("edit2", Row(ds, "Quote").DecompressDocument());
                Assert.Equal(TemplateValidFor.LorvoTec, Row(ds, "Quote").ValidFor);
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void DeleteAsksThenDeletes()
        {
            using (AppDriver app = new AppDriver())
            {
                Import(app, "Letter.rtf", "{\\rtf1 L}");
                DataGridView grid = app.Get<DataGridView>("gridTemplates");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // No leaves the row in place and Yes removes it, so the same button is pressed
                // twice with different answers.
                app.Answer(AppDriver.Press("No")).Click("btnDocDelete");
                Assert.Equal(1, grid.Rows.Count);
                app.Answer(AppDriver.Press("Yes")).Click("btnDocDelete");
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal(0, app.Pending);
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void RowHeaderDoubleClickWritesANonRtfTemplateToATempFileAndStartsIt()
        {
            using (AppDriver app = new AppDriver())
            using (TextWriterTraceListener trace = new TextWriterTraceListener(new StringWriter()))
            {
                Import(app, "Site Planning.xlsm", "sheet bytes");
                DataGridView grid = app.Get<DataGridView>("gridTemplates");
                // Existing temporary .xlsm files are listed first so that the one file this double
                // click creates can be found as the difference.
                string[] before = Directory.GetFiles(Path.GetTempPath(), "*.xlsm");
                Rectangle row = grid.GetRowDisplayRectangle(0, false);
                Trace.Listeners.Add(trace);
                // The click lands at x = 3, halfway down row 0, which is inside the row header
                // area.
                Raise(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 3, row.Top + row.Height / 2, 0));
                Trace.Listeners.Remove(trace);
                string temp = Directory.GetFiles(Path.GetTempPath(), "*.xlsm").Except(before).Single();
                // The temporary file must hold the stored bytes unchanged, because non-RTF content
                // is written as it was imported.
                Assert.Equal("sheet bytes", File.ReadAllText(temp));
                File.Delete(temp);
                // With no program for .xlsm here, Process.Start is reached and its error reported.
                string traced = trace.Writer.ToString();
                Assert.True(traced.Length == 0 || traced.Contains("Process.Start"), traced);
            }
        }

        [Fact]
        public void BusinessRulesGridShowsTheImportedRules()
        {
            using (AppDriver app = new AppDriver())
            {
                // Choosing Torbar is what makes the business-rules tab available.
                app.Call("ConfigureForProductType", ProductType.Torbar);
                ShowTab(app, "tabBusinessRules");
                string dir = Directory.CreateDirectory(Path.Combine(app.DataDir, "Torbar")).FullName;
                foreach (string table in "TorbarData IsoValveData StandOffData LengthAndMass MaxDP KFactors IDtoLineSize Product SelectionGroup SelectionData ListItems Settings HelpItem BusinessLogic".Split(' '))
                {
                    // Every other Torbar table gets a CSV holding only "none", so that the import
                    // runs through to BusinessRules.csv.
                    File.WriteAllText(Path.Combine(dir, table + ".csv"), "none\r\n");
                }
                File.WriteAllText(Path.Combine(dir, "BusinessRules.csv"), "Rule,RuleType,Expression,ShortName\r\nR1,Limit,DP > 0,Positive DP\r\nR2,Check,Bore < Pipe,Bore check\r\n");
                app.Page(2);
                // The import raises two prompts, and both are answered Cancel.
                app.Answer(AppDriver.Press("Cancel"), AppDriver.Press("Cancel")).Click("btnImportTorbarCSV");
                app.Page(3);
                Assert.True(app.Get<TabItem>("tabBusinessRules").Visible);
                // The expressions must appear in the order of the CSV lines.
                Assert.Equal(new[] { "DP > 0", "Bore < Pipe" }, Column(app.Get<DataGridView>("gridBusinessRules"), "expressionDataGridViewTextBoxColumn"));
                Assert.Empty(app.Unexpected);
            }
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsksToSave()
        {
            // A fresh form is used for each answer, because Cancel leaves the form open while No
            // and Yes close it.
            foreach (string answer in new[] { "Cancel", "No", "Yes" })
            {
                using (AppDriver app = new AppDriver())
                {
                    app.Call("ConfigureForProductType", ProductType.Torbar);
                    Import(app, "Letter.rtf", "{\\rtf1 L}");
                    string package = Path.Combine(app.DataDir, "TorbarData.XML");
                    // The three answers are the save question, the version dialog (dblVersion set
                    // to 1.1) and the file dialog. Only Yes goes on to use the last two, so 0
                    // answers remain after Yes and 2 after No or Cancel.
                    app.Answer(AppDriver.Press(answer), f =>
                    {
                        ((DevComponents.Editors.DoubleInput)f.Controls.Find("dblVersion", true)[0]).Value = 1.1;
                        AppDriver.Press("OK")(f);
                    }, AppDriver.File(package));
                    app.Form.Close();
                    Application.DoEvents();
                    // Only Cancel keeps the form open, and only Yes writes the package.
                    Assert.Equal(answer == "Cancel", app.Form.Visible);
                    Assert.Equal(answer == "Yes", File.Exists(package));
                    Assert.Equal(answer == "Yes" ? 0 : 2, app.Pending);
                    Assert.Empty(app.Unexpected);
                }
            }
        }

        [Fact]
        public void WizardCancelGoesToFirstPageAndFinishOnLastPageCloses()
        {
            using (AppDriver app = new AppDriver())
            {
                app.Page(3);
                // Cancel from page 3 is expected to return the wizard to page 0 rather than close
                // the form.
                AppDriver.Press("Cancel")(app.Form);
                Assert.Equal(0, app.Get<Wizard>("wizardConfig").SelectedPageIndex);
                app.Page(6);
                // Finish on the last page hides the form once the posted messages have run.
                AppDriver.Press("Finish")(app.Form);
                Application.DoEvents();
                Assert.False(app.Form.Visible);
            }
        }

        [Fact]
        public void ImportSaveAndExportWithNoProductChosenReportTheError()
        {
            using (AppDriver app = new AppDriver())
            {
                // Next past the Load page with no product chosen leaves every product's buttons on.
                Action<Form> version = f => { f.Controls.OfType<DevComponents.Editors.DoubleInput>().Single().Value = 1; AppDriver.Press("OK")(f); };
                app.Page(1);
                app.Page(2);
                // Import, save and export are pressed with no product chosen, and each one is
                // expected to report an error rather than throw.
                app.Click("btnImportTorbarCSV");
                app.Page(4);
                app.Answer(version).Click("btnSaveTorbarXML");
                app.Page(5);
                app.Click("btnExportTorbarCSV");
                // Unsaved edits kept on the way back to the first page, saved on closing.
                typeof(frmMain).GetField("_bDirty", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app.Form, true);
                app.Answer(AppDriver.Press("Yes"), version);
                Assert.False((bool)app.Call("CheckAndSave"));
                // The four expected messages correspond to the import, save and export clicks plus
                // the save that CheckAndSave starts after Yes.
                Assert.Equal(4, app.Unexpected.Count(m => m.Contains("not implemented for Empty")));
                Assert.True(app.Form.Visible);
            }
        }

        [Fact]
        public void WindowPlaceAndSizeAreKeptForTheNextStart()
        {
            var settings = AppDriver.Settings;
            // Both settings are saved first and written back in the finally block, so the test
            // leaves the user's window placement as it found it.
            object location = settings["MainWindowLocation"], size = settings["MainWindowSize"];
            try
            {
                using (AppDriver app = new AppDriver())
                {
                    app.Form.Location = new Point(31, 23);
                    app.Form.Size = new Size(850, 640);
                }
                // Reload reads the stored settings back, so the second form must get its bounds
                // from what was saved, not from values still held in memory.
                settings.Reload();
                using (AppDriver app = new AppDriver())
                {
                    // Bounds combine the location and size set on the first form.
                    Assert.Equal(new Rectangle(31, 23, 850, 640), app.Form.Bounds);
                }
            }
            finally
            {
                settings["MainWindowLocation"] = location;
                settings["MainWindowSize"] = size;
                settings.Save();
            }
        }

        [Fact]
        public void TracingWritesALogAndRemovesOldOrEmptyLogs()
        {
            var settings = AppDriver.Settings;
            object tracing = settings["Tracing"];
            // The logs folder is created under the settings path so the three test logs can be
            // placed where the program looks for them.
            string logs = Directory.CreateDirectory(Path.Combine(FileFlexibleSettingsProvider.GetAppSettingsPath(), "Logs")).FullName;
            string[] names = new[] { "test-empty.log", "test-old.log", "test-new.log" }.Select(n => Path.Combine(logs, n)).ToArray();
            File.WriteAllText(names[0], string.Empty);
            File.WriteAllText(names[1], "old");
            File.WriteAllText(names[2], "new");
            // Mono on Linux reports the last write time as the creation time.
            File.SetLastWriteTime(names[1], DateTime.Now.AddDays(-8));
            // Tracing is switched on before the form is created, because the log is set up when
            // the form starts.
            settings["Tracing"] = true;
            try
            {
                using (AppDriver app = new AppDriver())
                {
                    TraceListener writer = app.Get<TraceListener>("traceLogWriter");
                    string log = app.Get<string>("_logFile");
                    ErrorHandling.ErrorReporter("TracingTest", new Exception("traced"));
                    // The listener is detached and closed so that the log is flushed before it is
                    // read.
                    Trace.Listeners.Remove(writer);
                    writer.Close();
                    Assert.Equal(logs, Path.GetDirectoryName(log));
                    Assert.Contains("TracingTest", File.ReadAllText(log));
                    Assert.Equal(new[] { false, false, true }, names.Select(File.Exists));
                    File.Delete(log);
                }
            }
            finally
            {
                // The kept log is deleted and Tracing restored even when an assert fails.
                File.Delete(names[2]);
                settings["Tracing"] = tracing;
                settings.Save();
            }
        }
    }
}
