// Stand-in for DevExpress WinForms (Utils, Mask, LookAndFeel, Skins): written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	/// <summary>
	/// Imitates DevExpress helper types for value formatting, appearance, tooltips, image lists and
	/// edit masks. FormatInfo, AppearanceObject and ImageCollectionImages raise an internal Changed
	/// event from each setter or list change, which is how owning stub controls learn to update.
	/// </summary>
	public enum DefaultBoolean { True, False, Default }
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum Locations { Default, Top, Bottom, Left, Right }

	/// <summary>Format of a displayed value; Changed lets the owner redraw.</summary>
	public class FormatInfo
	{
		string formatString = ""; FormatType formatType;
		internal event EventHandler Changed;
		public string FormatString { get { return formatString; } set { formatString = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
		public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public string Format(object value)
		{
			if (value == null) return "";
			if (formatType != FormatType.None && formatString.Length > 0 && value is IFormattable f) return f.ToString(formatString, CultureInfo.CurrentCulture);
			return value.ToString();
		}
	}

	public class AppearanceOptions { public bool UseFont { get; set; } public bool UseForeColor { get; set; } public bool UseBackColor { get; set; } public bool UseTextOptions { get; set; } }
	public class TextOptions { public HorzAlignment HAlignment { get; set; } }

	/// <summary>Font and colours of a control part; owners apply them through Changed.</summary>
	public class AppearanceObject
	{
		Font font; Color foreColor, backColor;
		internal event EventHandler Changed;
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
		public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
		internal void ApplyTo(Control c)
		{
			if (font != null) c.Font = font;
			if (!foreColor.IsEmpty) c.ForeColor = foreColor;
			if (!backColor.IsEmpty && backColor != Color.Transparent) c.BackColor = backColor;
		}
	}
	public class SerializableAppearanceObject : AppearanceObject { }

	public class KeyShortcut { public KeyShortcut(Keys key) { Key = key; } public Keys Key { get; } }

	public class ToolTipItem { public string Text { get; set; } public int LeftIndent { get; set; } }
	public class ToolTipTitleItem : ToolTipItem { }
	/// <summary>Shown as a plain tooltip: the title line, then the text lines.</summary>
	public class SuperToolTip
	{
		public DefaultBoolean AllowHtmlText { get; set; }
		public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
		public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text)); }
	}

	/// <summary>The serialized image list of a resource file: here only a count of blank images.</summary>
	[TypeConverter(typeof(ImageCollectionStreamerConverter))]
	public class ImageCollectionStreamer
	{
		public ImageCollectionStreamer(int count) { Count = count; }
		public int Count { get; }
	}
	public class ImageCollectionStreamerConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			if (value is string s) return new ImageCollectionStreamer(int.Parse(s.Trim(), CultureInfo.InvariantCulture));
			return base.ConvertFrom(context, culture, value);
		}
	}

	public class ImageCollectionImages : List<Image>
	{
		internal event EventHandler Changed;
		readonly Dictionary<int, string> keys = new Dictionary<int, string>();
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public new int Add(Image image) { base.Add(image); OnChanged(); return Count - 1; }
		public new void Insert(int index, Image image) { base.Insert(index, image); OnChanged(); }
		public new void RemoveAt(int index) { base.RemoveAt(index); OnChanged(); }
		public new void Clear() { base.Clear(); OnChanged(); }
		public new Image this[int index] { get { return base[index]; } set { base[index] = value; OnChanged(); } }
		public void SetKeyName(int index, string name) { keys[index] = name; }
	}

	/// <summary>An ordered image list; controls that show it redraw on Changed.</summary>
	public class ImageCollection : Component, ISupportInitialize
	{
		public ImageCollection() { }
		public ImageCollection(IContainer container) { container?.Add(this); }
		public ImageCollectionImages Images { get; } = new ImageCollectionImages();
		public ImageCollectionStreamer ImageStream
		{
			get { return new ImageCollectionStreamer(Images.Count); }
			set { Images.Clear(); if (value != null) for (int i = 0; i < value.Count; i++) Images.Add(new Bitmap(16, 16)); }
		}
		public int AddImage(Image image) { return Images.Add(image); }
		public void Clear() { Images.Clear(); }
		internal Image Get(int index) { return index >= 0 && index < Images.Count ? Images[index] : null; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
	public enum AutoCompleteType { Default, None, Strong, Optimistic }

	/// <summary>Mask settings; only Numeric is enforced (digits only).</summary>
	public class MaskProperties
	{
		public string EditMask { get; set; } = "";
		public MaskType MaskType { get; set; }
		public bool UseMaskAsDisplayFormat { get; set; }
		public AutoCompleteType AutoComplete { get; set; }
		public bool BeepOnError { get; set; }
		public bool IgnoreMaskBlank { get; set; } = true;
		public bool SaveLiteral { get; set; } = true;
		public bool ShowPlaceHolders { get; set; } = true;
		public char PlaceHolder { get; set; } = '_';
	}
}

namespace DevExpress.LookAndFeel { /// <summary>Look-and-feel settings are only stored.</summary>
	public class UserLookAndFeel { public string SkinName { get; set; } } }
namespace DevExpress.Skins { public class SkinManager { public static void EnableFormSkins() { } } }
namespace DevExpress.XtraBars.Helpers { public class SkinHelper { } }
