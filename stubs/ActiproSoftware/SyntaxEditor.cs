// Stand-in for the SyntaxEditor control: the control itself, shown through a plain inner RichTextBox kept in sync with the document.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor.Commands;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// The editor control. Its display is an inner RichTextBox (TextArea) that shows the text with keyword,
	/// comment and string spans coloured, the caret and the selection (a box as highlighted rows), and hands
	/// typing, keys and mouse selection to the SelectedView. Display-only options are stored for a renderer.
	/// </summary>
	public partial class SyntaxEditor : Control
	{
		readonly EditorView view;
		Document document;
		bool syncing, overwriteMode, displayDirty, boxShown;
		int firstVisibleLine;
		static readonly Color[] SpanColors = { Color.Empty, Color.Blue, Color.Green, Color.FromArgb(163, 21, 21) };

		public SyntaxEditor()
		{
			view = new EditorView(this);
			MacroRecording = new MacroRecording(this);
			TextArea = new EditorTextArea(this);
			Controls.Add(TextArea);
			Document = new Document();
		}

		/// <summary>The inner text box; keys and typing sent to it reach the document as a user's would.</summary>
		public RichTextBox TextArea { get; }

		#region Stored options
		public SelectionModes SelectionModesEnabled { get; set; }
		public bool AllowDrag { get; set; }
		public bool BracketHighlightingInclusive { get; set; }
		public bool BracketHighlightingVisible { get; set; }
		public bool CurrentLineHighlightingVisible { get; set; }
		public bool DefaultContextMenuEnabled { get; set; }
		public bool LineNumberMarginVisible { get; set; }
		public int LineNumberMarginWidth { get; set; }
		public int SelectionMarginWidth { get; set; }
		public int IndicatorMarginWidth { get; set; }
		public bool WhitespaceLineEndsVisible { get; set; }
		public bool WhitespaceSpacesVisible { get; set; }
		public bool WhitespaceTabsVisible { get; set; }
		public char WhitespaceHardLineEndCharacter { get; set; }
		public char WhitespaceSoftLineEndCharacter { get; set; }
		public bool VirtualSpaceAtLineEndEnabled { get; set; }
		public bool VirtualSpaceAtDocumentEndEnabled { get; set; }
		public bool CutCopyBlankLineWhenNoSelection { get; set; }
		public WordWrapType WordWrap { get; set; }
		public ScrollBarType ScrollBarType { get; set; }
		public bool VerticalScrollBarHintEnabled { get; set; }
		public bool IndentationGuidesVisible { get; set; }
		public IndentType IndentType { get; set; }
		public EditorRenderer RendererResolved { get; } = new EditorRenderer();
		public List<ColumnGuide> ColumnGuides { get; } = new List<ColumnGuide>();
		public SyntaxEditorSplitType SplitType { get; set; }
		public bool HasHorizontalSplit { get; set; }
		public bool HasVerticalSplit { get; set; }
		public MacroRecording MacroRecording { get; }
		#endregion

		public event SelectionEventHandler SelectionChanged;
		public event DocumentModificationEventHandler DocumentPreTextChanging;
		public event EditorViewMouseEventHandler ViewMouseDown;
		public event PasteDragDropEventHandler PasteDragDrop;
		public event EventHandler DocumentModifiedChanged;
		public event UndoRedoStateChangedEventHandler DocumentUndoRedoStateChanged;
		public event EventHandler MacroRecordingStateChanged;
		public event EventHandler OverwriteModeChanged;

		public EditorView SelectedView { get { return view; } }
		public Caret Caret { get { return view.Caret; } }
		public bool OverwriteMode
		{
			get { return overwriteMode; }
			internal set { overwriteMode = value; OverwriteModeChanged?.Invoke(this, EventArgs.Empty); }
		}

		/// <summary>The document's text.</summary>
		public override string Text
		{
			get { return document == null ? "" : document.Text; }
			set { if (document != null) document.Text = value; }
		}

		/// <summary>Setting another document moves the view, caret and selection to it.</summary>
		public Document Document
		{
			get { return document; }
			set
			{
				if (document != null)
				{
					document.PreTextChanging -= OnPreTextChanging;
					document.TextChanged -= OnDocumentTextChanged;
					document.ModifiedChanged -= OnModifiedChanged;
					document.LanguageChanged -= OnLanguageChanged;
					document.UndoRedo.StateChanged -= OnUndoRedoStateChanged;
				}
				document = value ?? new Document();
				document.PreTextChanging += OnPreTextChanging;
				document.TextChanged += OnDocumentTextChanged;
				document.ModifiedChanged += OnModifiedChanged;
				document.LanguageChanged += OnLanguageChanged;
				document.UndoRedo.StateChanged += OnUndoRedoStateChanged;
				RefreshDisplay();
				view.SetSelection(new EditPosition(0, 0), new EditPosition(0, 0), SelectionModes.Stream);
			}
		}

		void OnPreTextChanging(object sender, DocumentModificationEventArgs e) { DocumentPreTextChanging?.Invoke(this, e); }
		void OnModifiedChanged(object sender, EventArgs e) { DocumentModifiedChanged?.Invoke(this, e); }
		void OnLanguageChanged(object sender, EventArgs e) { RefreshDisplay(); }
		void OnUndoRedoStateChanged(object sender, EventArgs e)
		{
			if (displayDirty && !document.Undoing) RefreshDisplay();
			DocumentUndoRedoStateChanged?.Invoke(this, new UndoRedoStateChangedEventArgs());
		}
		internal void RaisePasteDragDrop(PasteDragDropEventArgs e) { PasteDragDrop?.Invoke(this, e); }
		internal void RaiseMacroRecordingStateChanged() { MacroRecordingStateChanged?.Invoke(this, EventArgs.Empty); }
		internal void RaiseViewMouseDown(EditorViewMouseEventArgs e) { ViewMouseDown?.Invoke(this, e); }
		internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }
		internal void RaiseMouse(MouseEventArgs e, int kind)
		{
			if (kind == 0) OnMouseDown(e);
			else if (kind == 1) OnMouseMove(e);
			else OnMouseUp(e);
		}
		internal bool ParentCommandKey(ref Message msg, Keys keyData) { return base.ProcessCmdKey(ref msg, keyData); }

		#region Display
		/// <summary>
		/// Applies a change to the text box in place, and colours the changed lines. Changes inside an undo group or
		/// an undo are gathered and shown by one full refresh when the group ends.
		/// </summary>
		void OnDocumentTextChanged(int offset, int deleted, string inserted, DocumentModificationType type)
		{
			if (document.UndoRedo.Grouping || document.Undoing) displayDirty = true;
			else if (displayDirty || deleted + inserted.Length > 1000) RefreshDisplay();
			else
			{
				syncing = true;
				try
				{
					TextArea.Select(offset, deleted);
					TextArea.SelectedText = inserted;
					ColourLines(document.LineOf(offset), document.LineOf(offset + inserted.Length));
					TextArea.Invalidate();
				}
				finally { syncing = false; }
			}
			view.OnTextChanged(offset, deleted, inserted.Length, type);
		}

		/// <summary>Rebuilds the text box from the document (one RTF load), keeping the top line.</summary>
		internal void RefreshDisplay()
		{
			displayDirty = false;
			int top = FirstVisibleLine;
			syncing = true;
			try
			{
				var font = Font ?? DefaultFont;
				var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 " + font.Name + @";}}{\colortbl ;");
				for (int i = 1; i < SpanColors.Length; i++) sb.AppendFormat(@"\red{0}\green{1}\blue{2};", SpanColors[i].R, SpanColors[i].G, SpanColors[i].B);
				sb.Append(@"}\f0\fs" + (int)Math.Round(font.SizeInPoints * 2) + " ");
				string t = document.Text;
				int at = 0;
				foreach (var span in Spans(0, t.Length))
				{
					Escape(sb, t, at, span[0]);
					sb.Append(@"{\cf" + span[2] + " ");
					Escape(sb, t, span[0], span[1]);
					sb.Append("}");
					at = span[1];
				}
				Escape(sb, t, at, t.Length);
				TextArea.Rtf = sb.Append("}").ToString();
			}
			finally { syncing = false; }
			FirstVisibleLine = top;
			SyncSelection();
		}
		static void Escape(StringBuilder sb, string t, int from, int to)
		{
			for (int i = from; i < to; i++)
			{
				char c = t[i];
				if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c == '\n') sb.Append("\\par\n");
				else if (c == '\t') sb.Append("\\tab ");
				else if (c > 127) sb.Append("\\u" + (short)c + "?");
				else sb.Append(c);
			}
		}
		void ColourLines(int firstLine, int lastLine)
		{
			int start = document.LineStart(firstLine), end = document.LineEnd(lastLine);
			TextArea.Select(start, end - start);
			TextArea.SelectionColor = TextArea.ForeColor;
			foreach (var span in Spans(start, end))
			{
				TextArea.Select(span[0], span[1] - span[0]);
				TextArea.SelectionColor = SpanColors[span[2]];
			}
		}
		static bool At(string t, int i, string s) { return !string.IsNullOrEmpty(s) && string.CompareOrdinal(t, i, s, 0, s.Length) == 0; }
		/// <summary>Coloured spans (start, end, colour: 1 keyword, 2 comment, 3 string) that begin in [from, to).</summary>
		IEnumerable<int[]> Spans(int from, int to)
		{
			var language = document.Language;
			string t = document.Text;
			for (int i = from; i < to;)
			{
				int e = i + 1, colour = 0;
				var str = language.Strings.Find(s => At(t, i, s[0]));
				if (At(t, i, language.BlockCommentStart) && !string.IsNullOrEmpty(language.BlockCommentEnd))
				{
					e = t.IndexOf(language.BlockCommentEnd, i + language.BlockCommentStart.Length, StringComparison.Ordinal);
					e = e < 0 ? t.Length : e + language.BlockCommentEnd.Length;
					colour = 2;
				}
				else if (At(t, i, language.LineCommentDelimiter))
				{
					e = t.IndexOf('\n', i);
					if (e < 0) e = t.Length;
					colour = 2;
				}
				else if (str != null)
				{
					for (e = i + str[0].Length; e < t.Length && t[e] != '\n'; e++)
					{
						if (At(t, e, str[2]) && e + str[2].Length < t.Length && (str[2] != str[1] || At(t, e + str[2].Length, str[1]))) e += str[2].Length;
						else if (At(t, e, str[1])) { e += str[1].Length; break; }
					}
					colour = 3;
				}
				else if (EditorView.IsWordChar(t[i]))
				{
					while (e < t.Length && EditorView.IsWordChar(t[e])) e++;
					if (language.IsKeyword(t.Substring(i, e - i))) colour = 1;
				}
				if (colour > 0) yield return new[] { i, Math.Min(e, t.Length), colour };
				i = e;
			}
		}

		/// <summary>Shows the selection: a stream as the box's own selection, a box as rows painted over the text.</summary>
		void SyncSelection()
		{
			if (displayDirty) return;
			var sel = view.Selection;
			syncing = true;
			try
			{
				if (sel.BoxMode == SelectionModes.Box) TextArea.Select(Caret.Offset, 0);
				else TextArea.Select(sel.FirstOffset, sel.LastOffset - sel.FirstOffset);
			}
			finally { syncing = false; }
			if (sel.BoxMode == SelectionModes.Box || boxShown) TextArea.Invalidate();
		}
		void PaintBox()
		{
			var sel = view.Selection;
			boxShown = sel.BoxMode == SelectionModes.Box && sel.BoxWidth > 0 && !displayDirty;
			if (!boxShown) return;
			using (var g = TextArea.CreateGraphics())
			using (var brush = new SolidBrush(Color.FromArgb(96, SystemColors.Highlight)))
				for (int l = sel.FirstEditPosition.Line; l <= sel.LastEditPosition.Line; l++)
				{
					int x1 = XOf(l, view.ColumnToChar(l, sel.LeftColumn)), x2 = XOf(l, view.ColumnToChar(l, sel.LeftColumn + sel.BoxWidth));
					g.FillRectangle(brush, x1, TextArea.GetPositionFromCharIndex(document.LineStart(l)).Y, Math.Max(1, x2 - x1), TextArea.Font.Height);
				}
		}
		float CharWidth { get { return Math.Max(1f, TextRenderer.MeasureText("MMMMMMMMMM", TextArea.Font).Width / 10f); } }
		/// <summary>The x of a character position of a line; virtual space counts whole character widths.</summary>
		int XOf(int line, int character)
		{
			int start = document.LineStart(line), length = document.LineEnd(line) - start;
			if (character < length) return TextArea.GetPositionFromCharIndex(start + character).X;
			int endX = length > 0 ? TextArea.GetPositionFromCharIndex(start + length - 1).X + (int)CharWidth : TextArea.GetPositionFromCharIndex(start).X;
			return endX + (int)((character - length) * CharWidth);
		}
		internal void SelectionMoved(bool changed, bool fromDisplay)
		{
			if (!fromDisplay) SyncSelection();
			if (changed) SelectionChanged?.Invoke(this, new SelectionEventArgs(view.Selection));
		}
		internal void ScrollToCaret()
		{
			if (displayDirty || !TextArea.IsHandleCreated) return;
			syncing = true;
			try { TextArea.ScrollToCaret(); } finally { syncing = false; }
		}
		internal int VisibleLines { get { return Math.Max(1, TextArea.ClientSize.Height / Math.Max(1, TextArea.Font.Height)); } }
		internal int FirstVisibleLine
		{
			get { return TextArea.IsHandleCreated && !displayDirty ? document.LineOf(TextArea.GetCharIndexFromPosition(new Point(1, 1))) : firstVisibleLine; }
			set
			{
				firstVisibleLine = Math.Max(0, Math.Min(value, document.Lines.Count - 1));
				if (!TextArea.IsHandleCreated || displayDirty) return;
				syncing = true;
				try
				{
					TextArea.Select(TextArea.TextLength, 0);
					TextArea.ScrollToCaret();
					TextArea.Select(document.LineStart(firstVisibleLine), 0);
					TextArea.ScrollToCaret();
				}
				finally { syncing = false; }
				SyncSelection();
			}
		}

		/// <summary>The text position under a point of the control; past a line end it lies in virtual space.</summary>
		public SyntaxEditorHitTestResult HitTest(Point clientPoint)
		{
			if (!TextArea.IsHandleCreated) return new SyntaxEditorHitTestResult(0, new EditPosition(0, 0));
			int offset = Math.Min(document.Length, TextArea.GetCharIndexFromPosition(clientPoint));
			var p = document.OffsetToPosition(offset);
			int character = p.Character, endX = XOf(p.Line, document.LineEnd(p.Line) - document.LineStart(p.Line));
			if (offset == document.LineEnd(p.Line) && clientPoint.X > endX) character += (int)((clientPoint.X - endX) / CharWidth + 0.5f);
			return new SyntaxEditorHitTestResult(offset, new EditPosition(p.Line, character));
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			TextArea.Font = Font;
			RefreshDisplay();
		}
		public override bool AllowDrop
		{
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; TextArea.AllowDrop = value; }
		}
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); TextArea.Focus(); }
		#endregion

		/// <summary>The inner text box: every edit goes to the view; the box only shows and selects.</summary>
		class EditorTextArea : RichTextBox
		{
			readonly SyntaxEditor editor;
			bool mouseCancelled, boxDrag, keySeen;
			EditPosition boxAnchor;
			public EditorTextArea(SyntaxEditor editor)
			{
				this.editor = editor;
				Dock = DockStyle.Fill;
				Multiline = true;
				WordWrap = false;
				AcceptsTab = true;
				HideSelection = false;
				DetectUrls = false;
				BorderStyle = BorderStyle.None;
				ScrollBars = RichTextBoxScrollBars.ForcedBoth;
				DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.UnicodeText) ? DragDropEffects.Copy : DragDropEffects.None;
				DragDrop += (s, e) => editor.view.Drop(e.Data, PointToClient(new Point(e.X, e.Y)));
			}
			/// <summary>
			/// Keys reach the view here under Application.Run, or in OnKeyDown when messages are pumped without
			/// pre-processing (DoEvents); a key seen here is not handled again there.
			/// </summary>
			protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
			{
				if (HandleKey(keyData, ref msg, true)) return true;
				keySeen = true;
				return false;
			}
			protected override void OnKeyDown(KeyEventArgs e)
			{
				var msg = new Message();
				if (!keySeen && HandleKey(e.KeyData, ref msg, false)) e.Handled = e.SuppressKeyPress = true;
				keySeen = false;
				base.OnKeyDown(e);
			}
			bool HandleKey(Keys keyData, ref Message msg, bool commandKey)
			{
				var e = new KeyEventArgs(keyData);
				editor.RaiseKeyDown(e);
				if (e.Handled) return true;
				if (commandKey && (keyData & (Keys.Control | Keys.Alt)) != 0 && editor.ParentCommandKey(ref msg, keyData)) return true;
				if (editor.view.PerformKey(keyData)) return true;
				if (commandKey && base.ProcessCmdKey(ref msg, keyData)) return true;
				// Keys the box would otherwise act on by itself are swallowed, so the text stays the document's.
				Keys key = keyData & Keys.KeyCode;
				return (keyData & Keys.Control) != 0 && key != Keys.ControlKey && key != Keys.ShiftKey && key != Keys.Menu
					|| key == Keys.Back || key == Keys.Delete || key == Keys.Insert || key == Keys.Enter || key == Keys.Tab;
			}
			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				e.Handled = true;
				base.OnKeyPress(e);
				if (e.KeyChar >= ' ') editor.view.TypeChar(e.KeyChar);
			}
			protected override void OnMouseDown(MouseEventArgs e)
			{
				var args = new EditorViewMouseEventArgs(e, editor.HitTest(e.Location));
				editor.RaiseViewMouseDown(args);
				mouseCancelled = args.Cancel;
				if (!mouseCancelled && editor.SelectionModesEnabled == SelectionModes.Box && e.Button == MouseButtons.Left)
				{
					Focus();
					var p = args.HitTestResult.EditPosition;
					boxAnchor = ModifierKeys == Keys.Shift ? editor.view.Selection.Anchor : p;
					editor.view.SetSelection(boxAnchor, p, SelectionModes.Box);
					boxDrag = true;
				}
				else if (!mouseCancelled) base.OnMouseDown(e);
				else Focus();
				editor.RaiseMouse(e, 0);
			}
			protected override void OnMouseMove(MouseEventArgs e)
			{
				if (boxDrag && e.Button == MouseButtons.Left) editor.view.SetSelection(boxAnchor, editor.HitTest(e.Location).EditPosition, SelectionModes.Box);
				else if (!mouseCancelled) base.OnMouseMove(e);
				editor.RaiseMouse(e, 1);
			}
			protected override void OnMouseUp(MouseEventArgs e)
			{
				bool own = !mouseCancelled && !boxDrag;
				mouseCancelled = boxDrag = false;
				if (own) base.OnMouseUp(e);
				// A click past a line's end leaves the caret there where that line takes virtual space.
				var hit = editor.HitTest(e.Location).EditPosition;
				if (own && e.Button == MouseButtons.Left && ModifierKeys == Keys.None && editor.view.Selection.IsZeroLength && hit.Character > editor.document.Lines[hit.Line].Length)
					editor.view.SetSelection(hit, hit, SelectionModes.Stream);
				editor.RaiseMouse(e, 2);
			}
			/// <summary>Mono's default window procedure hands the wheel on to the editor, whose MouseWheel zooms with Ctrl.</summary>
			protected override void OnMouseWheel(MouseEventArgs e)
			{
				if ((ModifierKeys & Keys.Control) == 0) base.OnMouseWheel(e);
			}
			/// <summary>Colours given to the box before it had a window are lost when it gets one, so they are shown again.</summary>
			protected override void OnHandleCreated(EventArgs e)
			{
				base.OnHandleCreated(e);
				editor.RefreshDisplay();
			}
			protected override void WndProc(ref Message m)
			{
				base.WndProc(ref m);
				if (m.Msg == 0x000F) editor.PaintBox();
			}
			protected override void OnSelectionChanged(EventArgs e)
			{
				base.OnSelectionChanged(e);
				if (!editor.syncing && !mouseCancelled && !boxDrag) editor.view.ReadBack(SelectionStart, SelectionLength);
			}
		}
	}
}
