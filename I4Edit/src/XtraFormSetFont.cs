/*
 * Lets the user pick separate fonts for normal and column mode and keeps them in private fields,
 * so EditOptions changes only on OK. Each "..." button runs a FontDialog through ChooseFont and
 * then relabels both fonts through ShowFonts; Cancel drops the picks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SyneTro;

namespace I4Edit {
    public partial class XtraFormSetFont : XtraForm {
        private EditOptions options;
        /// <summary>
        /// Working copies that start as the option values and change only when a font dialog is
        /// accepted.
        /// </summary>
        private Font normalModeFont, columnModeFont;

        /// <summary>
        /// The fonts picked here reach the options only on OK.
        /// </summary>
        public XtraFormSetFont(EditOptions options) {
            InitializeComponent();
            this.options = options;
            normalModeFont = options.NormalModeFont;
            columnModeFont = options.ColumnModeFont;
            // Must come after both assignments, since ShowFonts reads both fields.
            ShowFonts();
        }

        private void ShowFonts() {
            // A 10-point Arial font shows as "Arial, 10pt".
            labelControlNormalModeFont.Text = string.Format("{0}, {1}pt", normalModeFont.Name, normalModeFont.SizeInPoints);
            labelControlColumnModeFont.Text = string.Format("{0}, {1}pt", columnModeFont.Name, columnModeFont.SizeInPoints);
        }

        private Font ChooseFont(Font font) {
            using (var dialog = new FontDialog()) {
                dialog.Font = font;
                // On cancel the incoming font is returned, so the field keeps its value.
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.Font : font;
            }
        }

        private void simpleButtonNormalModeFont_Click(object sender, EventArgs e) {
            normalModeFont = ChooseFont(normalModeFont);
            ShowFonts();
        }

        private void simpleButtonColumnModeFont_Click(object sender, EventArgs e) {
            columnModeFont = ChooseFont(columnModeFont);
            ShowFonts();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            options.NormalModeFont = normalModeFont;
            options.ColumnModeFont = columnModeFont;
        }
    }
}
