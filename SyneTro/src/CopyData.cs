/*
 * Holds one clipboard capture as separate HTML, RTF, plain-text, Unicode-text and spreadsheet-XML
 * strings, plus the time the object was created, and can put a chosen subset back on the
 * clipboard. CopyDataCollection uses isEqual to find repeats before adding a new capture.
 */
using System;
using System.Windows.Forms;

namespace SyneTro
{
    [Serializable]
    public class CopyData
    {
        #region Copy Data
        public String Html { get; set; }
        public String Rtf { get; set; }
        public String Text { get; set; }
        public String UnicodeText { get; set; }
        public String XMLSpreadsheet { get; set; }
        public DateTime CopyDateTime { get; set; }
        #endregion Copy Data

        #region Constructors and Destructors
        public CopyData()
        {
            // The timestamp is taken at construction, not when the formats are filled in.
            this.CopyDateTime = DateTime.Now;
        }
        #endregion Constructors and Destructors

        public override string ToString()
        {
            // Carriage returns and line feeds are removed so the label is a single line. For Text
            // "a\r\nb" the result is the bracketed timestamp followed by "ab". A null or empty
            // Text leaves only the bracketed timestamp.
            return string.Format("[{0}]{1}", this.CopyDateTime, string.IsNullOrEmpty(this.Text) ? string.Empty : this.Text.Replace("\r", string.Empty).Replace("\n", string.Empty));
        }

        /// <summary>
        /// Clears the clipboard first, then writes only the non-empty formats whose flags are set.
        /// If none is left, an empty data object is placed. On failure it returns false and keeps
        /// the exception text in Message.
        /// </summary>
        public bool CopyToClipboard(bool copyHtml, bool copyRtf, bool copyText, bool copyUnicodeText)
        {
            try
            {
                Clipboard.Clear();
                DataObject insertData = new DataObject();
                if (copyHtml && !string.IsNullOrEmpty(this.Html)) insertData.SetData(DataFormats.Html, this.Html);
                if (copyRtf && !string.IsNullOrEmpty(this.Rtf)) insertData.SetData(DataFormats.Rtf, this.Rtf);
                if (copyText && !string.IsNullOrEmpty(this.Text)) insertData.SetData(DataFormats.Text, this.Text);
                if (copyUnicodeText && !string.IsNullOrEmpty(this.UnicodeText)) insertData.SetData(DataFormats.UnicodeText, this.UnicodeText);
                Clipboard.SetDataObject(insertData);
                this.Message = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                this.Message = ex.Message;
                return false;
            }
        }

        public string Message { get; private set; }
        /// <summary>
        /// Only Rtf and Text are compared, so two captures that differ only in Html or UnicodeText
        /// count as equal. Each mismatch is also written to the debug output.
        /// </summary>
        public bool isEqual(CopyData cmpData)
        {
            if (Rtf != cmpData.Rtf) System.Diagnostics.Debug.WriteLine("Rtf != cmpData.Rtf");
            if (Text != cmpData.Text) System.Diagnostics.Debug.WriteLine("Text != cmpData.Text");
            return (Rtf == cmpData.Rtf && Text == cmpData.Text);
        }
    }
}
