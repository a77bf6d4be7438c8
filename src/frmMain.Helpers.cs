/*
 * Moves the form's data sets to and from files. It converts the water/steam table to and from a
 * CSV layout, copies HTML result templates and images between folders and the template and
 * text-string data sets, and packs every configuration data set into one XML file and back. The
 * methods that open a dialog return false, or an empty file name, when the dialog is cancelled.
 * Most methods send exceptions to ErrorHandling.ErrorReporter and return false. The folder imports
 * and exports report a failure on one file or row and then carry on, so true only means the pass
 * over the folder finished. The compact save stores each data set as a named document inside
 * dsConfig, and the load reads each document back by that name.
 */
using CustomItems;
using CustomItems.UnitsEtc;
using DevComponents.DotNetBar;
using SolveDPPlugIn;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UtilityForms;
using static UtilityForms.TemplateDocuments;

namespace Application_Configurator
{
    public partial class frmMain
    {
        /// <summary>
        /// Reads a steam table CSV in the layout ExportWaterSteamData writes. The layout is a title
        /// line, then four header lines (pressure, saturation temperature, liquid and vapour
        /// density) whose first field is a label, then a caption line, then one line per
        /// temperature holding the temperature and one density per header column. It returns true
        /// on success. On any exception it restores the earlier contents of the data set and
        /// returns false.
        /// </summary>
        private bool ImportWaterSteamData(string filename)
        {
            // The copy is taken before the try so that the catch can put the old rows back with
            // Clear and Merge.
            DataSet dsOld = dsWaterSteam.Copy();
            try
            {
                using (StreamReader sr = new StreamReader(filename, Encoding.Default))
                {
                    // The title line is skipped, and the next four lines are kept as header lines.
                    sr.ReadLine();
                    string sl1 = sr.ReadLine();
                    string sl2 = sr.ReadLine();
                    string sl3 = sr.ReadLine();
                    string sl4 = sr.ReadLine();
                    // This is the caption line that the export writes before the data lines, and
                    // it holds no values.
                    sr.ReadLine();

                    //scan for fields
                    Regex rx = new Regex(",(?=([^\"]*\"[^\"]*\")*(?![^\"]*\"))");
                    // Each match is the position of a comma with an even number of double quotes
                    // after it, which is a comma outside any quoted field. Fields are cut between
                    // consecutive comma positions. Example: "Pressure (Pa),100000,200000" has
                    // commas at 13 and 20, so its fields are the label, the text between 13 and
                    // 20, and the text from 20 to the end.
                    MatchCollection mtch1 = rx.Matches(sl1);
                    MatchCollection mtch2 = rx.Matches(sl2);
                    MatchCollection mtch3 = rx.Matches(sl3);
                    MatchCollection mtch4 = rx.Matches(sl4);

                    // Holds one HeaderInfoRow per pressure column, in file order, so that
                    // data-line column i can be linked to HIrows[i].
                    List<SteamTable.HeaderInfoRow> HIrows = new List<SteamTable.HeaderInfoRow>();
                    // The whole data set is cleared before parsing; a failure part-way through
                    // restores the previous contents (see below).
                    dsWaterSteam.Clear();

                    for (int i = 1; i < mtch1.Count; i++)
                    {
                        HIrows.Add
                        (
                                    dsWaterSteam.HeaderInfo.AddHeaderInfoRow
                                    (
                                        CSVUtilities.ParseStringToDouble(sl1, mtch1[i - 1].Index, mtch1[i].Index).Value,
                                        CSVUtilities.ParseStringToDouble(sl2, mtch2[i - 1].Index, mtch2[i].Index).Value,
                                        CSVUtilities.ParseStringToDouble(sl3, mtch3[i - 1].Index, mtch3[i].Index).Value,
                                        CSVUtilities.ParseStringToDouble(sl4, mtch4[i - 1].Index, mtch4[i].Index).Value
                                    )
                        );
                    }

                    // The last column has no comma after it, so it runs from the last comma to the
                    // end of each line. A header line with no comma makes Count - 1 equal to -1,
                    // and the indexing throws.
                    HIrows.Add
                    (
                        dsWaterSteam.HeaderInfo.AddHeaderInfoRow
                        (
                                CSVUtilities.ParseStringToDouble(sl1, mtch1[mtch1.Count - 1].Index, sl1.Length).Value,
                                CSVUtilities.ParseStringToDouble(sl2, mtch2[mtch2.Count - 1].Index, sl2.Length).Value,
                                CSVUtilities.ParseStringToDouble(sl3, mtch3[mtch3.Count - 1].Index, sl3.Length).Value,
                                CSVUtilities.ParseStringToDouble(sl4, mtch4[mtch4.Count - 1].Index, sl4.Length).Value
                        )
                    );

                    // Data lines are read until an empty line or the end of the file. ReadLine
                    // returns null at the end, and IsNullOrEmpty also stops on null.
                    string sl = sr.ReadLine();
                    while (!string.IsNullOrEmpty(sl))
                    {
                        MatchCollection mtch = rx.Matches(sl);
                        // The temperature is the text before the first comma, so a data line with
                        // no comma throws here.
                        double Temperature = CSVUtilities.ParseStringToDouble(sl, 0, mtch[0].Index).Value;
                        // Density column i sits after comma i and pairs with HIrows[i]. A line
                        // with fewer density fields than header columns throws, and extra fields
                        // on a longer line are ignored.
                        for (int i = 0; i < HIrows.Count; i++)
                        {
                            // Each field before the last comma on this line ends at the next
                            // comma. The field after the last comma ends at the end of the line.
                            if (i < mtch.Count - 1)
                            {
                                dsWaterSteam.PressTempDensity.AddPressTempDensityRow
                                (
                                    HIrows[i],
                                    Temperature,
                                    CSVUtilities.ParseStringToDouble(sl, mtch[i].Index, mtch[i + 1].Index).Value
                                );
                            }
                            else
                            {
                                dsWaterSteam.PressTempDensity.AddPressTempDensityRow
                                (
                                    HIrows[i],
                                    Temperature,
                                    CSVUtilities.ParseStringToDouble(sl, mtch[i].Index, sl.Length).Value
                                );
                            }
                        }
                        sl = sr.ReadLine();
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Clear removes any rows added before the failure, and Merge then brings back the
                // copy taken on entry.
                dsWaterSteam.Clear();
                dsWaterSteam.Merge(dsOld);
                ErrorHandling.ErrorReporter("ImportWaterSteamData", e, true);
                return false;
            }
        }

        /// <summary>
        /// Asks for a target file and passes it to the overload below. Returns false when the
        /// dialog is cancelled.
        /// </summary>
        private bool ExportWaterSteamData()
        {
            try
            {
                SaveFileDialog dlgSave = new SaveFileDialog();
                dlgSave.Title = "Export Water/Steam data";
                dlgSave.DefaultExt = "CSV";
                dlgSave.Filter = Properties.Resources.FileFilterCSV;
                dlgSave.FileName = "WaterSteam.csv";
                dlgSave.OverwritePrompt = true;
                if (dlgSave.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) { return false; }
                return ExportWaterSteamData(dlgSave.FileName);
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ExportWaterSteamData", e, true);
                return false;
            }
        }

        /// <summary>
        /// Writes the steam table in the layout ImportWaterSteamData reads. All numbers use the
        /// invariant culture, so the decimal separator is always a point and never clashes with the
        /// comma between fields.
        /// </summary>
        private bool ExportWaterSteamData(string filename)
        {
            try
            {
                using (StreamWriter swrtr = new StreamWriter(filename, false, Encoding.Default))
                {
                    swrtr.WriteLine("Steam table Export");

                    StringBuilder sl1 = new StringBuilder();
                    sl1.Append("Pressure (Pa)");

                    StringBuilder sl2 = new StringBuilder();
                    sl2.Append("Saturation Temp (K)");

                    StringBuilder sl3 = new StringBuilder();
                    sl3.Append("Density (Liquid) at Sat. Temp (kg/m³)");

                    StringBuilder sl4 = new StringBuilder();
                    sl4.Append("Density (Vapour) at Sat. Temp (kg/m³)");

                    // Header columns are ordered by ascending pressure, and within each
                    // temperature the density rows below are also sorted by pressure, so density i
                    // on a line lines up with header column i. This holds only if every
                    // temperature has a density for every pressure. The sort stays set on the
                    // table's DefaultView after the export.
                    dsWaterSteam.HeaderInfo.DefaultView.Sort = dsWaterSteam.HeaderInfo.Pressure_PaAColumn.ColumnName + " ASC";
                    foreach (DataRowView drv in dsWaterSteam.HeaderInfo.DefaultView)
                    {
                        if (drv.Row != null)
                        {
                            SteamTable.HeaderInfoRow HIr = (SteamTable.HeaderInfoRow)drv.Row;
                            // Deleted rows are skipped because reading their fields throws.
                            if (HIr.RowState != DataRowState.Deleted)
                            {
                                sl1.AppendFormat(CultureInfo.InvariantCulture, ",{0}", HIr.Pressure_PaA);
                                sl2.AppendFormat(CultureInfo.InvariantCulture, ",{0}", HIr.SaturationTemperature_K);
                                sl3.AppendFormat(CultureInfo.InvariantCulture, ",{0}", HIr.LiquidDensityAtSatTemp_kgm3);
                                sl4.AppendFormat(CultureInfo.InvariantCulture, ",{0}", HIr.VapourDensityAtSatTemp_kgm3);
                            }
                        }
                    }
                    swrtr.WriteLine(sl1);
                    swrtr.WriteLine(sl2);
                    swrtr.WriteLine(sl3);
                    swrtr.WriteLine(sl4);
                    // The caption is written without a line break. Each new temperature starts
                    // with NewLine, which ends the caption line and every data line before it.
                    swrtr.Write("Temp (K),Density (kg/m³)");
                    dsWaterSteam.PressTempDensity.DefaultView.Sort = dsWaterSteam.PressTempDensity.Temperature_KColumn.ColumnName + " ASC, " + dsWaterSteam.PressTempDensity.Pressure_PaAColumn.ColumnName + " ASC";

                    // double.MinValue makes the first row open a new line. Example: the rows (300
                    // K, 1e5 Pa, 996), (300 K, 2e5 Pa, 997) and (310 K, 1e5 Pa, 993) produce the
                    // lines "300,996,997" and "310,993".
                    double LastTemp = double.MinValue;
                    foreach (DataRowView drv in dsWaterSteam.PressTempDensity.DefaultView)
                    {
                        if (drv.Row != null)
                        {
                            SteamTable.PressTempDensityRow PTDr = (SteamTable.PressTempDensityRow)drv.Row;
                            if (PTDr.RowState != DataRowState.Deleted)
                            {
                                if (!NumberFormatParse.Equal(LastTemp, PTDr.Temperature_K))
                                {
                                    swrtr.Write(string.Format(CultureInfo.InvariantCulture, "{0}{1}", Environment.NewLine, PTDr.Temperature_K));
                                    LastTemp = PTDr.Temperature_K;
                                }
                                // Each density is appended to the current temperature line with a
                                // leading comma, in ascending pressure order.
                                swrtr.Write(string.Format(CultureInfo.InvariantCulture, ",{0}", PTDr.Density_kgm3));
                            }
                        }
                    }
                    // Ends the last data line. The import stops at the empty line or end of file
                    // that follows.
                    swrtr.Write(Environment.NewLine);
                    return true;
                }
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ExportWaterSteamData", e, true);
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick a folder and loads each .html file in it into dt as a SolveDP HTML
        /// result template. Each file either updates the row with the same group, title and locale
        /// or becomes a new row. path only seeds the dialog's start folder, path\HTMLResults. Other
        /// extensions, including .htm, are ignored. A failure on one file is reported and skipped.
        /// </summary>
        private bool ImportHTMLDocuments(ref string path, TemplatesDataTable dt)
        {
            try
            {
                FolderBrowserDialog dlgOpen = new FolderBrowserDialog();
                dlgOpen.RootFolder = Environment.SpecialFolder.MyComputer;
                string sFilter = Path.Combine(path, "HTMLResults");
                // The trailing backslash makes Path.GetDirectoryName return the HTMLResults folder
                // itself rather than its parent.
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(sFilter));
                dlgOpen.SelectedPath = di.FullName;
                dlgOpen.Description = "Select folder for HTML result templates";
                dlgOpen.ShowNewFolderButton = false;
                if (dlgOpen.ShowDialog(this) != DialogResult.OK) { return false; }
                sFilter = dlgOpen.SelectedPath;
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                DirectoryInfo dinfo = new DirectoryInfo(sFilter);
                FileInfo[] Files = dinfo.GetFiles();
                foreach (FileInfo fi in Files)
                {
                    if (string.Compare(fi.Extension, ".html", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        try
                        {
                            // Only the extension is stripped here. A name with no underscore keeps
                            // its whole stem as the title and keeps locale 0.
                            string sTitle = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                            int iLocale = 0;
                            //seek locale after underscore
                            if (sTitle.Contains("_"))
                            {
                                // Everything after the last underscore must be an integer. A
                                // suffix of 0 maps to English. A suffix that is not a number
                                // leaves iLocale at 0, because TryParse sets its out value to 0 on
                                // failure. Example: "Report_1033" gives title "Report" and locale
                                // 1033.
                                if (int.TryParse(sTitle.Substring(sTitle.LastIndexOf("_", StringComparison.OrdinalIgnoreCase) + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out iLocale) && iLocale == 0)
                                {
                                    iLocale = (int)Languages._ENGLISH_UK;
                                }
                                // The title is cut at the last underscore, so a title may itself
                                // contain underscores, as the export writes it.
                                sTitle = sTitle.Substring(0, sTitle.LastIndexOf("_", StringComparison.OrdinalIgnoreCase));
                            }
                            //see if we have this template already
                            TemplatesRow r = dt.FindByGroupTitleLocale(DocumentGroup.SolveDPHTMLResults, sTitle, iLocale);
                            // A matching row keeps its key, title, locale and creation date, and
                            // only its type and modification date are refreshed. Otherwise a new
                            // row gets a fresh GUID, and its title doubles as its description.
                            if (r == null)
                            {
                                r = dt.NewTemplatesRow();
                                r.PK = Guid.NewGuid();
                                r.DocGroup = (int)DocumentGroup.SolveDPHTMLResults;
                                r.DocTitle = sTitle;
                                // DocType is the extension without its dot, in the file's own
                                // case, for example "html" or "HTML". The export adds it back
                                // after a dot.
                                r.DocType = fi.Extension.Replace(".", "");
                                r.LocaleID = iLocale;
                                r.Description = r.DocTitle;
                                r.DateCreated = DateTime.Now;
                                dt.AddTemplatesRow(r);
                            }
                            else
                            {
                                r.DocType = fi.Extension.Replace(".", "");
                                r.DateModified = DateTime.Now;
                            }
                            // The file content is loaded into the row whether the row is new or
                            // already existed.
                            r.ImportDocument(fi.FullName);
                        }
                        catch (Exception e)
                        {
                            ErrorHandling.ErrorReporter(string.Format("ImportHTMLDocuments {0}", fi.FullName), e, true);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ImportHTMLDocuments", e, true);
                return false;
            }
        }

        /// <summary>
        /// Writes each template in the SolveDP HTML results group, except deleted rows, to a chosen
        /// folder under the name Title_LocaleID.DocType, which ImportHTMLDocuments splits back
        /// apart. Example: title "Report", locale 1033 and type "html" give "Report_1033.html". A
        /// row stored with locale 0 is written with the suffix "_0", which the import maps to
        /// English (UK).
        /// </summary>
        private bool ExportHTMLDocuments(string path, TemplatesDataTable dtTemplates)
        {
            try
            {
                FolderBrowserDialog dlgSave = new FolderBrowserDialog();
                dlgSave.RootFolder = Environment.SpecialFolder.MyComputer;
                string sFilter = Path.Combine(path, "HTMLResults");
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                DirectoryInfo di = new DirectoryInfo(sFilter);
                dlgSave.SelectedPath = di.FullName;
                dlgSave.Description = "Select folder to export HTML Result templates to";
                if (dlgSave.ShowDialog(this) != DialogResult.OK) { return false; }
                sFilter = dlgSave.SelectedPath;
                // Creates the chosen folder if it is missing, and does nothing if it already
                // exists.
                Directory.CreateDirectory(sFilter);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                foreach (TemplatesRow r in dtTemplates)
                {
                    // Deleted rows are skipped because their fields can no longer be read.
                    if (r.RowState != DataRowState.Deleted)
                    {
                        if (r.DocGroup == (int)DocumentGroup.SolveDPHTMLResults)
                        {
                            r.ExportDocument(Path.Combine(sFilter, r.DocTitle + "_" + r.LocaleID.ToString() + "." + r.DocType));
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ExportHTMLDocuments", e, true);
                return false;
            }
        }

        /// <summary>
        /// Loads each .bmp or .png file from a chosen folder as the English (UK) image of a row in
        /// dt. The file name without its extension is matched against each row's dcPK value,
        /// ignoring case. The row's GUID, taken from the column named after dsTxtStrs.DataSetName,
        /// selects the text-string entry that receives the image. For each file the rows are
        /// scanned from the start, and the first match wins.
        /// </summary>
        private bool ImportImagesForTable(string path, string SubDir, DataTable dt, DataColumn dcPK)
        {
            try
            {
                FolderBrowserDialog dlgOpen = new FolderBrowserDialog();
                dlgOpen.RootFolder = Environment.SpecialFolder.MyComputer;
                string sFilter = Path.Combine(path, SubDir);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                // GetDirectoryName on the path with a trailing backslash yields the folder itself,
                // which becomes the dialog's start folder.
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(sFilter));
                dlgOpen.SelectedPath = di.FullName;
                dlgOpen.Description = "Select folder for " + dt.TableName + " images";
                dlgOpen.ShowNewFolderButton = false;
                if (dlgOpen.ShowDialog(this) != DialogResult.OK) { return false; }
                sFilter = dlgOpen.SelectedPath;
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }

                DirectoryInfo dinfo = new DirectoryInfo(sFilter);
                FileInfo[] Files = dinfo.GetFiles();
                foreach (FileInfo fi in Files)
                {
                    if (string.Compare(fi.Extension, ".bmp", StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(fi.Extension, ".png", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        try
                        {
                            // The file is opened even when no row matches. The stream is closed
                            // when the using block ends.
                            using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read))
                            {
                                string basename = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                                string ext = fi.Extension;

                                // If no row matches, or the table has no such GUID column,
                                // TemplateUID stays Guid.Empty and the image is not stored.
                                Guid TemplateUID = Guid.Empty;
                                foreach (DataRow r in dt.Rows)
                                {
                                    // Rows with a null key are skipped. A matching row without the
                                    // GUID column ends the search with nothing stored. A null
                                    // value in that column makes the Guid cast throw, and the
                                    // error is reported for this file only.
                                    if (!r.IsNull(dcPK) && string.Compare(r[dcPK].ToString(), basename, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        if (dt.Columns.Contains(dsTxtStrs.DataSetName))
                                        {
                                            TemplateUID = (Guid)r[dsTxtStrs.DataSetName];
                                            break;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (TemplateUID != Guid.Empty)
                                {
                                    dsTxtStrs.SetImageForLanguage(TemplateUID, Languages._ENGLISH_UK, fs, ext);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            ErrorHandling.ErrorReporter(string.Format("ImportImagesForTable {0}", fi.FullName), e, true);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ImportImagesForTable", e, true);
                return false;
            }
        }

        /// <summary>
        /// Writes the English (UK) image of each row in dt to a chosen folder, naming the file by
        /// the row's dcPK value, which is the name ImportImagesForTable matches on. Rows are linked
        /// to their text-string entry through the GUID column named after dsTxtStrs.DataSetName.
        /// </summary>
        private bool ExportImagesForTable(string path, string SubDir, DataTable dt, DataColumn dcPK)
        {
            try
            {
                FolderBrowserDialog dlgSave = new FolderBrowserDialog();
                dlgSave.RootFolder = Environment.SpecialFolder.MyComputer;
                string sFilter = Path.Combine(path, SubDir);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                DirectoryInfo di = new DirectoryInfo(sFilter);
                dlgSave.SelectedPath = di.FullName;
                dlgSave.Description = "Select folder to export " + dt.TableName + " images to";
                if (dlgSave.ShowDialog(this) != DialogResult.OK) { return false; }
                sFilter = dlgSave.SelectedPath;
                Directory.CreateDirectory(sFilter);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                // A table without the GUID column returns false, but only after the dialog has
                // been shown and the folder created.
                if (!dt.Columns.Contains(dsTxtStrs.DataSetName)) { return false; }
                foreach (DataRow r in dt.Rows)
                {
                    if (!r.IsNull(dsTxtStrs.DataSetName))
                    {
                        Guid UID = (Guid)r[dsTxtStrs.DataSetName];
                        // The English (UK) entry is looked up by GUID and LCID. Rows without such
                        // an entry are skipped without any error.
                        TextStrings.StringsRow t = dsTxtStrs.Strings.FindByPKLocaleID(UID, TextStrings.GetLCIDFromLanguage(Languages._ENGLISH_UK));
                        if (t != null)
                        {
                            try
                            {
                                // A failure on one row is reported, and the remaining rows are
                                // still exported.
                                t.SaveImageToFile(sFilter, r[dcPK].ToString());
                            }
                            catch (Exception e)
                            {
                                ErrorHandling.ErrorReporter(string.Format("ExportImagesForTable {0}", r[dcPK]), e, true);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ExportImagesForTable", e, true);
                return false;
            }
        }

        /// <summary>
        /// Passes each .bmp or .png file in a chosen folder to dsT.SetImage with its name stem and
        /// extension, and ignores all other files. An error on one file is reported and the scan
        /// goes on.
        /// </summary>
        private bool ImportGeneralImages(string path, string SubDir, TextStrings dsT)
        {
            try
            {
                FolderBrowserDialog dlgOpen = new FolderBrowserDialog();
                dlgOpen.RootFolder = Environment.SpecialFolder.MyComputer;
                string sFilter = Path.Combine(path, SubDir);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(sFilter));
                dlgOpen.SelectedPath = di.FullName;
                dlgOpen.Description = "Select folder for (global) Images";
                dlgOpen.ShowNewFolderButton = false;
                if (dlgOpen.ShowDialog(this) != DialogResult.OK) { return false; }
                sFilter = dlgOpen.SelectedPath;
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }

                DirectoryInfo dinfo = new DirectoryInfo(sFilter);
                FileInfo[] Files = dinfo.GetFiles();
                foreach (FileInfo fi in Files)
                {
                    if (string.Compare(fi.Extension, ".bmp", StringComparison.OrdinalIgnoreCase) == 0 ||
                        string.Compare(fi.Extension, ".png", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        try
                        {
                            using (FileStream fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read))
                            {
                                string basename = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                                string ext = fi.Extension;
                                dsT.SetImage(fs, basename, ext);
                            }
                        }
                        catch (Exception e)
                        {
                            ErrorHandling.ErrorReporter(string.Format("ImportImages {0}", fi.FullName), e, true);
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ImportGeneralImages", e, true);
                return false;
            }
        }

        /// <summary>
        /// Saves every non-deleted text-string row whose ShortName is "Images_etc.", compared
        /// ignoring case, to a chosen folder, using its LongDescription as the file name.
        /// </summary>
        private bool ExportGeneralImages(string path, string SubDir, TextStrings dsT)
        {
            try
            {
                FolderBrowserDialog dlgSave = new FolderBrowserDialog();
                dlgSave.RootFolder = Environment.SpecialFolder.MyComputer;
                string sFilter = Path.Combine(path, SubDir);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                DirectoryInfo di = new DirectoryInfo(sFilter);
                dlgSave.SelectedPath = di.FullName;
                dlgSave.Description = "Select folder to export (global) Images to";
                if (dlgSave.ShowDialog(this) != DialogResult.OK) { return false; }
                sFilter = dlgSave.SelectedPath;
                Directory.CreateDirectory(sFilter);
                if (!sFilter.EndsWith("\\")) { sFilter = sFilter + "\\"; }
                foreach (TextStrings.StringsRow t in dsT.Strings)
                {
                    if (t.RowState != DataRowState.Deleted)
                    {
                        if (string.Compare(t.ShortName, "Images_etc.", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            try
                            {
                                t.SaveImageToFile(sFilter, t.LongDescription);
                            }
                            catch (Exception e)
                            {
                                ErrorHandling.ErrorReporter(string.Format("ExportImages {0}", t.LongDescription), e, true);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("ExportImages", e, true);
                return false;
            }
        }

        /// <summary>
        /// Shows an open dialog when bLoad is true, otherwise a save dialog, for fname.XML, and
        /// returns the chosen path, or an empty string on cancel. The dialog starts in the
        /// configuration data folder. If fname.XML is not found there, the ProbeConfigDataDir
        /// setting is pointed at the current directory and GetConfigDataPath is asked again.
        /// </summary>
        private string GetConfigFile(string fname, bool bLoad)
        {
            string sDir = GetConfigDataPath(ProductType.Empty);
            string sFile = fname + ".XML";
            if (!File.Exists(Path.Combine(sDir, sFile)))
            {
                sDir = Environment.CurrentDirectory;
                Properties.Settings.Default.ProbeConfigDataDir = sDir;
                sDir = GetConfigDataPath(ProductType.Empty);
            }
            if (bLoad)
            {
                OpenFileDialog dlgOpen = new OpenFileDialog()
                {
                    Title = Properties.Resources.LoadConfigLocation,
                    DefaultExt = "XML",
                    InitialDirectory = sDir,
                    FileName = sFile,
                    CheckFileExists = true,
                    Filter = Properties.Resources.FileFilterXML
                };
                if (dlgOpen.ShowDialog(this) != DialogResult.OK) { return string.Empty; }
                // The first GetDirectoryName gives the chosen file's folder and the second gives
                // its parent. For example, Root\Data\CompactMasterData.XML leaves Root in the
                // setting.
                Properties.Settings.Default.ProbeConfigDataDir = Path.GetDirectoryName(dlgOpen.FileName);
                Properties.Settings.Default.ProbeConfigDataDir = Path.GetDirectoryName(Properties.Settings.Default.ProbeConfigDataDir);
                return dlgOpen.FileName;
            }
            else
            {
                SaveFileDialog dlgSave = new SaveFileDialog()
                {
                    Title = Properties.Resources.LoadConfigLocation,
                    DefaultExt = "XML",
                    InitialDirectory = sDir,
                    FileName = sFile,
                    CheckPathExists = true,
                    OverwritePrompt = true,
                    Filter = Properties.Resources.FileFilterXML
                };
                if (dlgSave.ShowDialog(this) != DialogResult.OK) { return string.Empty; }
                // The setting is stored with the same two-level step as in the load branch.
                Properties.Settings.Default.ProbeConfigDataDir = Path.GetDirectoryName(dlgSave.FileName);
                Properties.Settings.Default.ProbeConfigDataDir = Path.GetDirectoryName(Properties.Settings.Default.ProbeConfigDataDir);
                // An existing file is copied under the same name with a .bak extension, for
                // example CompactMasterData.XML to CompactMasterData.bak, before the caller writes
                // over it. If the copy fails, the error is ignored and the save goes ahead.
                if (File.Exists(dlgSave.FileName))
                {
                    try
                    {
                        File.Copy(dlgSave.FileName, dlgSave.FileName.Replace(Path.GetExtension(dlgSave.FileName), ".bak"), true);
                    }
                    catch { }
                }
                return dlgSave.FileName;
            }
        }

        /// <summary>
        /// Asks for the compact master data file and loads it. A cancelled dialog returns false
        /// without touching any data set.
        /// </summary>
        private bool LoadCompactDesignData()
        {
            //prompt for file location
            string sFile = GetConfigFile("CompactMasterData", true);
            if (string.IsNullOrEmpty(sFile)) { return false; }
            return LoadCompactDesignData(sFile);
        }

        /// <summary>
        /// Reads one XML file into dsConfig and unpacks each named document it holds into its own
        /// data set: strings, SAP data, design data, lists and settings, help, business rules and
        /// templates. The finally block hides the progress display on success and on failure alike.
        /// </summary>
        private bool LoadCompactDesignData(string fname)
        {
            try
            {
                ResetAndShowProgress();
                AddToProgress(string.Format("Loading {0}", fname));

                // If this read fails, the outer catch returns false while the other data sets keep
                // their old contents, because each one is cleared only when its section is
                // reached.
                dsConfig.Clear();
                dsConfig.ReadXml(fname, XmlReadMode.IgnoreSchema);
                dsConfig.AcceptChanges();

                AddToProgress("Text strings");
                // Each section follows the same steps: clear the target, read it with
                // IgnoreSchema, and on failure report it and go on to the next section.
                // AcceptChanges runs either way, so whatever the data set holds afterwards counts
                // as unchanged. Sections are found by name, so the load order need not match the
                // save order.
                using (MemoryStream ms = dsConfig.GetDocument("Strings"))
                {
                    dsTxtStrs.Clear();
                    try
                    {
                        dsTxtStrs.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read text strings");
                    }
                    dsTxtStrs.AcceptChanges();
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = dsConfig.GetDocument("SAPData"))
                {
                    dsSAP.Clear();
                    try
                    {
                        dsSAP.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read SAP data");
                    }
                    dsSAP.AcceptChanges();
                }

                AddToProgress("Design data");
                using (MemoryStream ms = dsConfig.GetDocument("DesignData"))
                {
                    dsCompactMasterData.Clear();
                    try
                    {
                        dsCompactMasterData.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read design data");
                    }
                    dsCompactMasterData.AcceptChanges();
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = dsConfig.GetDocument("ListsAndSettings"))
                {
                    dsListsAndSettings.Clear();
                    try
                    {
                        dsListsAndSettings.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read lists and settings");
                    }
                    dsListsAndSettings.AcceptChanges();
                }

                AddToProgress("Help items");
                using (MemoryStream ms = dsConfig.GetDocument("HelpItems"))
                {
                    dsHelp.Clear();
                    try
                    {
                        dsHelp.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read help items");
                    }
                    dsHelp.AcceptChanges();
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = dsConfig.GetDocument("BusinessRulesAndLogic"))
                {
                    dsBusinessRulesAndLogic.Clear();
                    try
                    {
                        dsBusinessRulesAndLogic.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read business rules & Logic");
                    }
                    dsBusinessRulesAndLogic.AcceptChanges();
                }

                AddToProgress("Templates & Documents");
                using (MemoryStream ms = dsConfig.GetDocument("DocumentTemplates"))
                {
                    dsTemplates.Clear();
                    try
                    {
                        dsTemplates.ReadXml(ms, XmlReadMode.IgnoreSchema);
                    }
                    catch (Exception ex)
                    {
                        CustomItems.ErrorHandling.ErrorReporter("LoadDesignData", ex, true);
                        AddToProgress("- - - Failed to read template documents");
                    }
                    dsTemplates.AcceptChanges();
                }

                // Version info comes as name and value pairs, at even and odd positions, and each
                // pair is shown on one progress line.
                List<string> VersionInfo = dsConfig.ReadVersionInfo(true);
                for (int i = 0; i < VersionInfo.Count; i += 2)
                {
                    AddToProgress(VersionInfo[i] + ": " + VersionInfo[i + 1]);
                }
                AddToProgress("Complete");

                // Store is emptied once every section has been unpacked, and SaveCompactDesignData
                // clears it again before filling it.
                dsConfig.Store.Clear();
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("LoadDesignData", e, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }

        /// <summary>
        /// Asks where to save, then packs each configuration data set, with its schema, into
        /// dsConfig as a named document, records the version, minimum application version and
        /// change notes, and writes dsConfig to the chosen file. Returns false on cancel or error.
        /// </summary>
        private bool SaveCompactDesignData(double version, string minappversion, string changenotes)
        {
            try
            {
                //prompt for file location
                string sFile = GetConfigFile("CompactMasterData", false);
                // A cancelled dialog returns from inside the try, so the finally block still calls
                // HideProgress even though the progress display was never reset.
                if (string.IsNullOrEmpty(sFile)) { return false; }

                ResetAndShowProgress();
                AddToProgress(string.Format("Saving {0}", sFile));

                // The old documents are cleared first, so only this save's sections and version
                // end up in the file.
                dsConfig.Store.Clear();
                dsConfig.SetVersion(version, minappversion, changenotes);

                AddToProgress("Text strings");
                using (MemoryStream ms = new MemoryStream())
                {
                    // WriteSchema embeds a schema in each document. LoadCompactDesignData reads
                    // the documents with IgnoreSchema, so a load relies on the schema its data
                    // sets already have.
                    dsTxtStrs.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("Strings", ms);
                }

                AddToProgress("Design data");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsCompactMasterData.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DesignData", ms);
                }

                AddToProgress("SAP data");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsSAP.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("SAPData", ms);
                }

                AddToProgress("Lists and settings (product specific)");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsListsAndSettings.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("ListsAndSettings", ms);
                }

                AddToProgress("Quick help items");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsHelp.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("HelpItems", ms);
                }

                AddToProgress("Business rules & Logic");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsBusinessRulesAndLogic.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("BusinessRulesAndLogic", ms);
                }

                AddToProgress("Templates/documents");
                using (MemoryStream ms = new MemoryStream())
                {
                    dsTemplates.WriteXml(ms, XmlWriteMode.WriteSchema);
                    dsConfig.SetDocument("DocumentTemplates", ms);
                }

                AddToProgress("Saving result");
                // The whole container is written in one step. A failure before this line leaves
                // the target file as it was, apart from the .bak copy.
                dsConfig.WriteXml(sFile, XmlWriteMode.WriteSchema);
                // The packed copies are dropped once the file has been written.
                dsConfig.Store.Clear();
                AddToProgress("Complete");
                return true;
            }
            catch (Exception e)
            {
                ErrorHandling.ErrorReporter("SaveDesignData", e, true);
                return false;
            }
            finally
            {
                HideProgress();
            }
        }
    }   //end of Application_Configurator Form
}   //end of Application_Configurator namespace
