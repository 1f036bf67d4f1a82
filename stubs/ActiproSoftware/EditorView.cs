// Stand-in for the SyntaxEditor control: the editor view (editing through the selection, typing and keys, clipboard, line commands).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Commands;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// A view of the editor's document. Typing and keys reach the document through TypeText and PerformKey, the
	/// same path the inner text box uses, so a test can drive the view as a user would.
	/// </summary>
	public class EditorView
	{
		internal const string BoxClipboardFormat = "ActiproSoftware.SyntaxEditor.Commands.ClipboardDataObject";
		internal readonly SyntaxEditor Editor;
		internal EditorView(SyntaxEditor editor)
		{
			Editor = editor;
			Selection = new Selection(this);
			Caret = new Caret(this);
			FindReplace = new EditorViewFindReplace(this);
		}

		internal Document Document { get { return Editor.Document; } }
		internal Caret Caret { get; }
		public Selection Selection { get; }
		public EditorViewFindReplace FindReplace { get; }
		public string SelectedText { get { return Selection.Text; } }
		public DocumentLineCollection DisplayLines { get { return Document.Lines; } }
		public DocumentLine CurrentDocumentLine { get { return Document.Lines[Caret.DocumentPosition.Line]; } }
		public int FirstVisibleDisplayLineIndex { get { return Editor.FirstVisibleLine; } set { Editor.FirstVisibleLine = value; } }

		#region Positions
		internal string LineText(int line) { return Document.Lines[Math.Max(0, Math.Min(line, Document.Lines.Count - 1))].Text; }
		internal static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }
		int Width(char c, int column) { int tab = Math.Max(1, Document.TabSize); return c == '\t' ? tab - column % tab : 1; }
		/// <summary>The display column (tabs expanded, virtual space counted) of a position.</summary>
		public int GetCharacterColumn(EditPosition position)
		{
			string t = LineText(position.Line);
			int column = 0, n = Math.Min(Math.Max(0, position.Character), t.Length);
			for (int i = 0; i < n; i++) column += Width(t[i], column);
			return column + Math.Max(0, position.Character - t.Length);
		}
		internal int ColumnToChar(int line, int column)
		{
			string t = LineText(line);
			int c = 0;
			for (int i = 0; i < t.Length; i++) { if (c >= column) return i; c += Width(t[i], c); }
			return t.Length + Math.Max(0, column - c);
		}
		public int PositionToOffset(EditPosition position) { return Document.PositionToOffset(position.Line, position.Character); }
		EditPosition PositionOf(int offset) { var p = Document.OffsetToPosition(offset); return new EditPosition(p.Line, p.Character); }
		internal void WordAt(int offset, out int start, out int end)
		{
			string t = Document.Text;
			start = end = Math.Max(0, Math.Min(offset, t.Length));
			while (start > 0 && IsWordChar(t[start - 1])) start--;
			while (end < t.Length && IsWordChar(t[end])) end++;
		}
		public string GetCurrentWordText()
		{
			int s, e;
			WordAt(Caret.Offset, out s, out e);
			return Document.Text.Substring(s, e - s);
		}
		#endregion

		#region Selection
		internal void SetSelection(EditPosition anchor, EditPosition active, SelectionModes mode, bool fromDisplay = false)
		{
			if (mode != SelectionModes.Box) mode = SelectionModes.Stream;
			anchor = Clamp(anchor, mode);
			active = Clamp(active, mode);
			bool changed = !anchor.Equals(Selection.Anchor) || !active.Equals(Selection.Active) || mode != Selection.BoxMode;
			Selection.Anchor = anchor;
			Selection.Active = active;
			Selection.BoxMode = mode;
			Editor.SelectionMoved(changed, fromDisplay);
		}
		EditPosition Clamp(EditPosition p, SelectionModes mode)
		{
			int line = Math.Max(0, Math.Min(p.Line, Document.Lines.Count - 1)), character = Math.Max(0, p.Character);
			if (mode != SelectionModes.Box && !VirtualSpace(line)) character = Math.Min(character, Document.Lines[line].Length);
			return new EditPosition(line, character);
		}
		/// <summary>Whether a line's end takes virtual space: every line's with VirtualSpaceAtLineEndEnabled, the last one's with VirtualSpaceAtDocumentEndEnabled.</summary>
		bool VirtualSpace(int line) { return Editor.VirtualSpaceAtLineEndEnabled || Editor.VirtualSpaceAtDocumentEndEnabled && line == Document.Lines.Count - 1; }
		void CaretTo(int offset) { var p = PositionOf(offset); SetSelection(p, p, Editor.SelectionModesEnabled); ScrollToCaret(); }
		internal void ScrollToCaret() { Editor.ScrollToCaret(); }
		/// <summary>Keeps the selection on its text after a change made elsewhere; a new text (ReplaceAll) puts the caret at its start.</summary>
		internal void OnTextChanged(int offset, int deleted, int inserted, DocumentModificationType type)
		{
			if (Document.Undoing || type == DocumentModificationType.ReplaceAll) { CaretTo(Document.Undoing ? offset + inserted : 0); return; }
			if (Selection.BoxMode == SelectionModes.Box) { SetSelection(Selection.Anchor, Selection.Active, SelectionModes.Box); return; }
			int a = SpanIndicatorLayerCollection.Shift(PositionToOffset(Selection.Anchor), offset, deleted, inserted);
			int b = SpanIndicatorLayerCollection.Shift(PositionToOffset(Selection.Active), offset, deleted, inserted);
			SetSelection(PositionOf(a), PositionOf(b), SelectionModes.Stream);
		}
		/// <summary>Takes a selection made with the mouse in the inner text box; it ends an incremental search.</summary>
		internal void ReadBack(int start, int length)
		{
			FindReplace.IncrementalSearch.End();
			int anchor = PositionToOffset(Selection.Anchor);
			if (length == 0 || anchor != start + length) anchor = start;
			int active = anchor == start ? start + length : start;
			SetSelection(PositionOf(anchor), PositionOf(active), length == 0 ? Editor.SelectionModesEnabled : SelectionModes.Stream, true);
		}
		#endregion

		#region Editing
		/// <summary>Fills virtual space before a position with spaces and returns its offset.</summary>
		int Materialize(EditPosition p)
		{
			int length = Document.Lines[p.Line].Length;
			if (p.Character > length) Document.ReplaceText(DocumentModificationType.User, Document.Lines[p.Line].EndOffset, 0, new string(' ', p.Character - length));
			return PositionToOffset(p);
		}
		public bool ReplaceSelectedText(DocumentModificationType type, string text) { return ReplaceSelectedText(type, text, DocumentModificationOptions.None); }
		/// <summary>
		/// Replaces a stream selection (or inserts at the caret). On a box, each text line goes into one box row;
		/// a one-line text goes into every row, and a zero-width box takes every text line on the rows below.
		/// TrimToBoxSelection cuts lines to the box width.
		/// </summary>
		public bool ReplaceSelectedText(DocumentModificationType type, string text, DocumentModificationOptions options)
		{
			if (Selection.BoxMode == SelectionModes.Box) return BoxReplace(type, text, options);
			text = Document.Normalize(text);
			int start = Selection.FirstOffset, length = Selection.LastOffset - start;
			if (length == 0 && text.Length > 0) start = Materialize(Selection.FirstEditPosition);
			bool done = Document.ReplaceText(type, start, length, text, options);
			if (done) CaretTo(start + text.Length);
			return done;
		}
		public bool DeleteSelectedText(DocumentModificationType type, DocumentModificationOptions options)
		{
			if (Selection.BoxMode == SelectionModes.Box) return Selection.BoxWidth > 0 && BoxReplace(type, "", options);
			int start = Selection.FirstOffset;
			bool done = Document.ReplaceText(type, start, Selection.LastOffset - start, "", options);
			if (done) CaretTo(start);
			return done;
		}
		bool BoxReplace(DocumentModificationType type, string text, DocumentModificationOptions options)
		{
			if ((options & DocumentModificationOptions.CheckReadOnly) != 0 && Document.ReadOnly) return false;
			var rows = Document.Normalize(text).Split('\n');
			int top = Selection.FirstEditPosition.Line, n = Selection.LastEditPosition.Line - top + 1;
			int left = Selection.LeftColumn, width = Selection.BoxWidth, widest = 0;
			int count = width == 0 && rows.Length > 1 ? Math.Max(n, rows.Length) : n;
			Document.UndoRedo.StartGroup(type);
			int missing = top + count - Document.Lines.Count;
			if (missing > 0) Document.AppendText(new string('\n', missing));
			for (int i = count - 1; i >= 0; i--)
			{
				string row = rows.Length == 1 ? rows[0] : i < rows.Length ? rows[i] : "";
				if ((options & DocumentModificationOptions.TrimToBoxSelection) != 0 && width > 0 && row.Length > width) row = row.Substring(0, width);
				widest = Math.Max(widest, row.Length);
				var line = Document.Lines[top + i];
				int s = ColumnToChar(top + i, left), e = Math.Min(line.Length, ColumnToChar(top + i, left + width));
				if (s <= line.Length) Document.ReplaceText(type, line.StartOffset + s, e - s, row);
				else if (row.Length > 0) Document.ReplaceText(type, line.EndOffset, 0, new string(' ', s - line.Length) + row);
			}
			Document.UndoRedo.EndGroup();
			int bottom = top + count - 1;
			SetSelection(new EditPosition(top, ColumnToChar(top, left + widest)), new EditPosition(bottom, ColumnToChar(bottom, left + widest)), SelectionModes.Box);
			return true;
		}

		/// <summary>Types the text as keystrokes: CR/LF is Enter, tab is Tab, backspace is Back.</summary>
		public void TypeText(string text)
		{
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') continue;
				if (c == '\r' || c == '\n') PerformKey(Keys.Enter);
				else if (c == '\t') PerformKey(Keys.Tab);
				else if (c == '\b') PerformKey(Keys.Back);
				else TypeChar(c);
			}
		}
		internal void TypeChar(char c)
		{
			if (FindReplace.IncrementalSearch.Active) { FindReplace.IncrementalSearch.Type(c); return; }
			Editor.MacroRecording.Record(new TypingCommand(c));
			Insert(c);
		}
		void Insert(char c)
		{
			if (Document.ReadOnly) return;
			string s = c.ToString();
			if (c == '\t' && Document.AutoConvertTabsToSpaces) s = new string(' ', Document.TabSize - GetCharacterColumn(Selection.FirstEditPosition) % Math.Max(1, Document.TabSize));
			if (c == '\n' && Editor.IndentType == IndentType.Smart)
			{
				string t = LineText(Selection.FirstEditPosition.Line);
				s += t.Substring(0, t.Length - t.TrimStart(' ', '\t').Length);
			}
			var a = Selection.Active;
			if (Editor.OverwriteMode && c != '\n' && Selection.BoxMode != SelectionModes.Box && Selection.IsZeroLength && a.Character < Document.Lines[a.Line].Length)
				SetSelection(a, new EditPosition(a.Line, a.Character + 1), SelectionModes.Stream);
			Document.UndoRedo.Typing = true;
			try { ReplaceSelectedText(DocumentModificationType.User, s); }
			finally { Document.UndoRedo.Typing = false; }
		}

		/// <summary>
		/// Handles a key as the inner text box does: caret keys (Shift extends; in box mode as a box), Back, Delete,
		/// Enter, Tab/Shift+Tab, Insert, Escape and the Ctrl+C/X/V/Z/Y/A shortcuts. Returns false for other keys, which
		/// an incremental search then takes as typed; in one, Back shortens it and every key handled here ends it.
		/// </summary>
		public bool PerformKey(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			bool shift = (keyData & Keys.Shift) != 0, ctrl = (keyData & Keys.Control) != 0;
			if ((keyData & Keys.Alt) != 0 || key == Keys.ShiftKey || key == Keys.ControlKey) return false;
			var incremental = FindReplace.IncrementalSearch;
			if (incremental.Active && key == Keys.Back) { incremental.Back(); return true; }
			if (incremental.Active && (key == Keys.Escape || key == Keys.Enter)) { incremental.End(); return true; }
			var a = Selection.Active;
			int line = a.Line, last = Document.Lines.Count - 1, length = Document.Lines[line].Length;
			bool box = Editor.SelectionModesEnabled == SelectionModes.Box, virtualSpace = box || VirtualSpace(line);
			EditPosition? to = null;
			if (ctrl)
			{
				switch (key)
				{
					case Keys.C: case Keys.Insert: CopyToClipboard(); break;
					case Keys.X: CutToClipboard(); break;
					case Keys.V: PasteFromClipboard(); break;
					case Keys.Z: Document.UndoRedo.Undo(); break;
					case Keys.Y: Document.UndoRedo.Redo(); break;
					case Keys.A: Selection.SelectAll(); break;
					case Keys.Home: to = new EditPosition(0, 0); break;
					case Keys.End: to = new EditPosition(last, Document.Lines[last].Length); break;
					case Keys.Left:
					case Keys.Right:
						string t = Document.Text;
						int o = Caret.Offset;
						if (key == Keys.Left) { while (o > 0 && !IsWordChar(t[o - 1])) o--; while (o > 0 && IsWordChar(t[o - 1])) o--; }
						else { while (o < t.Length && IsWordChar(t[o])) o++; while (o < t.Length && !IsWordChar(t[o])) o++; }
						to = PositionOf(o);
						break;
					default: return false;
				}
			}
			else
			{
				int page = Math.Max(1, Editor.VisibleLines - 1);
				switch (key)
				{
					case Keys.Left: to = a.Character > 0 ? new EditPosition(line, Math.Min(a.Character, virtualSpace ? a.Character : length) - 1) : line > 0 ? new EditPosition(line - 1, Document.Lines[line - 1].Length) : a; break;
					case Keys.Right: to = a.Character < length || virtualSpace ? new EditPosition(line, a.Character + 1) : line < last ? new EditPosition(line + 1, 0) : a; break;
					case Keys.Up: to = new EditPosition(Math.Max(0, line - 1), a.Character); break;
					case Keys.Down: to = new EditPosition(Math.Min(last, line + 1), a.Character); break;
					case Keys.PageUp: to = new EditPosition(Math.Max(0, line - page), a.Character); break;
					case Keys.PageDown: to = new EditPosition(Math.Min(last, line + page), a.Character); break;
					case Keys.Home:
						string text = Document.Lines[line].Text;
						int indent = text.Length - text.TrimStart(' ', '\t').Length;
						to = new EditPosition(line, a.Character == indent ? 0 : indent);
						break;
					case Keys.End: to = new EditPosition(line, length); break;
					case Keys.Back: Backspace(); break;
					case Keys.Delete: if (shift) CutToClipboard(); else Delete(); break;
					case Keys.Insert:
						if (shift) PasteFromClipboard();
						else { Editor.OverwriteMode = !Editor.OverwriteMode; }
						break;
					case Keys.Enter: Insert('\n'); break;
					case Keys.Tab:
						if (shift) Outdent();
						else if (Selection.BoxMode != SelectionModes.Box && Selection.FirstEditPosition.Line != Selection.LastEditPosition.Line) Indent();
						else Insert('\t');
						break;
					case Keys.Escape: break;
					default: return false;
				}
			}
			incremental.End();
			Editor.MacroRecording.Record(new KeyCommand(keyData));
			if (to.HasValue)
			{
				var p = to.Value;
				if (!virtualSpace && (key == Keys.Up || key == Keys.Down || key == Keys.PageUp || key == Keys.PageDown))
					p = new EditPosition(p.Line, Math.Min(p.Character, Document.Lines[p.Line].Length));
				SetSelection(shift ? Selection.Anchor : p, p, box ? SelectionModes.Box : SelectionModes.Stream);
				ScrollToCaret();
			}
			return true;
		}
		void Backspace()
		{
			if (Document.ReadOnly) return;
			if (Selection.Length > 0) { DeleteSelectedText(DocumentModificationType.Remove, DocumentModificationOptions.None); return; }
			var a = Selection.Active;
			if (Selection.BoxMode == SelectionModes.Box && Selection.Anchor.Line != a.Line)
			{
				int left = Selection.LeftColumn;
				if (left == 0) return;
				SetSelection(new EditPosition(Selection.Anchor.Line, ColumnToChar(Selection.Anchor.Line, left - 1)), a, SelectionModes.Box);
				BoxReplace(DocumentModificationType.Remove, "", DocumentModificationOptions.None);
			}
			else if (a.Character > Document.Lines[a.Line].Length) SetSelection(new EditPosition(a.Line, a.Character - 1), new EditPosition(a.Line, a.Character - 1), Selection.BoxMode);
			else if (Caret.Offset > 0 && Document.ReplaceText(DocumentModificationType.Remove, Caret.Offset - 1, 1, "")) CaretTo(Caret.Offset);
		}
		void Delete()
		{
			if (Document.ReadOnly) return;
			if (Selection.Length > 0) DeleteSelectedText(DocumentModificationType.Remove, DocumentModificationOptions.None);
			else if (Caret.Offset < Document.Length) { int o = Materialize(Selection.Active); Document.ReplaceText(DocumentModificationType.Remove, o, 1, ""); CaretTo(o); }
		}
		#endregion

		#region Line commands
		void SelectedLines(out int first, out int last)
		{
			first = Selection.FirstEditPosition.Line;
			last = Selection.LastEditPosition.Line;
			if (last > first && Selection.BoxMode != SelectionModes.Box && Selection.LastEditPosition.Character == 0) last--;
		}
		void ForLines(DocumentModificationType type, Func<string, string> change)
		{
			int first, last;
			SelectedLines(out first, out last);
			bool wasRange = !Selection.IsZeroLength;
			Document.UndoRedo.StartGroup(type);
			for (int l = first; l <= last; l++)
			{
				string t = LineText(l), n = change(t);
				if (n != t) Document.Lines[l].Text = n;
			}
			Document.UndoRedo.EndGroup();
			if (wasRange) SetSelection(new EditPosition(first, 0), new EditPosition(last, Document.Lines[last].Length), SelectionModes.Stream);
		}
		public void CommentLines() { CommentLines(Document.Language.LineCommentDelimiter); }
		public void CommentLines(string delimiter)
		{
			if (!string.IsNullOrEmpty(delimiter)) ForLines(DocumentModificationType.User, t => t.Length == 0 ? t : delimiter + t);
		}
		/// <summary>Removes the language's line comment delimiter after each line's indentation.</summary>
		public void UncommentLines()
		{
			string d = Document.Language.LineCommentDelimiter;
			if (string.IsNullOrEmpty(d)) return;
			ForLines(DocumentModificationType.User, t =>
			{
				int i = t.Length - t.TrimStart(' ', '\t').Length;
				return string.CompareOrdinal(t, i, d, 0, d.Length) == 0 ? t.Remove(i, d.Length) : t;
			});
		}
		public void Indent()
		{
			string unit = Document.AutoConvertTabsToSpaces ? new string(' ', Document.TabSize) : "\t";
			ForLines(DocumentModificationType.User, t => t.Length == 0 ? t : unit + t);
		}
		public void Outdent()
		{
			ForLines(DocumentModificationType.User, t =>
			{
				if (t.StartsWith("\t")) return t.Substring(1);
				int n = 0;
				while (n < t.Length && n < Document.TabSize && t[n] == ' ') n++;
				return t.Substring(n);
			});
		}
		public void TrimTrailingWhitespace()
		{
			int first, last;
			SelectedLines(out first, out last);
			Document.TrimTrailingWhitespace(new TextRange(Document.Lines[first].StartOffset, Document.Lines[last].EndOffset));
		}
		/// <summary>Deletes the blank (empty or whitespace-only) lines of the selection.</summary>
		public void DeleteBlankLines()
		{
			int first, last;
			SelectedLines(out first, out last);
			Document.UndoRedo.StartGroup(DocumentModificationType.DeleteBlankLines);
			for (int l = last; l >= first; l--)
				if (Document.Lines.Count > 1 && LineText(l).Trim().Length == 0) Document.Lines.RemoveAt(l);
			Document.UndoRedo.EndGroup();
		}
		void Transform(Func<string, string> change)
		{
			var a = Selection.Anchor;
			var b = Selection.Active;
			if (Selection.BoxMode == SelectionModes.Box)
			{
				if (Selection.BoxWidth == 0) return;
				BoxReplace(DocumentModificationType.Replace, change(SelectedText), DocumentModificationOptions.TrimToBoxSelection);
				SetSelection(a, b, SelectionModes.Box);
			}
			else if (Selection.Length > 0)
			{
				int first = Selection.FirstOffset, length = Selection.LastOffset - first;
				Document.ReplaceText(DocumentModificationType.Replace, first, length, change(Document.Text.Substring(first, length)), DocumentModificationOptions.CheckReadOnly);
				SetSelection(a, b, SelectionModes.Stream);
			}
		}
		/// <summary>Upper, Lower, or Normal, which capitalizes each word.</summary>
		public void ChangeCharacterCasing(CharacterCasing casing)
		{
			var culture = CultureInfo.CurrentCulture;
			Transform(s => casing == CharacterCasing.Upper ? s.ToUpper(culture) : casing == CharacterCasing.Lower ? s.ToLower(culture) : culture.TextInfo.ToTitleCase(s.ToLower(culture)));
		}
		public void ToggleCharacterCasing()
		{
			Transform(s => new string(s.Select(c => char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)).ToArray()));
		}
		public void GoToLine(int lineIndex)
		{
			var p = new EditPosition(Math.Max(0, Math.Min(lineIndex, Document.Lines.Count - 1)), 0);
			SetSelection(p, p, Editor.SelectionModesEnabled);
			ScrollToCaret();
		}
		/// <summary>Moves to the next line carrying an indicator of that name, wrapping at the end.</summary>
		public void GotoNextLineIndicator(string name) { GotoLineIndicator(name, 1); }
		public void GotoPreviousLineIndicator(string name) { GotoLineIndicator(name, -1); }
		void GotoLineIndicator(string name, int direction)
		{
			var lines = Document.LineIndicators.Items.Where(i => i.Name == name).Select(i => Document.LineIndicators.LineOf(i)).Distinct().OrderBy(l => l * direction).ToList();
			if (lines.Count == 0) return;
			int current = Caret.DocumentPosition.Line;
			GoToLine(lines.Where(l => (l - current) * direction > 0).DefaultIfEmpty(lines[0]).First());
		}
		#endregion

		#region Clipboard and commands
		static string lastCopied;
		static bool lastCopiedBox;
		/// <summary>A box copy also puts the box format on the clipboard, so a paste can tell it apart.</summary>
		public void CopyToClipboard()
		{
			string text = SelectedText;
			if (text.Length == 0 && Selection.BoxMode != SelectionModes.Box && Editor.CutCopyBlankLineWhenNoSelection) text = CurrentDocumentLine.Text + "\r\n";
			if (text.Length == 0) return;
			var data = new DataObject();
			data.SetText(text);
			bool box = Selection.BoxMode == SelectionModes.Box;
			if (box) data.SetData(BoxClipboardFormat, text);
			lastCopied = text;
			lastCopiedBox = box;
			try { Clipboard.SetDataObject(data, true); } catch (Exception) { }
		}
		public void CutToClipboard()
		{
			if (Document.ReadOnly) return;
			if (SelectedText.Length == 0 && Selection.BoxMode != SelectionModes.Box && Editor.CutCopyBlankLineWhenNoSelection)
			{
				CopyToClipboard();
				Document.Lines.RemoveAt(Caret.DocumentPosition.Line);
				return;
			}
			CopyToClipboard();
			DeleteSelectedText(DocumentModificationType.Remove, DocumentModificationOptions.None);
		}
		/// <summary>Raises PasteDragDrop (Source Paste), then inserts the event's Text if it is not empty.</summary>
		public void PasteFromClipboard()
		{
			if (Document.ReadOnly) return;
			IDataObject data = null;
			string text = null;
			try { data = Clipboard.GetDataObject(); text = Clipboard.GetText(); } catch (Exception) { text = lastCopied; }
			bool box = data != null ? data.GetDataPresent(BoxClipboardFormat) : lastCopiedBox;
			var paste = new DataObject();
			if (!string.IsNullOrEmpty(text)) paste.SetText(text);
			if (box) paste.SetData(BoxClipboardFormat, text);
			if (data != null && data.GetDataPresent(DataFormats.FileDrop)) paste.SetData(DataFormats.FileDrop, data.GetData(DataFormats.FileDrop));
			var e = new PasteDragDropEventArgs(paste, PasteDragDropSource.Paste, text ?? "");
			Editor.RaisePasteDragDrop(e);
			if (string.IsNullOrEmpty(e.Text)) return;
			if (box && Editor.SelectionModesEnabled == SelectionModes.Box)
			{
				Document.UndoRedo.StartGroup(DocumentModificationType.User);
				DeleteSelectedText(DocumentModificationType.Remove, DocumentModificationOptions.None);
				var corner = new EditPosition(Selection.FirstEditPosition.Line, ColumnToChar(Selection.FirstEditPosition.Line, Selection.LeftColumn));
				SetSelection(corner, corner, SelectionModes.Box);
				ReplaceSelectedText(DocumentModificationType.User, e.Text);
				Document.UndoRedo.EndGroup();
			}
			else ReplaceSelectedText(DocumentModificationType.User, e.Text);
		}
		/// <summary>A drop of files is FileDrop (MouseDrop with Ctrl held); other data is MouseDrop of its text.</summary>
		internal void Drop(IDataObject data, Point point)
		{
			bool files = data.GetDataPresent(DataFormats.FileDrop);
			var source = files && (Control.ModifierKeys & Keys.Control) == 0 ? PasteDragDropSource.FileDrop : PasteDragDropSource.MouseDrop;
			var e = new PasteDragDropEventArgs(data, source, files ? "" : (string)data.GetData(DataFormats.UnicodeText) ?? "");
			Editor.RaisePasteDragDrop(e);
			if (string.IsNullOrEmpty(e.Text) || Document.ReadOnly) return;
			var p = Editor.HitTest(point).EditPosition;
			SetSelection(p, p, SelectionModes.Stream);
			ReplaceSelectedText(DocumentModificationType.User, e.Text);
		}

		/// <summary>Runs the command on this view as one undo step, and records it while a macro is recorded.</summary>
		public void RaiseEditCommand(EditCommand command)
		{
			if (!(command is MacroControlCommand)) Editor.MacroRecording.Record(command);
			Document.UndoRedo.StartGroup(DocumentModificationType.User);
			try { command.Execute(new EditCommandContext(this)); }
			finally { Document.UndoRedo.EndGroup(); }
			Editor.SelectionMoved(true, false);
		}
		#endregion
	}
}
