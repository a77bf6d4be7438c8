/*
 * Unit tests for the CustomItems library that need no window. Each test builds its data sets in
 * memory and sends them through a CSV, XML-document, version-history or language path. It then
 * checks the result against the input or against a traced value. Reader turns literal text into a
 * stream reader, so the CSV imports can read from memory instead of from a file. The tests share
 * no state. Only the DataStore test touches disk, and it deletes its temp file in finally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using CustomItems;
using CustomItems.UnitsEtc;
using Xunit;

namespace Tests
{
    public class CustomItemsTests
    {
        /// <summary>
        /// Wraps the UTF-8 bytes of text in a reader. This lets the imports below take literal CSV
        /// wherever they expect a StreamReader.
        /// </summary>
        private static StreamReader Reader(string text)
        {
            return new StreamReader(new MemoryStream(Encoding.UTF8.GetBytes(text)));
        }

        [Fact]
        public void CsvExportThenImportGivesTheSameRows()
        {
            TextStrings ts = new TextStrings();
            ConfigDataTable source = new ConfigDataTable("T");
            source.AddColumn("Name", typeof(string), true);
            source.AddColumn("Value", typeof(double));
            source.AddColumn("When", typeof(DateTime));
            source.AddColumn("Flag", typeof(bool));
            source.AddColumn("Id", typeof(Guid));
            source.AddColumn("Data", typeof(byte[]));
            // The row values below show that this adds three columns after Data: a Guid key named
            // TextStrings.TextStringsName, then ShortName and LongDescription.
            source.AddTextColumns();
            // The first row packs a comma, embedded quotes and a CRLF into one field, so the
            // export has to quote and escape it. The 0.1 and the millisecond DateTime check that
            // numbers and dates come back exactly equal.
            source.Rows.Add("a, \"quoted\"\r\nline", 0.1, new DateTime(2020, 1, 2, 3, 4, 5, 6), true, Guid.NewGuid(), new byte[] { 1, 2, 255 }, Guid.NewGuid(), "short", "long");
            source.Rows.Add("b", DBNull.Value, DBNull.Value, false, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, "only long");
            // Accepting here leaves the two rows Unchanged. The row added next is in the Added
            // state, and DataRow.Delete on an Added row detaches it, so source still holds two
            // rows.
            source.AcceptChanges();
            source.Rows.Add("deleted").Delete();

            string csv = CSVUtilities.ExportWithHeaders(source, source.GetColumnsForImportExport(ts), ts);
            // The header follows column order but leaves out the Guid key column. The six declared
            // columns are followed by only ShortName and LongDescription.
            Assert.StartsWith("Name,Value,When,Flag,Id,Data,ShortName,LongDescription" + Environment.NewLine, csv);

            // Clone copies the schema but no rows, so target starts empty with the same columns.
            ConfigDataTable target = (ConfigDataTable)source.Clone();
            CSVUtilities.ImportWithHeaders(Reader(csv), target, source.GetColumnsForImportExport(ts), ts);

            Assert.Equal(2, target.Rows.Count);
            for (int r = 0; r < 2; r++)
            {
                foreach (DataColumn c in source.Columns)
                {
                    // The key column is never written to the CSV, so the imported rows keep it
                    // null while every other column must match the source.
                    object expected = c.ColumnName == TextStrings.TextStringsName ? DBNull.Value : source.Rows[r][c.ColumnName];
                    Assert.Equal(expected, target.Rows[r][c.ColumnName]);
                }
            }
        }

        [Fact]
        public void TwoDLookupRoundTripsThroughCsvAndTheSavedDocument()
        {
            // The header gives a key column, two numeric columns and a text column. The second
            // data row has an empty numeric cell and an empty Note, and the first quotes a comma
            // inside Note.
            const string csv = "Size,40,80,Note\r\n1,2.5,3,\"x, y\"\r\n2,,4.5,\r\n";
            PipeSizes ds = new PipeSizes();
            CSVUtilities.Import2DLookupData(Reader(csv), ds._PipeSizes);
            // The column types come from the data: 40 holds only numbers or blanks and becomes
            // double, while Note holds text and stays string.
            Assert.Equal(typeof(double), ds._PipeSizes.Columns["40"].DataType);
            Assert.Equal(typeof(string), ds._PipeSizes.Columns["Note"].DataType);
            // Export must rebuild the text byte for byte, including the quoted "x, y" and the
            // empty cells. Only the platform newline is normalised to CRLF for the comparison.
            Assert.Equal(csv, CSVUtilities.Export2DLookupData(ds._PipeSizes).Replace(Environment.NewLine, "\r\n"));

            // saved as in the package, loaded as frmMain loads it: Reset, ReadXmlSchema, ReadXml
            DataStore store = new DataStore();
            using (MemoryStream ms = new MemoryStream())
            {
                // WriteSchema stores the imported column set with the data, because a new
                // PipeSizes lacks those CSV-driven columns until ReadXmlSchema adds them.
                ds.WriteXml(ms, XmlWriteMode.WriteSchema);
                store.SetDocument("PipeSizes", ms);
            }
            PipeSizes loaded = new PipeSizes();
            using (MemoryStream mem = store.GetDocument("PipeSizes"))
            {
                loaded._PipeSizes.Reset();
                loaded._PipeSizes.ReadXmlSchema(mem);
                // ReadXmlSchema leaves the stream past the schema, so it is rewound before ReadXml
                // reads the same document again.
                mem.Seek(0, SeekOrigin.Begin);
                loaded._PipeSizes.ReadXml(mem);
            }
            Assert.Equal(CSVUtilities.Export2DLookupData(ds._PipeSizes), CSVUtilities.Export2DLookupData(loaded._PipeSizes));
        }

        [Fact]
        public void DataStoreKeepsDocumentsAndHistoryThroughAFile()
        {
            // A GUID file name keeps parallel runs from sharing or overwriting the file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                DataStore store = new DataStore();
                // A new store reports version 0, no minimum version, empty change notes and no
                // version info.
                Assert.Equal(0, store.GetVersion());
                Assert.Null(store.GetMinimumCompatibleApplicationVersion());
                Assert.Equal(string.Empty, store.ReadChangeNotes(true));
                Assert.Empty(store.ReadVersionInfo(true));

                store.SetVersion(1.0, null, "first");
                store.SetVersion(1.05, "2.1", "second");
                using (MemoryStream ms = new MemoryStream(new byte[] { 7, 8, 9 }))
                {
                    // The stream is left at its end. The later checks prove that SetDocument
                    // stores all three bytes anyway and that GetDocument hands back a stream at
                    // position 0.
                    ms.Seek(0, SeekOrigin.End);
                    store.SetDocument("Strings", ms);
                }
                store.WriteXml(file, XmlWriteMode.WriteSchema);

                DataStore loaded = new DataStore();
                loaded.ReadXml(file, XmlReadMode.IgnoreSchema);
                using (MemoryStream doc = loaded.GetDocument("Strings"))
                {
                    Assert.Equal(0, doc.Position);
                    Assert.Equal(new byte[] { 7, 8, 9 }, doc.ToArray());
                }
                // A name never stored gives an empty stream rather than null.
                Assert.Equal(0, loaded.GetDocument("Missing").Length);
                Assert.Equal(1.05, loaded.GetVersion());
                Assert.Equal("2.1", loaded.GetMinimumCompatibleApplicationVersion());
                Assert.Equal("second", loaded.ReadChangeNotes(true));
                // With false, all change notes come back newest first, joined by newlines:
                // "second", then "first".
                Assert.Equal("second" + Environment.NewLine + "first", loaded.ReadChangeNotes(false));
                var info = loaded.ReadVersionInfo(true);
                // The info list alternates label and value. The even indices hold the four labels,
                // so index 5 is the value after "Change notes".
                Assert.Equal(new[] { "Version", "Minimum compatible application version", "Change notes", "Date" }, info.Where((s, i) => i % 2 == 0));
                Assert.Equal("second", info[5]);
                // After the default sort, the view puts the latest version (1.05, "second") at
                // index 0.
                loaded.SetDefaultSortForVersionHistory();
                Assert.Equal("second", loaded.VersionHistory.DefaultView[0]["ChangeNotes"]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UnitTextGoesToUKStringsAndBackInAnotherLanguage()
        {
            TextStrings ts = new TextStrings();
            UnitsPressure units = new UnitsPressure();
            // Row values are the name, two numbers, the text key left null, ShortName and
            // LongDescription. "psi" has no long text, and "blank" gives only three values, so its
            // text columns stay null.
            units.Pressure.Rows.Add("bar", 1e5, 0, DBNull.Value, "bar", "Bar");
            units.Pressure.Rows.Add("psi", 6894.76, 0, DBNull.Value, "psi", DBNull.Value);
            units.Pressure.Rows.Add("blank", 1, 0);
            units.AcceptChanges();

            // One string row is made per unit row, three in all, and each unit row gets the Guid
            // of its string row in the key column.
            units.CreateUKTextStrings(ts);
            Assert.Equal(3, ts.Strings.Rows.Count);
            Guid bar = (Guid)units.Pressure.Rows[0][TextStrings.TextStringsName];
            Assert.Equal("Bar", ts.Strings.FindByPKLocaleID(bar, (int)Languages._ENGLISH_UK).LongDescription);
            // The Guid key column is not offered for import or export.
            Assert.DoesNotContain(TextStrings.TextStringsName, units.GetColumnsForImportExport(ts).AllKeys);

            // Only the "blank" row carries no text, so removing blanks takes the count from 3 to
            // 2.
            ts.RemoveBlanks();
            ts.AcceptChanges();
            units.AcceptChanges();
            Assert.Equal(2, ts.Strings.Rows.Count);

            TextStrings.StringsRow french = ts.Strings.NewStringsRow();
            french.PK = bar;
            french.LocaleID = (int)Languages._FRENCH;
            french.ShortName = "bar (fr)";
            ts.Strings.AddStringsRow(french);

            // Only bar has a French row. psi keeps its UK text "psi", as the next asserts show.
            units.UpdateLanguage(ts, Languages._FRENCH);
            Assert.Equal("bar (fr)", units.Pressure.Rows[0]["ShortName"]);
            Assert.Equal("psi", units.Pressure.Rows[1]["ShortName"]);
            // Accepting changes earlier and finding the row still Unchanged here shows that
            // switching language does not count as an edit.
            Assert.Equal(DataRowState.Unchanged, units.Pressure.Rows[0].RowState);
        }

        [Fact]
        public void FluidLookupRowsMoveAndGroupNamesFollowTheCategory()
        {
            SupportedFluids fluids = new SupportedFluids();
            fluids.FluidCategory.Rows.Add("HC", DBNull.Value, "Hydrocarbons");
            fluids.FluidLibrary.Rows.Add("Methane", "HC", true);
            // The two lookup rows share fluid, temperature and pressure but differ in density
            // (0.65 and 0.66).
            fluids.Lookup.Rows.Add("Methane", 300, 1e5, 0.65, 1.1e-5);
            fluids.Lookup.Rows.Add("Methane", 300, 1e5, 0.66, 1.1e-5);
            fluids.SaturationData.Rows.Add("Methane", 150, 1e6);

            // Lookup rows move into FluidProperties and saturation rows into FluidSaturation. The
            // duplicate pair collapses to a single row holding the later density, 0.66, and Lookup
            // is left empty.
            fluids.ProcessLookupData();
            // GroupName is filled from the category's long text, "Hydrocarbons", through the
            // fluid's "HC" category key.
            fluids.FluidLibrary.UpdateGroupName();

            Assert.Empty(fluids.Lookup.Rows);
            Assert.Equal(0.66, fluids.Tables["FluidProperties"].Rows.Cast<DataRow>().Single()["Density_kgm3"]);
            Assert.Single(fluids.Tables["FluidSaturation"].Rows);
            Assert.Equal("Hydrocarbons", fluids.FluidLibrary.Rows[0]["GroupName"]);
        }

        [Fact]
        public void ParsersFollowTheirRules()
        {
            // A range covers a field's leading comma and quotes: (4,8) spans ,"3" and (8,9) is a
            // lone comma. The empty field gives null, and the exponent form -4e2 gives -400.
            const string line = "12.5,\"3\",,-4e2";
            Assert.Equal(12.5, CSVUtilities.ParseStringToDouble(line, 0, 4));
            Assert.Equal(3, CSVUtilities.ParseStringToDouble(line, 4, 8));
            Assert.Null(CSVUtilities.ParseStringToDouble(line, 8, 9));
            Assert.Equal(-400, CSVUtilities.ParseStringToDouble(line, 9, line.Length));

            // The digit string is rejected even though it is numeric, and on failure the out value
            // is the default passed in, ForExport.
            Assert.False("1036".TryParse(false, out DocumentGroup group, DocumentGroup.ForExport));
            Assert.Equal(DocumentGroup.ForExport, group);
            // The lower-case name fails with the flag false and matches ProStealth with it true.
            Assert.False("prostealth".TryParse(false, out group));
            Assert.True("prostealth".TryParse(true, out group));
            Assert.Equal(DocumentGroup.ProStealth, group);
            Assert.True("x_Planning.xlsm".Contains("planning", StringComparison.OrdinalIgnoreCase));
            // Equal absorbs the rounding error in 1.0 + 0.05, but a difference of 1e-7 still
            // counts as unequal.
            Assert.True(NumberFormatParse.Equal(1.05, 1.0 + 0.05) && !NumberFormatParse.Equal(1.05, 1.0500001));
        }
    }
}
