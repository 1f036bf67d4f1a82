// Stand-in for the SyntaxEditor control: the selection (stream and box) and the caret of a view.
using System;
using System.Text;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// Start is the anchor and End the active end (where the caret is). A box spans the display columns of the
	/// two ends over their lines; its text is each row's segment, rows joined by "\r\n".
	/// </summary>
	public class Selection
	{
		readonly EditorView view;
		internal EditPosition Anchor, Active;
		internal SelectionModes BoxMode;
		internal Selection(EditorView view) { this.view = view; }

		public SelectionModes Mode { get { return BoxMode; } }
		public EditPosition StartEditPosition { get { return Anchor; } }
		public EditPosition EndEditPosition { get { return Active; } }
		static bool Before(EditPosition a, EditPosition b) { return a.Line < b.Line || a.Line == b.Line && a.Character <= b.Character; }
		public EditPosition FirstEditPosition { get { return Before(Anchor, Active) ? Anchor : Active; } }
		public EditPosition LastEditPosition { get { return Before(Anchor, Active) ? Active : Anchor; } }
		public DocumentPosition FirstDocumentPosition { get { return view.Document.OffsetToPosition(FirstOffset); } }
		public DocumentPosition LastDocumentPosition { get { return view.Document.OffsetToPosition(LastOffset); } }
		public int FirstOffset { get { return view.PositionToOffset(FirstEditPosition); } }
		public int LastOffset { get { return view.PositionToOffset(LastEditPosition); } }
		public int Length { get { return BoxMode == SelectionModes.Box ? (BoxWidth == 0 ? 0 : Text.Length) : LastOffset - FirstOffset; } }
		public bool IsZeroLength { get { return Length == 0; } }
		/// <summary>Setting it selects the range as a stream and scrolls it into view.</summary>
		public TextRange TextRange
		{
			get { return new TextRange(view.PositionToOffset(Anchor), view.PositionToOffset(Active)); }
			set { SelectRange(value.StartOffset, value.EndOffset, SelectionModes.Stream); view.ScrollToCaret(); }
		}

		internal int LeftColumn { get { return Math.Min(view.GetCharacterColumn(Anchor), view.GetCharacterColumn(Active)); } }
		internal int BoxWidth { get { return Math.Abs(view.GetCharacterColumn(Anchor) - view.GetCharacterColumn(Active)); } }
		internal string Text
		{
			get
			{
				if (BoxMode != SelectionModes.Box) return view.Document.GetSubstring(new TextRange(FirstOffset, LastOffset)).Replace("\n", "\r\n");
				var sb = new StringBuilder();
				int left = LeftColumn, right = left + BoxWidth;
				for (int l = FirstEditPosition.Line; l <= LastEditPosition.Line; l++)
				{
					if (l > FirstEditPosition.Line) sb.Append("\r\n");
					string t = view.LineText(l);
					int s = Math.Min(t.Length, view.ColumnToChar(l, left)), e = Math.Min(t.Length, view.ColumnToChar(l, right));
					sb.Append(t, s, e - s);
				}
				return sb.ToString();
			}
		}

		public void SelectRange(EditPosition start, EditPosition end, SelectionModes mode) { view.SetSelection(start, end, mode); }
		public void SelectRange(EditPosition start, EditPosition end) { view.SetSelection(start, end, BoxMode); }
		public void SelectRange(int startOffset, int endOffset, SelectionModes mode)
		{
			var a = view.Document.OffsetToPosition(startOffset);
			var b = view.Document.OffsetToPosition(endOffset);
			view.SetSelection(new EditPosition(a.Line, a.Character), new EditPosition(b.Line, b.Character), mode);
		}
		public void SelectAll() { SelectRange(0, view.Document.Length, SelectionModes.Stream); }
		/// <summary>Selects the word at the caret, or the single character there when it is no word.</summary>
		public void SelectWord()
		{
			int s, e;
			view.WordAt(view.PositionToOffset(Active), out s, out e);
			if (s == e && e < view.Document.Length && view.Document.Text[e] != '\n') e++;
			SelectRange(s, e, SelectionModes.Stream);
		}
		/// <summary>From the bracket at (or just before) the caret to its partner, both included.</summary>
		public void SelectToMatchingBracket()
		{
			string t = view.Document.Text, open = "([{<", close = ")]}>";
			int o = view.PositionToOffset(Active);
			for (int at = o; at >= o - 1 && at >= 0; at--)
			{
				if (at >= t.Length) continue;
				int k = open.IndexOf(t[at]), dir = 1;
				if (k < 0) { k = close.IndexOf(t[at]); dir = -1; }
				if (k < 0) continue;
				char me = t[at], other = dir > 0 ? close[k] : open[k];
				for (int i = at + dir, depth = 0; i >= 0 && i < t.Length; i += dir)
				{
					if (t[i] == me) depth++;
					else if (t[i] == other && depth-- == 0) { SelectRange(Math.Min(at, i), Math.Max(at, i) + 1, SelectionModes.Stream); return; }
				}
				return;
			}
		}
		/// <summary>Extends a box one row down.</summary>
		public void SelectBlockDown() { view.SetSelection(Anchor, new EditPosition(Active.Line + 1, Active.Character), SelectionModes.Box); }
	}

	public class Caret
	{
		readonly EditorView view;
		internal Caret(EditorView view) { this.view = view; }
		/// <summary>Setting it collapses the selection there (clamped to the text).</summary>
		public int Offset
		{
			get { return view.PositionToOffset(view.Selection.Active); }
			set { view.Selection.SelectRange(value, value, view.Editor.SelectionModesEnabled); view.ScrollToCaret(); }
		}
		public EditPosition EditPosition { get { return view.Selection.Active; } }
		public DocumentPosition DocumentPosition { get { return view.Document.OffsetToPosition(Offset); } }
		/// <summary>1-based line and display column.</summary>
		public DocumentPosition DisplayDocumentPosition { get { return new DocumentPosition(EditPosition.Line + 1, DisplayCharacterColumn); } }
		public int DisplayCharacterColumn { get { return CharacterColumn + 1; } }
		public int CharacterColumn { get { return view.GetCharacterColumn(EditPosition); } }
		public int BlinkInterval { get; set; } = 500;
	}
}
