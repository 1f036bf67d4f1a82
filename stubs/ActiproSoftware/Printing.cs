// Stand-in for the SyntaxEditor control: printing, print preview and page setup through System.Drawing.Printing.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public class EditorPrintSettings
	{
		public string DocumentTitle { get; set; }
		public bool LineNumberMarginVisible { get; set; }
		public bool ExpandOutliningNodes { get; set; }
		public bool OutliningIndicatorsVisible { get; set; }
		public bool SelectionMarginMarksVisible { get; set; }
	}

	public partial class SyntaxEditor
	{
		PageSettings pageSettings;
		public EditorPrintSettings PrintSettings { get; } = new EditorPrintSettings();

		/// <summary>Prints the title on top of each page, then the lines (numbered when asked), tabs expanded.</summary>
		PrintDocument CreatePrintDocument()
		{
			var pd = new PrintDocument { DocumentName = PrintSettings.DocumentTitle ?? document.Filename ?? "" };
			if (pageSettings != null) pd.DefaultPageSettings = pageSettings;
			int line = 0;
			pd.BeginPrint += (s, e) => line = 0;
			// Each page is drawn as plain black text with no syntax colours. ExpandOutliningNodes,
			// OutliningIndicatorsVisible and SelectionMarginMarksVisible are never read. The real
			// control prints the editor's highlighted text.
			pd.PrintPage += (s, e) =>
			{
				var font = Font ?? DefaultFont;
				float y = e.MarginBounds.Top, height = font.GetHeight(e.Graphics);
				if (!string.IsNullOrEmpty(PrintSettings.DocumentTitle))
				{
					e.Graphics.DrawString(PrintSettings.DocumentTitle, font, Brushes.Black, e.MarginBounds.Left, y);
					y += height * 2;
				}
				int digits = document.Lines.Count.ToString().Length;
				for (; line < document.Lines.Count && y + height <= e.MarginBounds.Bottom; line++, y += height)
				{
					string t = document.Lines[line].Text.Replace("\t", new string(' ', Math.Max(1, document.TabSize)));
					if (PrintSettings.LineNumberMarginVisible) t = (line + 1).ToString().PadLeft(digits) + "  " + t;
					e.Graphics.DrawString(t, font, Brushes.Black, e.MarginBounds.Left, y);
				}
				e.HasMorePages = line < document.Lines.Count;
			};
			return pd;
		}
		public void Print(bool showDialog, bool reserved)
		{
			using (var pd = CreatePrintDocument())
			{
				if (showDialog)
					using (var dialog = new PrintDialog { Document = pd, UseEXDialog = true })
						if (dialog.ShowDialog(this) != DialogResult.OK) return;
				pd.Print();
			}
		}
		public void PrintPreview()
		{
			using (var pd = CreatePrintDocument())
			using (var dialog = new PrintPreviewDialog { Document = pd })
				dialog.ShowDialog(this);
		}
		public void ShowPageSetupForm(IWin32Window owner)
		{
			using (var pd = CreatePrintDocument())
			using (var dialog = new PageSetupDialog { Document = pd })
				if (dialog.ShowDialog(owner) == DialogResult.OK) pageSettings = pd.DefaultPageSettings;
		}
	}
}
