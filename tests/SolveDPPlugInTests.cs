/*
 * Checks typed DataSets from the plug-in directly, with no form. The tests cover the
 * business-logic summary, which joins logic rows to their rules, and the row errors raised when
 * constraints are turned back on after loose inserts. They also cover an XML round trip of design
 * data done the way the loaders read it: first the whole set, then the variable-column
 * JouleThomson table again with the saved schema.
 */
using System.Data;
using System.IO;
using System.Linq;
using SolveDPPlugIn;
using SolveDPPlugIn.Nozzle;
using SolveDPPlugIn.RestrictionOrifice;
using SolveDPPlugIn.Torbar;
using Xunit;

namespace Tests
{
    public class SolveDPPlugInTests
    {
        [Fact]
        public void NormaliseBusinessLogicJoinsEachLogicRowWithItsRuleInOrder()
        {
            BusinessRulesAndLogic ds = new BusinessRulesAndLogic();
            ds.BusinessRules.Rows.Add("R1", "Check", "LineSize > 50", true, "note");
            ds.BusinessRules.Rows.Add("R2", "Limit", "DP < 2500", false, null);
            ds.BusinessRules.Rows.Add("R3", "Check", "Beta < 0.75", true, null);
            // Logic rows are added out of rule order, R2 before R1, to show that the summary
            // follows logic order rather than rule order.
            ds.BusinessLogic.Rows.Add("R2", "b");
            ds.BusinessLogic.Rows.Add("R1", "x");
            ds.BusinessLogic.Rows.Add("R2", "a");

            ds.BusinessLogicSummary.NormaliseBusinessLogic();
            // A second call must give the same three rows as the first, not six.
            ds.BusinessLogicSummary.NormaliseBusinessLogic();

            // Rebuilt, not appended; numbered per rule in the logic's order; R3 has no logic.
            string[] rows = ds.BusinessLogicSummary.Rows.Cast<DataRow>()
                .Select(r => string.Join("|", r.ItemArray)).ToArray();
            // The number counts logic rows per rule as they come: R2's "b" is 1, R1's "x" is 1 and
            // R2's "a" is 2. R3 appears nowhere, and the note column is not in the summary.
            Assert.Equal(new[] { "R2|1|Limit|DP < 2500|False|b", "R1|1|Check|LineSize > 50|True|x", "R2|2|Limit|DP < 2500|False|a" }, rows);

            // Logic must belong to a known rule.
            Assert.Throws<InvalidConstraintException>(() => ds.BusinessLogic.Rows.Add("R9", "y"));
        }

        [Fact]
        public void EnablingConstraintsAfterAnImportFlagsDuplicatesAndMissingParents()
        {
            TorbarDesignData ds = new TorbarDesignData();
            // Constraints are off so that a duplicate key and an orphan can be added, as an import
            // with loose rows would do.
            ds.EnforceConstraints = false;
            ds.TorbarData.Rows.Add("T1", 50.0, 500.0);
            ds.KFactors.Rows.Add("T1", 50.0, 0.6);
            ds.KFactors.Rows.Add("T1", 50.0, 0.7);
            ds.KFactors.Rows.Add("T1", 80.0, 0.7);
            ds.MaxDP.Rows.Add("T9", 80.0, 2500.0);

            Assert.Throws<ConstraintException>(() => ds.EnforceConstraints = true);

            Assert.False(ds.TorbarData.HasErrors);
            // Both rows sharing (T1, 50) are flagged, while (T1, 80) is not, even though it
            // repeats the 0.7 factor.
            Assert.Equal(new[] { 0.6, 0.7 }, ds.KFactors.GetErrors().Select(r => (double)r["KFactor"]));
            Assert.Contains("unique", ds.KFactors.GetErrors()[0].RowError);
            // MaxDP row T9 has no TorbarData parent, so the foreign key marks it.
            Assert.Equal("T9", Assert.Single(ds.MaxDP.GetErrors())["Model"]);
            Assert.Contains("FK_TorbarData_MaxDP", ds.MaxDP.GetErrors()[0].RowError);
        }

        [Fact]
        public void DesignDataReloadsFromThePackageAsTheLoadersReadIt()
        {
            // The JouleThomson lookup has no fixed columns: the loader reads the DataSet, then
            // re-reads that table with the saved schema (frmMain.10.cs, LoadDesignData).
            RestrictionDesignData saved = new RestrictionDesignData();
            // JouleThomson gets its columns at run time: a pressure column plus one column per
            // temperature, named by the temperature.
            saved.JouleThomson.Columns.Add("Pressure", typeof(double));
            saved.JouleThomson.Columns.Add("300", typeof(double));
            saved.JouleThomson.Rows.Add(1e5, 2.5);
            saved.GasPropertyFactor.Rows.Add("Air", 1.2);
            using (MemoryStream ms = new MemoryStream())
            {
                // WriteSchema puts the schema inline, and the JouleThomson table is later read
                // again from that schema.
                saved.WriteXml(ms, XmlWriteMode.WriteSchema);
                ms.Seek(0, SeekOrigin.Begin);
                RestrictionDesignData ds = new RestrictionDesignData();
                // IgnoreSchema loads data into the typed schema only and discards data that does
                // not match it, so the run-time JouleThomson columns are lost at this step.
                ds.ReadXml(ms, XmlReadMode.IgnoreSchema);
                // Reset drops the table's rows and columns so that ReadXmlSchema can rebuild them.
                ds.JouleThomson.Reset();
                // Each read starts at the beginning of the stream again, because the previous read
                // leaves the position at the end.
                ms.Seek(0, SeekOrigin.Begin);
                ds.JouleThomson.ReadXmlSchema(ms);
                ms.Seek(0, SeekOrigin.Begin);
                ds.JouleThomson.ReadXml(ms);

                Assert.Equal(1.2, ds.GasPropertyFactor.Rows[0]["Factor"]);
                Assert.Equal(2.5, ds.JouleThomson.Rows[0]["300"]);
            }

            // A DataSet without tables saves and loads as well.
            using (MemoryStream ms = new MemoryStream())
            {
                // The test passes if writing and reading the table-less set throws nothing.
                new NozzleDesignData().WriteXml(ms, XmlWriteMode.WriteSchema);
                ms.Seek(0, SeekOrigin.Begin);
                new NozzleDesignData().ReadXml(ms, XmlReadMode.IgnoreSchema);
            }
        }
    }
}
