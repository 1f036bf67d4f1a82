// Stand-in for the SyntaxEditor control: the document (text, lines, offsets, undo/redo, tokens, loading and saving).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace ActiproSoftware.SyntaxEditor
{
	/// <summary>
	/// Holds the text with "\n" as the only line break, so a break counts as one offset. Incoming text may use
	/// "\r\n", "\n" or "\r"; every change runs through ReplaceText, which raises the pre-change event, records undo
	/// and moves indicators.
	/// </summary>
	public class Document
	{
		string text = "";
		List<int> starts = new List<int> { 0 };
		bool modified;
		internal readonly object SyncRoot = new object();
		internal bool Undoing;

		public Document()
		{
			Lines = new DocumentLineCollection(this);
			UndoRedo = new UndoRedoManager(this);
			FindReplace = new DocumentFindReplace(this);
			SpanIndicatorLayers = new SpanIndicatorLayerCollection(this);
			LineIndicators = new LineIndicatorCollection(this);
			Tokens = new TokenCollection(this);
		}

		internal event DocumentModificationEventHandler PreTextChanging;
		/// <summary>offset, deleted length, inserted text, type.</summary>
		internal event Action<int, int, string, DocumentModificationType> TextChanged;
		internal event EventHandler ModifiedChanged, LanguageChanged;

		public string Text
		{
			get { return text; }
			set { ReplaceText(DocumentModificationType.ReplaceAll, 0, text.Length, value); UndoRedo.Clear(); }
		}
		public int Length { get { return text.Length; } }
		public string Filename { get; set; }
		public bool ReadOnly { get; set; }
		public int TabSize { get; set; } = 4;
		public bool AutoConvertTabsToSpaces { get; set; }
		public bool LineModificationMarkingEnabled { get; set; }
		public bool SemanticParsingEnabled { get; set; } = true;
		public bool LexicalParsingEnabled { get; set; } = true;
		public DocumentLineCollection Lines { get; }
		public UndoRedoManager UndoRedo { get; }
		public DocumentFindReplace FindReplace { get; }
		public SpanIndicatorLayerCollection SpanIndicatorLayers { get; }
		public LineIndicatorCollection LineIndicators { get; }
		public TokenCollection Tokens { get; }
		public DocumentOutlining Outlining { get; } = new DocumentOutlining();
		public DynamicSyntaxLanguage Language { get; private set; } = new DynamicSyntaxLanguage();

		public bool Modified
		{
			get { return modified; }
			set
			{
				if (!value) UndoRedo.SavePoint = UndoRedo.UndoStack.Count;
				if (modified == value) return;
				modified = value;
				ModifiedChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		internal static string Normalize(string s) { return s == null ? "" : s.Replace("\r\n", "\n").Replace('\r', '\n'); }
		internal int LineStart(int line) { return starts[line]; }
		internal int LineEnd(int line) { return line + 1 < starts.Count ? starts[line + 1] - 1 : text.Length; }
		internal int LineCount { get { return starts.Count; } }
		internal int LineOf(int offset)
		{
			int i = starts.BinarySearch(Math.Max(0, Math.Min(offset, text.Length)));
			return i >= 0 ? i : ~i - 1;
		}
		public DocumentPosition OffsetToPosition(int offset)
		{
			offset = Math.Max(0, Math.Min(offset, text.Length));
			int line = LineOf(offset);
			return new DocumentPosition(line, offset - starts[line]);
		}
		internal int PositionToOffset(int line, int character)
		{
			line = Math.Max(0, Math.Min(line, starts.Count - 1));
			return starts[line] + Math.Max(0, Math.Min(character, LineEnd(line) - starts[line]));
		}
		public string GetSubstring(TextRange range)
		{
			int first = Math.Max(0, Math.Min(range.FirstOffset, text.Length));
			return text.Substring(first, Math.Min(range.LastOffset, text.Length) - first);
		}
		public string GetTokenText(IToken token) { return GetSubstring(new TextRange(token.StartOffset, token.EndOffset)); }

		public bool ReplaceText(DocumentModificationType type, int offset, int length, string text)
		{
			return ReplaceText(type, offset, length, text, DocumentModificationOptions.None);
		}
		/// <summary>
		/// The one path for every change. A handler of the pre-change event may cancel it or issue other changes
		/// from inside the event.
		/// </summary>
		public bool ReplaceText(DocumentModificationType type, int offset, int length, string insert, DocumentModificationOptions options)
		{
			insert = Normalize(insert);
			offset = Math.Max(0, Math.Min(offset, text.Length));
			length = Math.Max(0, Math.Min(length, text.Length - offset));
			if ((options & DocumentModificationOptions.CheckReadOnly) != 0 && ReadOnly) return false;
			string deleted = text.Substring(offset, length);
			if (deleted.Length == 0 && insert.Length == 0) return false;
			if (!Undoing && PreTextChanging != null)
			{
				var e = new DocumentModificationEventArgs(this, new DocumentModification(type, offset, deleted, insert));
				PreTextChanging(this, e);
				if (e.Cancel) return false;
			}
			lock (SyncRoot)
			{
				text = text.Substring(0, offset) + insert + text.Substring(offset + length);
				starts.Clear();
				starts.Add(0);
				for (int i = text.IndexOf('\n'); i >= 0; i = text.IndexOf('\n', i + 1)) starts.Add(i + 1);
				SpanIndicatorLayers.Adjust(offset, length, insert.Length);
				LineIndicators.Adjust(offset, length, insert.Length);
			}
			if (!Undoing) UndoRedo.Record(offset, deleted, insert);
			Modified = true;
			TextChanged?.Invoke(offset, length, insert, type);
			return true;
		}
		public bool InsertText(DocumentModificationType type, int offset, string text, DocumentModificationOptions options)
		{
			return ReplaceText(type, offset, 0, text, options);
		}
		public bool AppendText(string text) { return ReplaceText(DocumentModificationType.User, Length, 0, text); }

		public void TrimTrailingWhitespace() { TrimTrailingWhitespace(new TextRange(0, Length)); }
		public void TrimTrailingWhitespace(TextRange range)
		{
			UndoRedo.StartGroup(DocumentModificationType.Replace);
			for (int l = LineOf(range.LastOffset); l >= LineOf(range.FirstOffset); l--)
			{
				string t = Lines[l].Text, trimmed = t.TrimEnd(' ', '\t');
				if (trimmed.Length != t.Length) ReplaceText(DocumentModificationType.Replace, starts[l] + trimmed.Length, t.Length - trimmed.Length, "");
			}
			UndoRedo.EndGroup();
		}

		/// <summary>Decodes the file, sets Filename, clears Modified and undo; returns the first line break found.</summary>
		public LineTerminator LoadFile(string path, Encoding encoding)
		{
			string raw = File.ReadAllText(path, encoding);
			int i = raw.IndexOfAny(new[] { '\r', '\n' });
			LineTerminator found = i < 0 || (raw[i] == '\r' && i + 1 < raw.Length && raw[i + 1] == '\n') ? LineTerminator.CrLf
				: raw[i] == '\n' ? LineTerminator.Lf : LineTerminator.Macintosh;
			Filename = path;
			Text = raw;
			Modified = false;
			return found;
		}
		/// <summary>Writes every line break as the given terminator in the given encoding.</summary>
		public void SaveFile(string path, Encoding encoding, LineTerminator terminator)
		{
			string nl = terminator == LineTerminator.CrLf ? "\r\n" : terminator == LineTerminator.Lf ? "\n" : "\r";
			using (var writer = new StreamWriter(path, false, encoding)) writer.Write(text.Replace("\n", nl));
		}

		/// <summary>Reads the plain language format (see DynamicSyntaxLanguage); a missing file throws.</summary>
		public void LoadLanguageFromXml(string path, int reserved)
		{
			Language = DynamicSyntaxLanguage.Load(File.ReadAllText(path));
			LanguageChanged?.Invoke(this, EventArgs.Empty);
		}
		public void ResetLanguage()
		{
			Language = new DynamicSyntaxLanguage();
			LanguageChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public class DocumentOutlining
	{
		public OutliningMode Mode { get; set; }
	}

	public class DocumentLineCollection
	{
		readonly Document doc;
		internal DocumentLineCollection(Document doc) { this.doc = doc; }
		public int Count { get { return doc.LineCount; } }
		public DocumentLine this[int index]
		{
			get
			{
				if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(index));
				return new DocumentLine(doc, index);
			}
		}
		/// <summary>The 0-based line holding the offset.</summary>
		public int IndexOf(int offset) { return doc.LineOf(offset); }
		/// <summary>Removes the line with its break; the last line takes the break before it.</summary>
		public void RemoveAt(int index)
		{
			int start = doc.LineStart(index), end = doc.LineEnd(index);
			if (index + 1 < Count) end++;
			else if (index > 0) start--;
			doc.ReplaceText(DocumentModificationType.Remove, start, end - start, "");
		}
	}

	public class DocumentLine
	{
		readonly Document doc;
		readonly int index;
		internal DocumentLine(Document doc, int index) { this.doc = doc; this.index = index; }
		public int StartOffset { get { return doc.LineStart(index); } }
		public int EndOffset { get { return doc.LineEnd(index); } }
		public int Length { get { return EndOffset - StartOffset; } }
		public string Text
		{
			get { return doc.Text.Substring(StartOffset, Length); }
			set { doc.ReplaceText(DocumentModificationType.Replace, StartOffset, Length, value); }
		}
		public LineIndicatorLineView LineIndicators { get { return new LineIndicatorLineView(doc, index); } }
	}

	public class UndoRedoStack
	{
		internal readonly List<List<UndoStep>> Groups = new List<List<UndoStep>>();
		public int Count { get { return Groups.Count; } }
	}

	internal class UndoStep
	{
		public int Offset;
		public string Deleted, Inserted;
		public bool Typing;
	}

	/// <summary>Undo and redo stacks of groups; StartGroup/EndGroup nest, and one Undo reverts a whole group.</summary>
	public class UndoRedoManager
	{
		readonly Document doc;
		int depth;
		List<UndoStep> current;
		internal int SavePoint;
		internal bool Typing;
		internal bool Grouping { get { return depth > 0; } }
		internal event EventHandler StateChanged;
		internal UndoRedoManager(Document doc) { this.doc = doc; }

		public UndoRedoStack UndoStack { get; } = new UndoRedoStack();
		public UndoRedoStack RedoStack { get; } = new UndoRedoStack();

		public void StartGroup(DocumentModificationType type) { if (depth++ == 0) current = new List<UndoStep>(); }
		public void EndGroup()
		{
			if (depth == 0 || --depth > 0) return;
			if (current.Count > 0) Push(current);
			current = null;
		}
		internal void Record(int offset, string deleted, string inserted)
		{
			var step = new UndoStep { Offset = offset, Deleted = deleted, Inserted = inserted, Typing = Typing && deleted.Length == 0 };
			if (depth > 0) { current.Add(step); return; }
			var top = UndoStack.Count > 0 ? UndoStack.Groups[UndoStack.Count - 1] : null;
			var last = top?[top.Count - 1];
			// Consecutive typed characters join one undo step, as long as nothing was redone in between.
			if (step.Typing && last != null && last.Typing && RedoStack.Count == 0 && SavePoint != UndoStack.Count && last.Offset + last.Inserted.Length == offset && inserted != "\n")
				top.Add(step);
			else Push(new List<UndoStep> { step });
		}
		void Push(List<UndoStep> group)
		{
			if (SavePoint > UndoStack.Count) SavePoint = -1;
			UndoStack.Groups.Add(group);
			RedoStack.Groups.Clear();
			StateChanged?.Invoke(this, EventArgs.Empty);
		}
		internal void Clear()
		{
			UndoStack.Groups.Clear();
			RedoStack.Groups.Clear();
			SavePoint = doc.Modified ? -1 : 0;
			StateChanged?.Invoke(this, EventArgs.Empty);
		}
		public bool Undo() { return Move(UndoStack, RedoStack, true); }
		public bool Redo() { return Move(RedoStack, UndoStack, false); }
		bool Move(UndoRedoStack from, UndoRedoStack to, bool undo)
		{
			if (from.Count == 0 || depth > 0) return false;
			var group = from.Groups[from.Count - 1];
			from.Groups.RemoveAt(from.Count - 1);
			doc.Undoing = true;
			try
			{
				for (int i = 0; i < group.Count; i++)
				{
					var s = group[undo ? group.Count - 1 - i : i];
					if (undo) doc.ReplaceText(DocumentModificationType.User, s.Offset, s.Inserted.Length, s.Deleted);
					else doc.ReplaceText(DocumentModificationType.User, s.Offset, s.Deleted.Length, s.Inserted);
				}
			}
			finally { doc.Undoing = false; }
			to.Groups.Add(group);
			doc.Modified = UndoStack.Count != SavePoint;
			StateChanged?.Invoke(this, EventArgs.Empty);
			return true;
		}
	}

	internal class Token : IToken
	{
		public int StartOffset { get; set; }
		public int EndOffset { get; set; }
		public bool IsDocumentEnd { get; set; }
		public string Key { get; set; }
	}

	/// <summary>
	/// Splits the text at the asked offset into one token: line terminator, whitespace, word (keyword or
	/// identifier) or a single other character. With lexical parsing off, the whole document is one token.
	/// </summary>
	public class TokenCollection
	{
		readonly Document doc;
		internal TokenCollection(Document doc) { this.doc = doc; }
		public IToken GetTokenAtOffset(int offset)
		{
			string t = doc.Text;
			offset = Math.Max(0, offset);
			if (offset >= t.Length) return new Token { StartOffset = t.Length, EndOffset = t.Length, IsDocumentEnd = true, Key = "DocumentEndToken" };
			if (!doc.LexicalParsingEnabled) return new Token { StartOffset = 0, EndOffset = t.Length, Key = "DefaultToken" };
			char c = t[offset];
			if (c == '\n') return new Token { StartOffset = offset, EndOffset = offset + 1, Key = "LineTerminatorToken" };
			Func<char, bool> same = char.IsWhiteSpace(c) ? (Func<char, bool>)(x => x != '\n' && char.IsWhiteSpace(x)) : EditorView.IsWordChar(c) ? (Func<char, bool>)EditorView.IsWordChar : null;
			int s = offset, e = offset + 1;
			if (same != null)
			{
				while (s > 0 && same(t[s - 1])) s--;
				while (e < t.Length && same(t[e])) e++;
			}
			string key = char.IsWhiteSpace(c) ? "WhitespaceToken" : same == null ? "OperatorToken"
				: doc.Language.IsKeyword(t.Substring(s, e - s)) ? "KeywordToken" : "IdentifierToken";
			return new Token { StartOffset = s, EndOffset = e, Key = key };
		}
	}
}
