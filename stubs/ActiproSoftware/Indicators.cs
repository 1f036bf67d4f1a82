// Stand-in for the SyntaxEditor control: span indicator layers, highlighting styles and line indicators (bookmarks), kept as data that follows edits.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public class SpanIndicatorLayerCollection
	{
		readonly Document doc;
		readonly List<SpanIndicatorLayer> layers = new List<SpanIndicatorLayer>();
		internal SpanIndicatorLayerCollection(Document doc) { this.doc = doc; }
		public int Count { get { return layers.Count; } }
		/// <summary>Null for an index out of range.</summary>
		public SpanIndicatorLayer this[int index]
		{
			get { lock (doc.SyncRoot) return index >= 0 && index < layers.Count ? layers[index] : null; }
		}
		/// <summary>Appends the layer, so a newer layer has a higher index; returns that index.</summary>
		public int Add(SpanIndicatorLayer layer)
		{
			lock (doc.SyncRoot) { layer.SyncRoot = doc.SyncRoot; layers.Add(layer); return layers.Count - 1; }
		}
		public void Remove(SpanIndicatorLayer layer) { if (layer != null) lock (doc.SyncRoot) layers.Remove(layer); }
		internal SpanIndicatorLayer Find(string key) { lock (doc.SyncRoot) return layers.Find(l => l.Key == key); }
		internal void Adjust(int offset, int deleted, int inserted)
		{
			foreach (var layer in layers) foreach (var s in layer.Items) { s.Start = Shift(s.Start, offset, deleted, inserted); s.End = Shift(s.End, offset, deleted, inserted); }
		}
		internal static int Shift(int pos, int offset, int deleted, int inserted)
		{
			if (pos < offset) return pos;
			return pos >= offset + deleted ? pos - deleted + inserted : offset;
		}
	}

	public class SpanIndicatorLayer
	{
		internal readonly List<SpanIndicator> Items = new List<SpanIndicator>();
		internal object SyncRoot = new object();
		public SpanIndicatorLayer(string key, int priority) { Key = key; Priority = priority; }
		public string Key { get; }
		public int Priority { get; }
		public int Count { get { return Items.Count; } }
		public SpanIndicator this[int index] { get { lock (SyncRoot) return Items[index]; } }
		public void Add(SpanIndicator indicator, int startOffset, int length)
		{
			lock (SyncRoot) { indicator.Start = startOffset; indicator.End = startOffset + length; Items.Add(indicator); }
		}
		public void Clear() { lock (SyncRoot) Items.Clear(); }
	}

	public class SpanIndicator
	{
		internal int Start, End;
		public SpanIndicator(string name) { Name = name; }
		public string Name { get; }
		public TextRange TextRange { get { return new TextRange(Start, End); } }
		public virtual bool HasFontChange { get { return false; } }
		/// <summary>
		/// The three drawing hooks have empty bodies in this stub. In the real control, the
		/// renderer calls them while painting to lay the indicator's highlighting colours, borders
		/// and marks over its text.
		/// </summary>
		protected virtual void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver) { }
		protected virtual void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver) { }
		protected virtual void DrawMarks(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange) { }
	}

	public class HighlightingStyleResolver
	{
		public Color BorderColor { get; private set; }
		public HighlightingStyleLineStyle BorderStyle { get; private set; }
		public HighlightingStyleBorderCornerStyle BorderCornerStyle { get; private set; }
		public Color BackColor { get; private set; }
		public void ApplyBorder(Color color, HighlightingStyleLineStyle style, HighlightingStyleBorderCornerStyle cornerStyle)
		{
			BorderColor = color; BorderStyle = style; BorderCornerStyle = cornerStyle;
		}
		public void SetBackColor(Color color) { BackColor = color; }
	}

	public class HighlightingStyle
	{
		public HighlightingStyle(string key, string name, Color foreColor, Color backColor)
		{
			Key = key; Name = name; ForeColor = foreColor; BackColor = backColor;
		}
		public string Key { get; }
		public string Name { get; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public Color BorderColor { get; set; }
		public HighlightingStyleLineStyle BorderStyle { get; set; }
		public HighlightingStyleBorderCornerStyle BorderCornerStyle { get; set; }
		public Color StrikeOutColor { get; set; }
		public HighlightingStyleLineStyle StrikeOutStyle { get; set; }
		public HighlightingStyleLineWeight StrikeOutWeight { get; set; }
	}

	public class HighlightingStyleSpanIndicator : SpanIndicator
	{
		public HighlightingStyleSpanIndicator(string name, HighlightingStyle style) : base(name) { HighlightingStyle = style; }
		public HighlightingStyle HighlightingStyle { get; }
	}

	public class LineIndicator
	{
		internal int Offset;
		public LineIndicator(string name) { Name = name; }
		public string Name { get; }
	}

	public class BookmarkLineIndicator : LineIndicator
	{
		public static string DefaultName = "Bookmark";
		public BookmarkLineIndicator() : base(DefaultName) { }
	}

	/// <summary>Line indicators of the document; each keeps the offset of its line and moves with edits.</summary>
	public class LineIndicatorCollection
	{
		readonly Document doc;
		internal readonly List<LineIndicator> Items = new List<LineIndicator>();
		internal LineIndicatorCollection(Document doc) { this.doc = doc; }
		public int Count { get { return Items.Count; } }
		public void Add(LineIndicator indicator, int lineIndex)
		{
			indicator.Offset = doc.LineStart(Math.Max(0, Math.Min(lineIndex, doc.LineCount - 1)));
			Items.Add(indicator);
		}
		public void Clear() { Items.Clear(); }
		internal int LineOf(LineIndicator indicator) { return doc.LineOf(indicator.Offset); }
		internal void Adjust(int offset, int deleted, int inserted)
		{
			foreach (var i in Items) i.Offset = SpanIndicatorLayerCollection.Shift(i.Offset, offset, deleted, inserted);
		}
	}

	/// <summary>The line indicators that sit on one line.</summary>
	public class LineIndicatorLineView
	{
		readonly Document doc;
		readonly int line;
		internal LineIndicatorLineView(Document doc, int line) { this.doc = doc; this.line = line; }
		public bool Contains(string name) { return doc.LineIndicators.Items.Exists(i => i.Name == name && doc.LineIndicators.LineOf(i) == line); }
		public void Clear(string name) { doc.LineIndicators.Items.RemoveAll(i => i.Name == name && doc.LineIndicators.LineOf(i) == line); }
	}
}
