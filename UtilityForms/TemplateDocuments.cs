using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Text;
using CustomItems;
using CustomItems.UnitsEtc;

namespace UtilityForms
{
    /// <summary>
    /// The document templates (RTF, spreadsheet and HTML), each stored with its file's bytes, and
    /// the general arrangement documents and drawings.
    /// </summary>
    public class TemplateDocuments : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables; a new template is valid for both products. GADocuments and
        /// GADrawings columns: PK (key), DocTitle, DocImage.
        /// </summary>
        public TemplateDocuments() : base("TemplateDocuments")
        {
            AddTable(new TemplatesDataTable(), 1, false, ("PK", typeof(Guid)), ("DocGroup", typeof(int)), ("DocTitle", typeof(string)), ("DocType", typeof(string)),
                ("LocaleID", typeof(int)), ("Description", typeof(string)), ("DateCreated", typeof(DateTime)), ("DateModified", typeof(DateTime)),
                ("ValidForValue", typeof(int)), ("Compressed", typeof(bool)), ("DocImage", typeof(byte[])));
            Templates.ValidForValueColumn.DefaultValue = (int)TemplateValidFor.Both;
            Templates.Columns["Compressed"].DefaultValue = false;
            foreach (string name in new[] { "GADocuments", "GADrawings" })
            {
                AddTable(new ConfigDataTable(name), 1, false, ("PK", typeof(Guid)), ("DocTitle", typeof(string)), ("DocImage", typeof(byte[])));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The templates.
        /// </summary>
        public TemplatesDataTable Templates
        {
            get { return (TemplatesDataTable)Tables["Templates"]; }
        }

        /// <summary>
        /// The general arrangement documents.
        /// </summary>
        public ConfigDataTable GADocuments
        {
            get { return (ConfigDataTable)Tables["GADocuments"]; }
        }

        /// <summary>
        /// The general arrangement drawings.
        /// </summary>
        public ConfigDataTable GADrawings
        {
            get { return (ConfigDataTable)Tables["GADrawings"]; }
        }

        #endregion

        #region Nested types

        /// <summary>
        /// The templates.
        /// </summary>
        public class TemplatesDataTable : ConfigDataTable<TemplatesRow>
        {
            /// <summary>
            /// Creates the table; TemplateDocuments adds its columns.
            /// </summary>
            public TemplatesDataTable() : base("Templates")
            {
            }

            /// <summary>
            /// The document group (a DocumentGroup value).
            /// </summary>
            public DataColumn DocGroupColumn
            {
                get { return Columns["DocGroup"]; }
            }

            /// <summary>
            /// The document's bytes.
            /// </summary>
            public DataColumn DocImageColumn
            {
                get { return Columns["DocImage"]; }
            }

            /// <summary>
            /// The products the template is valid for (a TemplateValidFor value).
            /// </summary>
            public DataColumn ValidForValueColumn
            {
                get { return Columns["ValidForValue"]; }
            }

            /// <summary>
            /// A new, detached row.
            /// </summary>
            public TemplatesRow NewTemplatesRow()
            {
                return (TemplatesRow)NewRow();
            }

            /// <summary>
            /// Adds a row.
            /// </summary>
            public void AddTemplatesRow(TemplatesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// The template of a group with the given title and locale, or null.
            /// </summary>
            public TemplatesRow FindByGroupTitleLocale(DocumentGroup group, string title, int locale)
            {
                foreach (TemplatesRow row in this)
                {
                    if (row.RowState != DataRowState.Deleted && row.DocGroup == (int)group && row.DocTitle == title && row.LocaleID == locale)
                    {
                        return row;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// A template; its file's bytes are kept GZip-compressed in DocImage.
        /// </summary>
        public class TemplatesRow : DataRow
        {
            #region Constants

            /// <summary>
            /// Converts between a document's bytes and its text byte for byte.
            /// </summary>
            private static readonly Encoding DocumentEncoding = Encoding.GetEncoding(28591);

            #endregion

            #region Constructors

            internal TemplatesRow(DataRowBuilder rb) : base(rb)
            {
            }

            #endregion

            #region Properties

            /// <summary>
            /// The key.
            /// </summary>
            public Guid PK
            {
                get { return Get<Guid>("PK"); }
                set { this["PK"] = value; }
            }

            /// <summary>
            /// The document group (a DocumentGroup value).
            /// </summary>
            public int DocGroup
            {
                get { return Get<int>("DocGroup"); }
                set { this["DocGroup"] = value; }
            }

            /// <summary>
            /// The title.
            /// </summary>
            public string DocTitle
            {
                get { return Get<string>("DocTitle"); }
                set { Set("DocTitle", value); }
            }

            /// <summary>
            /// The file type: the file extension without its dot.
            /// </summary>
            public string DocType
            {
                get { return Get<string>("DocType"); }
                set { Set("DocType", value); }
            }

            /// <summary>
            /// The language's LCID.
            /// </summary>
            public int LocaleID
            {
                get { return Get<int>("LocaleID"); }
                set { this["LocaleID"] = value; }
            }

            /// <summary>
            /// The description.
            /// </summary>
            public string Description
            {
                get { return Get<string>("Description"); }
                set { Set("Description", value); }
            }

            /// <summary>
            /// When the template was created.
            /// </summary>
            public DateTime DateCreated
            {
                get { return Get<DateTime>("DateCreated"); }
                set { this["DateCreated"] = value; }
            }

            /// <summary>
            /// When the template was last changed.
            /// </summary>
            public DateTime DateModified
            {
                get { return Get<DateTime>("DateModified"); }
                set { this["DateModified"] = value; }
            }

            /// <summary>
            /// The products the template is valid for (column ValidForValue).
            /// </summary>
            public TemplateValidFor ValidFor
            {
                get { return (TemplateValidFor)Get<int>("ValidForValue"); }
                set { this["ValidForValue"] = (int)value; }
            }

            /// <summary>
            /// Whether DocImage is GZip-compressed.
            /// </summary>
            public bool Compressed
            {
                get { return Get<bool>("Compressed"); }
                set { this["Compressed"] = value; }
            }

            /// <summary>
            /// The document's stored bytes (see Compressed).
            /// </summary>
            public byte[] DocImage
            {
                get { return Get<byte[]>("DocImage"); }
                set { Set("DocImage", value); }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Stores the file's bytes, compressed.
            /// </summary>
            public void ImportDocument(string path)
            {
                SetDocumentBytes(File.ReadAllBytes(path));
            }

            /// <summary>
            /// Writes the document's original bytes to the file, replacing it; an empty file when
            /// the row has no document.
            /// </summary>
            public void ExportDocument(string path)
            {
                File.WriteAllBytes(path, GetDocumentBytes() ?? new byte[0]);
            }

            /// <summary>
            /// The document's text (RTF), or null when the row has no document.
            /// </summary>
            public string DecompressDocument()
            {
                byte[] bytes = GetDocumentBytes();
                return bytes == null ? null : DocumentEncoding.GetString(bytes);
            }

            /// <summary>
            /// Stores the document's text (RTF), compressed.
            /// </summary>
            public void CompressDocument(string document)
            {
                SetDocumentBytes(DocumentEncoding.GetBytes(document));
            }

            /// <summary>
            /// A new temporary file name with the template's file type as extension.
            /// </summary>
            public string GetTemporaryFilename()
            {
                return Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + "." + DocType);
            }

            /// <summary>
            /// The document's original bytes, or null.
            /// </summary>
            private byte[] GetDocumentBytes()
            {
                byte[] bytes = DocImage;
                if (bytes == null || !Compressed)
                {
                    return bytes;
                }
                using (GZipStream zip = new GZipStream(new MemoryStream(bytes), CompressionMode.Decompress))
                using (MemoryStream ms = new MemoryStream())
                {
                    zip.CopyTo(ms);
                    return ms.ToArray();
                }
            }

            /// <summary>
            /// Stores the document's bytes GZip-compressed.
            /// </summary>
            private void SetDocumentBytes(byte[] bytes)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress))
                    {
                        zip.Write(bytes, 0, bytes.Length);
                    }
                    DocImage = ms.ToArray();
                }
                Compressed = true;
            }

            private T Get<T>(string column)
            {
                return IsNull(column) ? default(T) : (T)this[column];
            }

            private void Set(string column, object value)
            {
                this[column] = value ?? DBNull.Value;
            }

            #endregion
        }

        #endregion
    }
}
