// Stand-in for the SyntaxEditor control: enums, positions, ranges, tokens, event arguments and the small helper types.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	// Spellings used by different files are aliases of one value.
	public enum LineTerminator { CrLf = 0, CarriageReturnNewline = 0, PC = 0, Lf = 1, Unix = 1, Macintosh = 2 }
	public enum SelectionModes { Normal = 0, Stream = 0, ContinuousStream = 0, Box = 1, Column = 1 }
	public enum FindReplaceSearchType { Normal, RegularExpression, Wildcard }
	public enum DocumentModificationType { User, Replace, Remove, ReplaceAll, DeleteBlankLines, ConvertTabsToSpaces, ConvertSpacesToTabs }
	[Flags] public enum DocumentModificationOptions { None = 0, CheckReadOnly = 1, TrimToBoxSelection = 2 }
	public enum HighlightingStyleLineStyle { None, Solid, Normal = Solid, Dash, Dot, DashDot, Wave }
	public enum HighlightingStyleBorderCornerStyle { Square, Rounded }
	public enum HighlightingStyleLineWeight { Single, Double }
	public enum OutliningMode { None, Manual }
	public enum IndentType { None, Smart }
	public enum WordWrapType { None }
	public enum ScrollBarType { Both }
	public enum ColumnGuideValueType { CharacterIndex = 0, Column = 0, PixelColumn = 1 }
	public enum MacroRecordingState { Stopped, Recording, Paused }
	public enum PasteDragDropSource { Paste, MouseDrop, FileDrop }
	public enum SyntaxEditorSplitType { Split }

	/// <summary>Line and character (0-based); the character may lie in virtual space past the line end.</summary>
	public struct EditPosition
	{
		public EditPosition(int line, int character) { Line = line; Character = character; }
		public int Line { get; }
		public int Character { get; }
		public override string ToString() { return string.Format("({0},{1})", Line, Character); }
	}

	public struct DocumentPosition
	{
		public DocumentPosition(int line, int character) { Line = line; Character = character; }
		public int Line { get; }
		public int Character { get; }
		public override string ToString() { return string.Format("({0},{1})", Line, Character); }
	}

	public struct TextRange
	{
		public TextRange(int startOffset, int endOffset) { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; }
		public int EndOffset { get; }
		public int FirstOffset { get { return Math.Min(StartOffset, EndOffset); } }
		public int LastOffset { get { return Math.Max(StartOffset, EndOffset); } }
		public int Length { get { return LastOffset - FirstOffset; } }
	}

	public interface IToken
	{
		int StartOffset { get; }
		int EndOffset { get; }
		bool IsDocumentEnd { get; }
		string Key { get; }
	}

	public struct SyntaxEditorHitTestResult
	{
		internal SyntaxEditorHitTestResult(int offset, EditPosition position) { Offset = offset; EditPosition = position; }
		public int Offset { get; }
		public EditPosition EditPosition { get; }
	}

	public class ColumnGuide
	{
		public ColumnGuide(ColumnGuideValueType valueType, int value, Color color, System.Drawing.Drawing2D.DashStyle dashStyle)
		{
			ValueType = valueType; Value = value; Color = color; DashStyle = dashStyle;
		}
		public ColumnGuideValueType ValueType { get; set; }
		public int Value { get; set; }
		public Color Color { get; set; }
		public System.Drawing.Drawing2D.DashStyle DashStyle { get; set; }
	}

	/// <summary>Colours a renderer would read; stored only.</summary>
	public class EditorRenderer
	{
		public Color LineModificationMarkingUnsavedColor { get; set; }
		public Color LineModificationMarkingSavedColor { get; set; }
		public Color CurrentLineHighlightBackColor { get; set; }
		public Color CurrentLineHighlightBorderColor { get; set; }
		public Color IndentationGuideColor { get; set; }
		public bool CurrentLineHighlightExtendsToMargins { get; set; }
	}

	public class DocumentModification
	{
		internal DocumentModification(DocumentModificationType type, int startOffset, string deletedText, string insertedText)
		{
			Type = type; StartOffset = startOffset; DeletedText = deletedText; InsertedText = insertedText;
		}
		public DocumentModificationType Type { get; }
		public int StartOffset { get; }
		public string DeletedText { get; }
		public string InsertedText { get; }
	}

	public class DocumentModificationEventArgs : EventArgs
	{
		internal DocumentModificationEventArgs(Document document, DocumentModification modification) { Document = document; Modification = modification; }
		public Document Document { get; }
		public DocumentModification Modification { get; }
		public bool Cancel { get; set; }
	}

	public class SelectionEventArgs : EventArgs
	{
		internal SelectionEventArgs(Selection selection) { Selection = selection; }
		public Selection Selection { get; }
	}

	public class EditorViewMouseEventArgs : MouseEventArgs
	{
		internal EditorViewMouseEventArgs(MouseEventArgs e, SyntaxEditorHitTestResult hit)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { HitTestResult = hit; }
		public SyntaxEditorHitTestResult HitTestResult { get; }
		public bool Cancel { get; set; }
	}

	public class PasteDragDropEventArgs : EventArgs
	{
		internal PasteDragDropEventArgs(IDataObject dataObject, PasteDragDropSource source, string text) { DataObject = dataObject; Source = source; Text = text; }
		public IDataObject DataObject { get; }
		public PasteDragDropSource Source { get; }
		public string Text { get; set; }
	}

	public class UndoRedoStateChangedEventArgs : EventArgs { }

	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);
	public delegate void DocumentModificationEventHandler(object sender, DocumentModificationEventArgs e);
	public delegate void EditorViewMouseEventHandler(object sender, EditorViewMouseEventArgs e);
	public delegate void PasteDragDropEventHandler(object sender, PasteDragDropEventArgs e);
	public delegate void UndoRedoStateChangedEventHandler(object sender, UndoRedoStateChangedEventArgs e);
}

namespace ActiproSoftware.Products.SyntaxEditor
{
	/// <summary>User messages of the control; an unknown key returns the key itself.</summary>
	public static class SR
	{
		public static string GetString(string key)
		{
			// Only this one key has text in the stub, and any other key comes back unchanged. The
			// control's own SR reads its messages from its localized resources.
			return key == "FindReplaceForm_Error_Message" ? "The search could not be performed." : key;
		}
	}
}

namespace ActiproSoftware.WinUICore
{
	public class OwnerDrawMenuItem : MenuItem { }
}
