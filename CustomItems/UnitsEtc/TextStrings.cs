using System;
using System.Data;
using System.IO;

namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The translated text strings of every table, one row per key and language, and the images
    /// stored with them.
    /// </summary>
    public class TextStrings : DataSet
    {
        #region Constants

        /// <summary>
        /// The DataSet's name; the tables with translated text name their key column after it.
        /// </summary>
        public const string TextStringsName = "TextString";

        /// <summary>
        /// ShortName of the rows that hold the global images.
        /// </summary>
        public const string GlobalImagesShortName = "Images_etc.";

        #endregion

        #region Constructors

        /// <summary>
        /// Creates the DataSet and its Strings table.
        /// </summary>
        public TextStrings()
        {
            DataSetName = TextStringsName;
            Tables.Add(new StringsDataTable());
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text strings.
        /// </summary>
        public StringsDataTable Strings
        {
            get { return (StringsDataTable)Tables["Strings"]; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The LCID of a language.
        /// </summary>
        public static int GetLCIDFromLanguage(Languages language)
        {
            return (int)language;
        }

        /// <summary>
        /// Deletes the strings that hold neither text nor an image.
        /// </summary>
        public void RemoveBlanks()
        {
            foreach (StringsRow row in Strings.Select())
            {
                if (string.IsNullOrEmpty(row.ShortName) && string.IsNullOrEmpty(row.LongDescription) && row.IsNull(Strings.ImageColumn))
                {
                    row.Delete();
                }
            }
        }

        /// <summary>
        /// Stores a global image under its name.
        /// </summary>
        public void SetImage(Stream stream, string name, string ext)
        {
            StringsRow found = null;
            foreach (StringsRow row in Strings)
            {
                if (row.RowState != DataRowState.Deleted && row.ShortName == GlobalImagesShortName && string.Compare(row.LongDescription, name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    found = row;
                    break;
                }
            }
            if (found == null)
            {
                found = Strings.NewStringsRow();
                found.PK = Guid.NewGuid();
                found.LocaleID = GetLCIDFromLanguage(Languages._ENGLISH_UK);
                found.ShortName = GlobalImagesShortName;
                found.LongDescription = name;
                Strings.AddStringsRow(found);
            }
            found.SetImage(stream, ext);
        }

        /// <summary>
        /// Stores an image under a text strings key, for one language.
        /// </summary>
        public void SetImageForLanguage(Guid key, Languages language, Stream stream, string ext)
        {
            int lcid = GetLCIDFromLanguage(language);
            StringsRow row = Strings.FindByPKLocaleID(key, lcid);
            if (row == null)
            {
                row = Strings.NewStringsRow();
                row.PK = key;
                row.LocaleID = lcid;
                Strings.AddStringsRow(row);
            }
            row.SetImage(stream, ext);
        }

        #endregion

        #region Nested types

        /// <summary>
        /// The strings, keyed by PK and LocaleID.
        /// </summary>
        public class StringsDataTable : ConfigDataTable<StringsRow>
        {
            /// <summary>
            /// Creates the table's columns: PK, LocaleID, ShortName, LongDescription, Image, ImageExt.
            /// </summary>
            public StringsDataTable() : base("Strings")
            {
                AddColumn("PK", typeof(Guid), true);
                AddColumn("LocaleID", typeof(int), true);
                AddColumn(ShortNameColumnName, typeof(string));
                AddColumn(LongDescriptionColumnName, typeof(string));
                AddColumn("Image", typeof(byte[]));
                AddColumn("ImageExt", typeof(string));
            }

            /// <summary>
            /// The image column.
            /// </summary>
            public DataColumn ImageColumn
            {
                get { return Columns["Image"]; }
            }

            /// <summary>
            /// A new, detached row.
            /// </summary>
            public StringsRow NewStringsRow()
            {
                return (StringsRow)NewRow();
            }

            /// <summary>
            /// Adds a row.
            /// </summary>
            public void AddStringsRow(StringsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// The row of a key and language, or null.
            /// </summary>
            public StringsRow FindByPKLocaleID(Guid pk, int localeID)
            {
                return (StringsRow)Rows.Find(new object[] { pk, localeID });
            }
        }

        /// <summary>
        /// A text string, possibly with an image.
        /// </summary>
        public class StringsRow : DataRow
        {
            internal StringsRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// The key shared by the row's translations.
            /// </summary>
            public Guid PK
            {
                get { return (Guid)this["PK"]; }
                set { this["PK"] = value; }
            }

            /// <summary>
            /// The language's LCID.
            /// </summary>
            public int LocaleID
            {
                get { return (int)this["LocaleID"]; }
                set { this["LocaleID"] = value; }
            }

            /// <summary>
            /// Short name.
            /// </summary>
            public string ShortName
            {
                get { return this["ShortName"] as string; }
                set { this["ShortName"] = (object)value ?? DBNull.Value; }
            }

            /// <summary>
            /// Long description.
            /// </summary>
            public string LongDescription
            {
                get { return this["LongDescription"] as string; }
                set { this["LongDescription"] = (object)value ?? DBNull.Value; }
            }

            /// <summary>
            /// Stores the image read from a stream, with its extension.
            /// </summary>
            internal void SetImage(Stream stream, string ext)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    this["Image"] = ms.ToArray();
                }
                this["ImageExt"] = ext;
            }

            /// <summary>
            /// Writes the row's image, if it has one, to folder\baseName plus its extension.
            /// </summary>
            public void SaveImageToFile(string folder, string baseName)
            {
                if (!IsNull("Image"))
                {
                    File.WriteAllBytes(Path.Combine(folder, baseName + this["ImageExt"]), (byte[])this["Image"]);
                }
            }
        }

        #endregion
    }
}
