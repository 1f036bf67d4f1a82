// Stand-in for the SyntaxEditor control: find and replace (normal, regular expression, wildcard; case, whole word, up, in selection) and incremental search.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace ActiproSoftware.SyntaxEditor
{
	public class FindReplaceOptions
	{
		public string FindText { get; set; } = "";
		public string ReplaceText { get; set; } = "";
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public bool SearchUp { get; set; }
		public bool SearchInSelection { get; set; }
		public bool SearchHiddenText { get; set; }
		public FindReplaceSearchType SearchType { get; set; }

		/// <summary>Builds the search pattern; a bad regular expression throws ArgumentException.</summary>
		internal Regex ToRegex()
		{
			string find = Document.Normalize(FindText), pattern;
			if (SearchType == FindReplaceSearchType.RegularExpression) pattern = find;
			else if (SearchType == FindReplaceSearchType.Wildcard) pattern = WildcardToRegex(find);
			else pattern = Regex.Escape(find);
			if (pattern.Length == 0) throw new ArgumentException("The find text is empty.");
			if (MatchWholeWord) pattern = @"(?<![\w])(?:" + pattern + @")(?![\w])";
			return new Regex(pattern, RegexOptions.Multiline | (MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase));
		}

		/// <summary>* any run, ? one character (neither crosses a line), # a digit, [set] and [!set].</summary>
		static string WildcardToRegex(string find)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < find.Length; i++)
			{
				char c = find[i];
				int close = c == '[' ? find.IndexOf(']', i + 1) : -1;
				if (c == '*') sb.Append(@"[^\n]*");
				else if (c == '?') sb.Append(@"[^\n]");
				else if (c == '#') sb.Append("[0-9]");
				else if (close > i + 1)
				{
					string set = find.Substring(i + 1, close - i - 1);
					sb.Append(set[0] == '!' ? "[^" + set.Substring(1).Replace("\\", "\\\\") + "]" : "[" + set.Replace("\\", "\\\\") + "]");
					i = close;
				}
				else sb.Append(Regex.Escape(c.ToString()));
			}
			return sb.ToString();
		}

		internal string Replacement(Match m)
		{
			return SearchType == FindReplaceSearchType.RegularExpression ? m.Result(Document.Normalize(ReplaceText)) : Document.Normalize(ReplaceText);
		}
	}

	public class FindReplaceResult
	{
		internal FindReplaceResult(int startOffset, int length) { StartOffset = startOffset; Length = length; }
		public int StartOffset { get; }
		public int Length { get; }
	}

	public class FindReplaceResultSet : IEnumerable
	{
		internal readonly List<FindReplaceResult> Results = new List<FindReplaceResult>();
		internal int ExtraCount;
		public int Count { get { return Results.Count + ExtraCount; } }
		public bool PastSearchStartOffset { get; internal set; }
		public FindReplaceResult this[int index] { get { return Results[index]; } }
		public IEnumerator GetEnumerator() { return Results.GetEnumerator(); }
	}

	public class DocumentFindReplace
	{
		internal const string MarkLayerKey = "FindReplaceMarks";
		readonly Document doc;
		internal DocumentFindReplace(Document doc) { this.doc = doc; }

		internal static List<Match> Matches(Regex regex, string text, int first, int last)
		{
			var list = new List<Match>();
			for (Match m = regex.Match(text, first, last - first); m.Success; m = m.NextMatch()) list.Add(m);
			return list;
		}
		/// <summary>Every match; selection and caret stay. Safe to call off the UI thread.</summary>
		public FindReplaceResultSet FindAll(FindReplaceOptions options) { return FindAll(options, new TextRange(0, doc.Length)); }
		public FindReplaceResultSet FindAll(FindReplaceOptions options, TextRange range)
		{
			var set = new FindReplaceResultSet();
			string text = doc.Text;
			foreach (Match m in Matches(options.ToRegex(), text, Math.Min(range.FirstOffset, text.Length), Math.Min(range.LastOffset, text.Length)))
				set.Results.Add(new FindReplaceResult(m.Index, m.Length));
			return set;
		}
		/// <summary>Removes the marks that MarkAll placed.</summary>
		public void ClearSpanIndicatorMarks() { doc.SpanIndicatorLayers.Remove(doc.SpanIndicatorLayers.Find(MarkLayerKey)); }
	}

	/// <summary>
	/// Find works from the selection: forward from its end, up from its start, wrapping at the document ends.
	/// A series of finds starts where the caret was when the options changed or the user moved the selection;
	/// PastSearchStartOffset reports a hit that wrapped back over that point.
	/// </summary>
	public class EditorViewFindReplace
	{
		readonly EditorView view;
		int seriesStart = -1, lastHitStart = -1, lastHitEnd = -1;
		bool fresh;
		string seriesKey;
		TextRange seriesRange;
		internal EditorViewFindReplace(EditorView view) { this.view = view; IncrementalSearch = new IncrementalSearch(view); }

		public IncrementalSearch IncrementalSearch { get; }
		Document Doc { get { return view.Document; } }

		TextRange Range(FindReplaceOptions o)
		{
			var sel = view.Selection;
			string key = o.FindText + "\0" + o.SearchType + o.MatchCase + o.MatchWholeWord + o.SearchUp + o.SearchInSelection;
			bool ownHit = sel.FirstOffset == lastHitStart && sel.LastOffset == lastHitEnd;
			fresh = key != seriesKey || !ownHit;
			if (fresh)
			{
				seriesKey = key;
				seriesStart = o.SearchUp ? sel.FirstOffset : sel.LastOffset;
				seriesRange = o.SearchInSelection && sel.Length > 0 ? new TextRange(sel.FirstOffset, sel.LastOffset) : new TextRange(0, Doc.Length);
				if (o.SearchInSelection && sel.Length > 0) seriesStart = o.SearchUp ? sel.LastOffset : sel.FirstOffset;
			}
			return new TextRange(seriesRange.FirstOffset, Math.Min(seriesRange.LastOffset, Doc.Length));
		}

		public FindReplaceResultSet Find(FindReplaceOptions options)
		{
			var regex = options.ToRegex();
			var range = Range(options);
			var set = new FindReplaceResultSet();
			var matches = DocumentFindReplace.Matches(regex, Doc.Text, range.FirstOffset, range.LastOffset);
			if (matches.Count == 0) return set;
			var sel = view.Selection;
			bool inSeries = !fresh;
			int from = !inSeries ? seriesStart : options.SearchUp ? sel.FirstOffset : sel.LastOffset;
			Match hit = null;
			bool wrapped = false;
			if (!options.SearchUp)
			{
				foreach (var m in matches) if (m.Index >= from && !(m.Length == 0 && m.Index == from && inSeries)) { hit = m; break; }
				if (hit == null) { hit = matches[0]; wrapped = true; }
			}
			else
			{
				for (int i = matches.Count - 1; i >= 0; i--) if (matches[i].Index < from) { hit = matches[i]; break; }
				if (hit == null) { hit = matches[matches.Count - 1]; wrapped = true; }
			}
			bool past = wrapped && (options.SearchUp ? hit.Index < seriesStart : hit.Index >= seriesStart)
				|| !wrapped && inSeries && (options.SearchUp ? from >= seriesStart && hit.Index < seriesStart : from <= seriesStart && hit.Index >= seriesStart);
			set.Results.Add(new FindReplaceResult(hit.Index, hit.Length));
			set.PastSearchStartOffset = past;
			if (past) seriesStart = options.SearchUp ? hit.Index : hit.Index + hit.Length;
			Select(hit.Index, hit.Length);
			return set;
		}

		void Select(int start, int length)
		{
			lastHitStart = start;
			lastHitEnd = start + length;
			view.Selection.SelectRange(start, start + length, SelectionModes.Stream);
			view.ScrollToCaret();
		}

		/// <summary>Marks every match in a span indicator layer below the highlight layers, bookmarks their lines and returns them.</summary>
		public FindReplaceResultSet MarkAll(FindReplaceOptions options)
		{
			var sel = view.Selection;
			var set = options.SearchInSelection && sel.Length > 0 ? Doc.FindReplace.FindAll(options, new TextRange(sel.FirstOffset, sel.LastOffset)) : Doc.FindReplace.FindAll(options);
			Doc.FindReplace.ClearSpanIndicatorMarks();
			var layer = new SpanIndicatorLayer(DocumentFindReplace.MarkLayerKey, 0);
			foreach (FindReplaceResult r in set)
			{
				layer.Add(new SpanIndicator("FindReplaceMark"), r.StartOffset, r.Length);
				int line = Doc.LineOf(r.StartOffset);
				if (!Doc.Lines[line].LineIndicators.Contains(BookmarkLineIndicator.DefaultName)) Doc.LineIndicators.Add(new BookmarkLineIndicator(), line);
			}
			Doc.SpanIndicatorLayers.Add(layer);
			return set;
		}

		/// <summary>Replaces the selection when it is a match, then finds the next one.</summary>
		public FindReplaceResultSet Replace(FindReplaceOptions options)
		{
			var regex = options.ToRegex();
			var sel = view.Selection;
			int replaced = 0;
			if (sel.Length > 0 && sel.Mode == SelectionModes.Stream)
			{
				Match m = regex.Match(Doc.Text, sel.FirstOffset, sel.LastOffset - sel.FirstOffset);
				if (m.Success && m.Index == sel.FirstOffset && m.Length == sel.LastOffset - sel.FirstOffset)
				{
					int start = m.Index, before = Doc.Length;
					Doc.UndoRedo.StartGroup(DocumentModificationType.Replace);
					Doc.ReplaceText(DocumentModificationType.Replace, start, m.Length, options.Replacement(m), DocumentModificationOptions.CheckReadOnly);
					Doc.UndoRedo.EndGroup();
					int end = start + m.Length + Doc.Length - before;
					if (seriesStart > start) seriesStart += Doc.Length - before;
					lastHitStart = lastHitEnd = end;
					view.Selection.SelectRange(end, end, SelectionModes.Stream);
					replaced = 1;
				}
			}
			var set = Find(options);
			if (set.Count == 0) set.ExtraCount = replaced;
			return set;
		}

		/// <summary>Replaces every match (in the selection when asked) as one undo step; Count is the number of matches.</summary>
		public FindReplaceResultSet ReplaceAll(FindReplaceOptions options)
		{
			var regex = options.ToRegex();
			var sel = view.Selection;
			bool inSel = options.SearchInSelection && sel.Length > 0;
			int first = inSel ? sel.FirstOffset : 0, last = inSel ? sel.LastOffset : Doc.Length, length = Doc.Length;
			var matches = DocumentFindReplace.Matches(regex, Doc.Text, first, last);
			var set = new FindReplaceResultSet();
			Doc.UndoRedo.StartGroup(DocumentModificationType.ReplaceAll);
			for (int i = matches.Count - 1; i >= 0; i--)
			{
				var m = matches[i];
				Doc.ReplaceText(DocumentModificationType.ReplaceAll, m.Index, m.Length, options.Replacement(m), DocumentModificationOptions.CheckReadOnly);
				set.Results.Insert(0, new FindReplaceResult(m.Index, m.Length));
			}
			Doc.UndoRedo.EndGroup();
			if (inSel) view.Selection.SelectRange(first, last + Doc.Length - length, SelectionModes.Stream);
			return set;
		}
	}

	/// <summary>
	/// While active, typed characters extend the search text and jump to the next match (case-insensitive);
	/// Backspace shortens it; Escape, Enter or a caret key ends it.
	/// </summary>
	public class IncrementalSearch
	{
		readonly EditorView view;
		internal IncrementalSearch(EditorView view) { this.view = view; }
		public bool Active { get; private set; }
		public bool Reverse { get; private set; }
		public string FindText { get; private set; } = "";

		public void PerformSearch(bool reverse)
		{
			bool again = Active && FindText.Length > 0;
			Active = true;
			Reverse = reverse;
			if (again) Search(true);
		}
		internal void End() { Active = false; FindText = ""; }
		internal void Type(char c) { FindText += c; Search(false); }
		internal void Back() { if (FindText.Length > 0) { FindText = FindText.Substring(0, FindText.Length - 1); Search(false); } }

		void Search(bool next)
		{
			if (FindText.Length == 0) return;
			string t = view.Document.Text;
			var sel = view.Selection;
			int i;
			if (!Reverse)
			{
				i = t.IndexOf(FindText, Math.Min(t.Length, next ? sel.FirstOffset + 1 : sel.FirstOffset), StringComparison.CurrentCultureIgnoreCase);
				if (i < 0) i = t.IndexOf(FindText, StringComparison.CurrentCultureIgnoreCase);
			}
			else
			{
				int from = next ? sel.FirstOffset - 1 : sel.FirstOffset + FindText.Length - 1;
				i = from < 0 ? -1 : t.LastIndexOf(FindText, Math.Min(from, t.Length - 1), StringComparison.CurrentCultureIgnoreCase);
				if (i < 0 && t.Length > 0) i = t.LastIndexOf(FindText, t.Length - 1, StringComparison.CurrentCultureIgnoreCase);
			}
			if (i >= 0) { sel.SelectRange(i, i + FindText.Length, SelectionModes.Stream); view.ScrollToCaret(); }
		}
	}
}
