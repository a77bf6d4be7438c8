/*
 * Checks the utility types with no main form: compressing, importing, exporting and finding
 * template rows, the SAP configuration's parent-child constraints, copying group text into part
 * rows for a language, loading and rejecting user data files, and when the editor dialog hands
 * back its document. Each test gets its own temporary folder, created in the constructor and
 * deleted with its contents in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CustomItems;
using CustomItems.UnitsEtc;
using ProductDocumentEditor;
using UtilityForms;
using Xunit;

namespace Tests
{
    public class UtilityFormsTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each instance gets a distinct
        /// folder name.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "UtilityFormsTests_" + Guid.NewGuid().ToString("N"));

        public UtilityFormsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// AddTemplate fills only the key fields and DocType "rtf", which is all the lookup and the
        /// temporary file name need.
        /// </summary>
        private static TemplateDocuments.TemplatesRow AddTemplate(TemplateDocuments ds, DocumentGroup group, string title, int locale)
        {
            TemplateDocuments.TemplatesRow row = ds.Templates.NewTemplatesRow();
            row.PK = Guid.NewGuid();
            row.DocGroup = (int)group;
            row.DocTitle = title;
            row.LocaleID = locale;
            row.DocType = "rtf";
            ds.Templates.AddTemplatesRow(row);
            return row;
        }

        [Fact]
        public void TemplateDocument_ImportExportAndCompress_RoundTrip()
        {
            TemplateDocuments ds = new TemplateDocuments();
            TemplateDocuments.TemplatesRow row = AddTemplate(ds, DocumentGroup.ForExport, "Quote", 2057);
            // A row with no imported document decompresses to null.
            Assert.Null(row.DecompressDocument());

            // every byte value, repeated so that compression shows
            byte[] original = Enumerable.Range(0, 4096).Select(i => (byte)(i % 256)).ToArray();
            string source = Path.Combine(_dir, "in.xlsm");
            File.WriteAllBytes(source, original);
            row.ImportDocument(source);
            Assert.True(row.Compressed);
            Assert.True(row.DocImage.Length < original.Length);

            // the package stores the table as XML; the document must survive it
            MemoryStream ms = new MemoryStream();
            ds.WriteXml(ms, XmlWriteMode.WriteSchema);
            ms.Position = 0;
            TemplateDocuments read = new TemplateDocuments();
            read.ReadXml(ms, XmlReadMode.IgnoreSchema);
            // The row is looked up again in the reloaded set, so the image must survive the XML
            // write and the read into the typed schema.
            TemplateDocuments.TemplatesRow readRow = read.Templates.FindByGroupTitleLocale(DocumentGroup.ForExport, "Quote", 2057);

            string target = Path.Combine(_dir, "out.xlsm");
            // The target is first filled with 10000 zero bytes. Equality with the 4096 original
            // then proves that the export replaces the file instead of writing over its start.
            File.WriteAllBytes(target, new byte[10000]);
            readRow.ExportDocument(target);
            Assert.Equal(original, File.ReadAllBytes(target));

            string rtf = @"{\rtf1\ansi\deff0 {\fonttbl {\f0 Arial;}} Caf\'e9 \u8364? Hello\par}";
            readRow.CompressDocument(rtf);
            Assert.Equal(rtf, readRow.DecompressDocument());
            Assert.EndsWith(".rtf", readRow.GetTemporaryFilename());
        }

        [Fact]
        public void FindByGroupTitleLocale_MatchesAllThreeAndSkipsDeleted()
        {
            TemplateDocuments ds = new TemplateDocuments();
            TemplateDocuments.TemplatesRow uk = AddTemplate(ds, DocumentGroup.SolveDPHTMLResults, "Report", 2057);
            TemplateDocuments.TemplatesRow fr = AddTemplate(ds, DocumentGroup.SolveDPHTMLResults, "Report", 1036);
            AddTemplate(ds, DocumentGroup.ForExport, "Summary", 2057);
            // AcceptChanges makes the later Delete mark the row as Deleted and keep it in the
            // table, so the lookup has to skip deleted rows itself.
            ds.AcceptChanges();

            Assert.Same(fr, ds.Templates.FindByGroupTitleLocale(DocumentGroup.SolveDPHTMLResults, "Report", 1036));
            Assert.Same(uk, ds.Templates.FindByGroupTitleLocale(DocumentGroup.SolveDPHTMLResults, "Report", 2057));
            // A match needs group, title and locale together; a right title in the wrong group, or
            // the reverse, gives null.
            Assert.Null(ds.Templates.FindByGroupTitleLocale(DocumentGroup.ForExport, "Report", 2057));
            Assert.Null(ds.Templates.FindByGroupTitleLocale(DocumentGroup.SolveDPHTMLResults, "Summary", 2057));
            uk.Delete();
            Assert.Null(ds.Templates.FindByGroupTitleLocale(DocumentGroup.SolveDPHTMLResults, "Report", 2057));
        }

        [Fact]
        public void SAPConfigX_ParentFirstImportWithMissingParent_FlagsOrphansWhenConstraintsOn()
        {
            SAPConfigX ds = new SAPConfigX();
            ds.EnforceConstraints = false;
            ds.Product.Rows.Add("P1");
            ds.SelectionGroup.Rows.Add("P1", "G1");
            ds.SelectionGroup.Rows.Add("P2", "G1");
            ds.SelectionData.Rows.Add("P1", "G1", "N1");
            ds.SelectionData.Rows.Add("P1", "G2", "N2");
            ds.Table3d.Rows.Add("P1", "G1", "N1", "R1");
            // The orphans are SelectionGroup (P2, G1) with no product, SelectionData (P1, G2, N2)
            // with no group and Table3d part N9 with no SelectionData row; Product has no parent
            // and no error.
            ds.Table3d.Rows.Add("P1", "G1", "N9", "R1");

            Assert.ThrowsAny<ConstraintException>(() => ds.EnforceConstraints = true);
            Assert.Empty(ds.Product.GetErrors());
            Assert.Equal("P2", Assert.Single(ds.SelectionGroup.GetErrors())[ds.SelectionGroup.ProductCodeColumn]);
            Assert.Equal("N2", Assert.Single(ds.SelectionData.GetErrors())[ds.SelectionData.PartNumberColumn]);
            Assert.Equal("N9", Assert.Single(ds.Table3d.GetErrors())[ds.Table3d.PartNumberColumn]);

            ds.SelectionGroup.Rows.Add("P1", "G2");
            ds.Product.Rows.Add("P2");
            ds.Table3d.GetErrors()[0].Delete();
            // Adding the missing parents and deleting the orphan Table3d row clears every cause,
            // so constraints can be turned on without throwing.
            ds.EnforceConstraints = true;
            Assert.True(ds.EnforceConstraints);
        }

        [Fact]
        public void SelectionData_UpdateGroupNameDesc_CopiesTheGroupsTextInTheNewLanguage()
        {
            TextStrings ts = new TextStrings();
            SAPConfigX ds = new SAPConfigX();
            ds.Product.Rows.Add("P1");
            DataRow group = ds.SelectionGroup.Rows.Add("P1", "G1");
            group[ConfigDataTable.ShortNameColumnName] = "Flange";
            DataRow part = ds.SelectionData.Rows.Add("P1", "G1", "N1");
            // This gives the group its text-string key, which the French row then reuses so that
            // the two are linked.
            ds.SelectionGroup.CreateUKTextStrings(ts);
            TextStrings.StringsRow french = ts.Strings.NewStringsRow();
            french.PK = (Guid)group[TextStrings.TextStringsName];
            french.LocaleID = (int)Languages._FRENCH;
            french.ShortName = "Bride";
            french.LongDescription = "Bride de raccordement";
            ts.Strings.AddStringsRow(french);
            // Changes are accepted so that the RowState check below can show that the copy leaves
            // the part row Unchanged.
            ds.AcceptChanges();

            ds.SelectionGroup.UpdateLanguage(ts, Languages._FRENCH);
            // After the group has switched to French, the part row takes its group name and
            // description from that group.
            ds.SelectionData.UpdateGroupNameDesc();
            Assert.Equal("Bride", part["GroupName"]);
            Assert.Equal("Bride de raccordement", part["GroupDescription"]);
            Assert.Equal(DataRowState.Unchanged, part.RowState);

            // A package holding a duplicate group key: the first of the two groups is taken.
            ds.EnforceConstraints = false;
            // Constraints are off so a second (P1, G1) group can be added; its text "Second" must
            // not replace "Bride".
            ds.SelectionGroup.Rows.Add("P1", "G1")[ConfigDataTable.ShortNameColumnName] = "Second";
            ds.SelectionData.UpdateGroupNameDesc();
            Assert.Equal("Bride", part["GroupName"]);
        }

        [Fact]
        public void CheckandLoadDataFile_LoadsAGoodFileAndRejectsBadOnes()
        {
            // These are the tables the file must contain for the check to pass.
            List<string> tables = new List<string> { "ProductItem", "Fluids" };
            UserData written = new UserData();
            Guid pk = Guid.NewGuid();
            written.ProductItem.Rows.Add(pk, "TB-1", "Torbar");
            written.Fluids.Rows.Add("Steam", true);
            string good = Path.Combine(_dir, "good.xml");
            written.WriteXml(good);

            UserData ds = new UserData();
            string error;
            Assert.True(DataFileVersionUpdater.CheckandLoadDataFile(good, ds, tables, out error));
            Assert.Equal("TB-1", ds.ProductItem.Rows.Find(pk)["ProductCode"]);
            Assert.Equal(true, ds.Fluids.Rows.Find("Steam")["IsGas"]);

            string notXml = Path.Combine(_dir, "bad.xml");
            // Rejected cases are a file that is not XML and a valid file whose Fluids table is
            // empty.
            File.WriteAllText(notXml, "not a data file");
            written.Fluids.Clear();
            string noFluids = Path.Combine(_dir, "nofluids.xml");
            written.WriteXml(noFluids);
            foreach (string bad in new[] { notXml, noFluids })
            {
                ds = new UserData();
                Assert.False(DataFileVersionUpdater.CheckandLoadDataFile(bad, ds, tables, out error));
                // The error names the file path, and the data set is left without product rows.
                Assert.Contains(bad, error);
                Assert.Equal(0, ds.ProductItem.Count);
            }
        }

        [Theory]
        [InlineData(@"{\rtf1\ansi Hello world\par}", DialogResult.OK, true)]
        [InlineData(null, DialogResult.OK, false)]
        [InlineData(@"{\rtf1\ansi Hello world\par}", DialogResult.Cancel, false)]
        public void Editor_ReturnsTheEditedDocumentOnlyOnOkWithText(string rtf, DialogResult result, bool returned)
        {
            using (frmEditor dlg = new frmEditor(EditorType.SelectableRowsTemplates) { EditingTemplate = true, DocTitle = "Quote" })
            {
                bool asked = false;
                // Setting DialogResult inside the handler closes the modal dialog, so ShowDialog
                // returns that result; asked shows that the event fired while the dialog was
                // shown.
                dlg.EditorSettings += (s, e) =>
                {
                    asked = true;
                    dlg.DialogResult = result;
                };
                dlg.Document = rtf;
                dlg.ValidFor = TemplateValidFor.LorvoTec;
                Assert.Equal(result, dlg.ShowDialog());
                Assert.True(asked);
                Assert.Equal(TemplateValidFor.LorvoTec, dlg.ValidFor);
                // Document is kept only when the result is OK and there was text to edit;
                // otherwise it is null.
                if (returned)
                {
                    Assert.StartsWith(@"{\rtf", dlg.Document);
                    Assert.Contains("Hello world", dlg.Document);
                }
                else
                {
                    Assert.Null(dlg.Document);
                }
            }
        }
    }
}
