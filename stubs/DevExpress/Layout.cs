// Stand-in for DevExpress WinForms (XtraLayout): places controls at their items' rectangles, written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
	/// <summary>
	/// Attach gives each root item an owner and a caption label, and Arrange moves those labels and
	/// the items' controls to their rectangles; Arrange runs again on every layout pass and
	/// whenever an item's text, image, visibility or control changes.
	/// </summary>
	public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
	public struct Padding
	{
		public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
		public int Left { get; }
		public int Right { get; }
		public int Top { get; }
		public int Bottom { get; }
	}
}

namespace DevExpress.XtraLayout
{
	public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoAlignInGroups }

	/// <summary>An item at Location/Size inside the root group; its caption (if any) is a label owned by the layout control.</summary>
	public class BaseLayoutItem : ISupportInitialize
	{
		string text = ""; LayoutVisibility visibility; bool textVisible = true; Image image;
		internal LayoutControl Owner;
		internal Label Caption;
		public string Name { get; set; }
		public string CustomizationFormText { get; set; }
		public bool ShowInCustomizationForm { get; set; } = true;
		public Point Location { get; set; }
		public Size Size { get; set; }
		public Size TextSize { get; set; }
		public int TextToControlDistance { get; set; } = 5;
		public Locations TextLocation { get; set; }
		public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
		public string Text { get { return text; } set { text = value ?? ""; Owner?.Arrange(); } }
		public bool TextVisible { get { return textVisible; } set { textVisible = value; Owner?.Arrange(); } }
		public Image Image { get { return image; } set { image = value; Owner?.Arrange(); } }
		public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Owner?.Arrange(); } }
		internal bool Shown { get { return visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization; } }
		internal virtual bool HasCaption { get { return textVisible && text.Length > 0; } }
		/// <summary>
		/// TextLocation is ignored here, and the caption is always placed at the item's left,
		/// whereas DevExpress honours settings such as Top.
		/// </summary>
		internal virtual void Place(Rectangle r)
		{
			if (Caption != null) { Caption.Visible = Shown && HasCaption; Caption.Text = text; Caption.Image = image; Caption.Padding = new System.Windows.Forms.Padding(image != null ? 18 : 0, 0, 0, 0); Caption.Bounds = r; }
		}
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class LayoutControlItem : BaseLayoutItem
	{
		Control control;
		public Control Control { get { return control; } set { control = value; Owner?.Arrange(); } }
		internal override void Place(Rectangle r)
		{
			r.Inflate(-2, -2);
			int textWidth = HasCaption ? (TextSize.Width > 0 ? TextSize.Width : TextRenderer.MeasureText(Text, Caption?.Font ?? Control.DefaultFont).Width + (Image != null ? 20 : 0)) : 0;
			base.Place(new Rectangle(r.Left, r.Top, textWidth, r.Height));
			if (control == null) return;
			if (HasCaption) { r.X += textWidth + TextToControlDistance; r.Width -= textWidth + TextToControlDistance; }
			control.Bounds = r;
			control.Visible = Shown;
		}
	}

	public class SimpleLabelItem : BaseLayoutItem
	{
		public TextAlignModeItem TextAlignMode { get; set; }
		internal override bool HasCaption { get { return true; } }
	}

	public class SimpleSeparator : BaseLayoutItem
	{
		internal override bool HasCaption { get { return false; } }
		internal override void Place(Rectangle r)
		{
			if (Caption == null) return;
			Caption.Text = ""; Caption.BorderStyle = BorderStyle.Fixed3D; Caption.Visible = Shown;
			Caption.Bounds = new Rectangle(r.Left, r.Top + r.Height / 2 - 1, r.Width, 2);
		}
	}

	public class LayoutGroupItems : List<BaseLayoutItem>
	{
		readonly LayoutControlGroup owner;
		internal LayoutGroupItems(LayoutControlGroup owner) { this.owner = owner; }
		public new void AddRange(IEnumerable<BaseLayoutItem> items) { base.AddRange(items); owner.Owner?.Attach(); }
	}

	public class LayoutControlGroup : BaseLayoutItem
	{
		public LayoutControlGroup() { Items = new LayoutGroupItems(this); }
		public LayoutGroupItems Items { get; }
		public bool GroupBordersVisible { get; set; } = true;
		public DevExpress.XtraLayout.Utils.Padding Spacing { get; set; }
		public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
	}

	public class OptionsCustomizationForm
	{
		public bool AllowHandleDeleteKey { get; set; }
		public bool EnableUndoManager { get; set; }
		public bool ShowLayoutTreeView { get; set; }
		public bool ShowLoadButton { get; set; }
		public bool ShowRedoButton { get; set; }
		public bool ShowSaveButton { get; set; }
		public bool ShowUndoButton { get; set; }
	}

	/// <summary>
	/// Places each item at its designed rectangle (10px indent). Per row the widest item takes the
	/// extra width and the items right of it move; the tallest row takes the extra height (and the
	/// height of hidden rows) and the rows below move.
	/// </summary>
	public class LayoutControl : Control, ISupportInitialize
	{
		LayoutControlGroup root; bool initializing;
		public LayoutControlGroup Root { get { return root; } set { root = value; Attach(); } }
		public bool AllowCustomizationMenu { get; set; }
		public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Attach(); }

		internal void Attach()
		{
			if (root == null || initializing) return;
			root.Owner = this;
			// Only items directly in the root group are attached and placed, so a nested
			// LayoutControlGroup's own items get no caption or position, unlike DevExpress, which
			// lays out nested groups.
			foreach (BaseLayoutItem item in root.Items)
			{
				item.Owner = this;
				if (item.Caption == null)
				{
					item.Caption = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
					if (item.AppearanceItemCaption.Font != null) item.Caption.Font = item.AppearanceItemCaption.Font;
					Controls.Add(item.Caption);
				}
			}
			Arrange();
		}

		internal void Arrange()
		{
			if (root == null || initializing || root.Items.Count == 0) return;
			List<BaseLayoutItem> items = root.Items;
			int designW = items.Max(i => i.Location.X + i.Size.Width), designH = items.Max(i => i.Location.Y + i.Size.Height);
			int dx = ClientSize.Width - 20 - designW, dy = ClientSize.Height - 20 - designH;
			var rows = items.GroupBy(i => i.Location.Y).OrderBy(g => g.Key).ToList();
			int hidden = rows.Where(g => !g.Any(i => i.Shown)).Sum(g => g.Max(i => i.Size.Height));
			var tallest = rows.Where(g => g.Any(i => i.Shown)).OrderByDescending(g => g.Max(i => i.Size.Height)).FirstOrDefault();
			int shift = 0;
			foreach (var row in rows)
			{
				int h = row.Max(i => i.Size.Height);
				bool rowShown = row.Any(i => i.Shown);
				int grow = row == tallest ? dy + hidden : 0;
				var widest = row.OrderByDescending(i => i.Size.Width).First();
				foreach (BaseLayoutItem item in row)
				{
					int x = item.Location.X + (item.Location.X > widest.Location.X ? dx : 0);
					int w = item.Size.Width + (item == widest ? dx : 0);
					item.Place(new Rectangle(10 + x, 10 + item.Location.Y + shift, Math.Max(w, 0), Math.Max(item.Size.Height + grow, 0)));
				}
				if (!rowShown) shift -= h;
				shift += grow;
			}
		}
		protected override void OnLayout(LayoutEventArgs levent) { base.OnLayout(levent); Arrange(); }
	}
}
