// Stand-in for the SyntaxEditor control: a language read from a plain XML definition (keywords, comment and string delimiters).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;

namespace ActiproSoftware.SyntaxEditor.Addons.Dynamic
{
	/// <summary>
	/// The definition format:
	/// &lt;SyntaxLanguage Key="CSharp" CaseSensitive="True"&gt;
	///   &lt;LineComment&gt;//&lt;/LineComment&gt;
	///   &lt;BlockComment Start="/*" End="*/" /&gt;
	///   &lt;String Start="&amp;quot;" End="&amp;quot;" Escape="\" /&gt;   (may repeat)
	///   &lt;Keywords&gt;abstract as base ...&lt;/Keywords&gt;
	/// &lt;/SyntaxLanguage&gt;
	/// A language made with the parameterless constructor is plain text.
	/// </summary>
	public class DynamicSyntaxLanguage : Component
	{
		string definitionXml;
		internal string Key = "PlainText", BlockCommentStart, BlockCommentEnd;
		internal bool CaseSensitive = true;
		internal readonly List<string[]> Strings = new List<string[]>();
		internal HashSet<string> Keywords = new HashSet<string>();

		public DynamicSyntaxLanguage() { }
		public DynamicSyntaxLanguage(IContainer container) { container?.Add(this); }

		public string LineCommentDelimiter { get; set; }

		/// <summary>Set from a resource; an empty or unreadable definition leaves plain text.</summary>
		public string DefinitionXml
		{
			get { return definitionXml; }
			set
			{
				definitionXml = value;
				try { Read(value); } catch (XmlException) { }
			}
		}

		internal static DynamicSyntaxLanguage Load(string xml)
		{
			var language = new DynamicSyntaxLanguage();
			language.Read(xml);
			return language;
		}

		void Read(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml)) return;
			var doc = new XmlDocument();
			doc.LoadXml(xml);
			var root = doc.DocumentElement;
			if (root.Name != "SyntaxLanguage") throw new XmlException("Not a SyntaxLanguage definition: " + root.Name);
			Key = root.GetAttribute("Key");
			CaseSensitive = !string.Equals(root.GetAttribute("CaseSensitive"), "False", StringComparison.OrdinalIgnoreCase);
			Keywords = new HashSet<string>(CaseSensitive ? StringComparer.Ordinal : StringComparer.OrdinalIgnoreCase);
			foreach (XmlElement e in root.ChildNodes.OfType<XmlElement>())
			{
				switch (e.Name)
				{
					case "LineComment": LineCommentDelimiter = e.InnerText.Trim(); break;
					case "BlockComment": BlockCommentStart = e.GetAttribute("Start"); BlockCommentEnd = e.GetAttribute("End"); break;
					case "String": Strings.Add(new[] { e.GetAttribute("Start"), e.GetAttribute("End"), e.GetAttribute("Escape") }); break;
					case "Keywords":
						foreach (var k in e.InnerText.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)) Keywords.Add(k);
						break;
				}
			}
		}

		internal bool IsKeyword(string word) { return Keywords.Contains(word); }
	}
}
