// Stand-in for DevExpress WinForms (XtraBars): bars shown as MenuStrip/ToolStrip/StatusStrip, written from the project's callers.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	/// <summary>
	/// Imitates the bar classes with WinForms strips. BarManager builds once, when its Form is set
	/// outside BeginInit/EndInit or at EndInit, and turns each Bar into a MenuStrip, StatusStrip or
	/// ToolStrip docked in a BarDockControl. Each link of an item gets its own ToolStripItem: a
	/// link list's change rebuilds that list's items through BarUi.Render, and an item's Refresh
	/// updates every one of its items.
	/// </summary>
	public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	public enum BarItemLinkAlignment { Default, Left, Right }
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	[Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

	public class BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
		public override string ToString() { return Key == Keys.None ? "" : TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(Key); }
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
		public BarItem Item { get; }
		public BarItemLink Link { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
	public class BarCustomDrawEventArgs : EventArgs { }
	public delegate void BarCustomDrawEventHandler(object sender, BarCustomDrawEventArgs e);

	/// <summary>Where an item is shown: in a menu (drop-down, menu strip), a toolbar or a status bar.</summary>
	internal enum UiKind { Menu, Bar, Status }

	internal interface ILinkOwner { void LinksChanged(); }

	/// <summary>One placement of an item in a bar, menu or popup menu.</summary>
	public class BarItemLink
	{
		bool beginGroup;
		internal ILinkOwner Owner;
		internal BarItemLink(BarItem item, bool beginGroup) { Item = item; this.beginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; Owner?.LinksChanged(); } }
		public void Refresh() { Item.Refresh(); }
	}

	public class BarItemLinkCollection : Collection<BarItemLink>
	{
		readonly ILinkOwner owner;
		internal BarItemLinkCollection(ILinkOwner owner) { this.owner = owner; }
		public BarItemLink Add(BarItem item) { BarItemLink link = new BarItemLink(item, false); Add(link); return link; }
		public BarItemLink Add(BarItem item, bool beginGroup) { BarItemLink link = new BarItemLink(item, beginGroup); Add(link); return link; }
		public BarItemLink Insert(int index, BarItem item) { BarItemLink link = new BarItemLink(item, false); Insert(index, link); return link; }
		public void Remove(BarItem item) { for (int i = Count - 1; i >= 0; i--) if (this[i].Item == item) RemoveAt(i); }
		protected override void InsertItem(int index, BarItemLink item) { item.Owner = owner; base.InsertItem(index, item); owner.LinksChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); owner.LinksChanged(); }
		protected override void SetItem(int index, BarItemLink item) { item.Owner = owner; base.SetItem(index, item); owner.LinksChanged(); }
		protected override void ClearItems() { base.ClearItems(); owner.LinksChanged(); }
	}

	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
		public BarItem Item { get; }
		public bool BeginGroup { get; }
	}

	/// <summary>The designer's list of links: AddRange turns them into ItemLinks.</summary>
	public class LinksInfo
	{
		readonly BarItemLinkCollection links;
		internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
		public void AddRange(LinkPersistInfo[] infos) { foreach (LinkPersistInfo i in infos) links.Add(i.Item, i.BeginGroup); }
	}

	internal static class BarUi
	{
		/// <summary>Rebuilds the strip items of a link list; separators before BeginGroup links.</summary>
		public static void Render(ToolStripItemCollection target, BarItemLinkCollection links, UiKind kind)
		{
			Release(target);
			foreach (BarItemLink link in links)
			{
				if (link.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
				target.Add(link.Item.CreateUi(kind, link));
			}
		}
		/// <summary>
		/// Removes and disposes the strip items and their drop-downs, here on the UI thread: Mono disposes neither a
		/// removed item nor a drop-down, and left to the finalizer thread their Dispose crashes there.
		/// </summary>
		public static void Release(ToolStripItemCollection items)
		{
			ToolStripItem[] uis = new ToolStripItem[items.Count];
			items.CopyTo(uis, 0);
			items.Clear();
			foreach (ToolStripItem ui in uis)
			{
				if (ui.Tag is BarItem item) item.Uis.Remove(ui);
				if (ui is ToolStripDropDownItem dd && dd.HasDropDownItems) { Release(dd.DropDownItems); dd.DropDown.Dispose(); }
				ui.Dispose();
			}
		}
	}

	/// <summary>An item; every link of it gets its own strip element that follows the item's state.</summary>
	public abstract class BarItem
	{
		string caption = "", hint; bool enabled = true; BarItemVisibility visibility; Image glyph; BarShortcut shortcut;
		internal readonly List<ToolStripItem> Uis = new List<ToolStripItem>();
		public BarManager Manager { get; internal set; }
		public string Caption { get { return caption; } set { caption = value ?? ""; Refresh(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
		public Image Glyph { get { return glyph; } set { glyph = value; Refresh(); } }
		public string Hint { get { return hint; } set { hint = value; Refresh(); } }
		public BarShortcut ItemShortcut { get { return shortcut; } set { shortcut = value; Refresh(); } }
		public object Tag { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// PaintStyle is only stored; ApplyState always gives a strip item both the caption and the
		/// glyph, whereas DevExpress chooses caption, glyph or both by this value.
		/// </summary>
		public BarItemPaintStyle PaintStyle { get; set; }
		public BarItemLinkAlignment Alignment { get; set; }
		public event ItemClickEventHandler ItemClick;

		internal bool Clickable { get { return enabled && visibility != BarItemVisibility.Never; } }
		/// <summary>Does what a user's click does: nothing on a disabled or hidden item, else ItemClick.</summary>
		public virtual void PerformClick() { if (Clickable) OnClick(null); }
		internal virtual void OnClick(BarItemLink link) { ItemClick?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, link)); }

		internal ToolStripItem CreateUi(UiKind kind, BarItemLink link)
		{
			ToolStripItem ui = CreateUiCore(kind, link);
			ui.Tag = this;
			Uis.Add(ui);
			ApplyState(ui);
			return ui;
		}
		internal virtual ToolStripItem CreateUiCore(UiKind kind, BarItemLink link)
		{
			ToolStripItem ui = kind == UiKind.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			ui.Click += (s, e) => { if (Clickable) OnClick(link); };
			return ui;
		}
		internal virtual void ApplyState(ToolStripItem ui)
		{
			if (!(ui is ToolStripControlHost)) { ui.Text = caption; ui.Image = glyph; }
			ui.Enabled = enabled;
			// OnlyInCustomizing and OnlyInRuntime items are shown like Always here; DevExpress
			// shows an OnlyInCustomizing item only while the bars are being customized.
			ui.Available = visibility != BarItemVisibility.Never;
			ui.ToolTipText = hint;
			if (Alignment == BarItemLinkAlignment.Right) ui.Alignment = ToolStripItemAlignment.Right;
			if (ui is ToolStripMenuItem mi) mi.ShortcutKeyDisplayString = shortcut?.ToString();
		}
		/// <summary>Shows the current state on every link.</summary>
		public void Refresh() { foreach (ToolStripItem ui in Uis.ToArray()) ApplyState(ui); }
	}

	public class BarButtonItem : BarItem
	{
		bool down;
		public BarButtonItem() { }
		public BarButtonItem(BarManager manager, string caption) { Caption = caption; manager?.Items.Add(this); }
		/// <summary>
		/// DropDown and CheckDropDown add no arrow or drop-down here, and only their check part is
		/// used (OnClick); DevExpress shows an arrow that opens a drop-down for those styles.
		/// </summary>
		public BarButtonStyle ButtonStyle { get; set; }
		/// <summary>Check state; setting it from code shows it and raises nothing.</summary>
		public bool Down { get { return down; } set { down = value; Refresh(); } }
		internal override void OnClick(BarItemLink link)
		{
			if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown) Down = !down;
			base.OnClick(link);
		}
		internal override void ApplyState(ToolStripItem ui)
		{
			base.ApplyState(ui);
			if (ui is ToolStripMenuItem mi) mi.Checked = down;
			else if (ui is ToolStripButton b) b.Checked = down;
		}
	}

	public class BarStaticItem : BarItem
	{
		public StringAlignment TextAlignment { get; set; }
		internal override ToolStripItem CreateUiCore(UiKind kind, BarItemLink link)
		{
			ToolStripLabel ui = kind == UiKind.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
			ui.TextAlign = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
			ui.Click += (s, e) => { if (Clickable) OnClick(link); };
			return ui;
		}
	}

	/// <summary>A drop-down menu; its links are rebuilt in every shown copy when they change.</summary>
	public class BarSubItem : BarItem, ILinkOwner
	{
		public BarSubItem() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(ItemLinks); }
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get; }
		public event BarCustomDrawEventHandler PaintMenuBar;
		void ILinkOwner.LinksChanged() { foreach (ToolStripItem ui in Uis.ToArray()) BarUi.Render(((ToolStripDropDownItem)ui).DropDownItems, ItemLinks, UiKind.Menu); }
		internal override ToolStripItem CreateUiCore(UiKind kind, BarItemLink link)
		{
			ToolStripDropDownItem ui = kind == UiKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			BarUi.Render(ui.DropDownItems, ItemLinks, UiKind.Menu);
			return ui;
		}
	}

	/// <summary>Hosts a working editor built from the repository item; its value is EditValue.</summary>
	public class BarEditItem : BarItem
	{
		object editValue; RepositoryItem edit; bool pushing;
		public RepositoryItem Edit
		{
			get { return edit; }
			set { edit = value; if (editValue == null && value is RepositoryItemColorEdit) editValue = Color.Empty; }
		}
		public int Width { get; set; }
		public event EventHandler EditValueChanged;
		public event ItemClickEventHandler HiddenEditor;
		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				Refresh();
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}
		internal void RaiseHiddenEditor() { HiddenEditor?.Invoke((object)Manager ?? this, new ItemClickEventArgs(this, null)); }

		sealed class EditHost : ToolStripControlHost
		{
			public readonly Label Label; public readonly BaseEdit Editor;
			public EditHost(Label label, BaseEdit editor, Panel panel) : base(panel)
			{
				Label = label; Editor = editor;
				// The strip's font, given to the panel when shown, makes the caption and editor bigger.
				label.SizeChanged += (s, e) => Arrange();
				editor.SizeChanged += (s, e) => Arrange();
			}
			/// <summary>The editor right of the caption; the panel and the item fit them.</summary>
			public void Arrange()
			{
				Editor.Location = new Point(Label.Right + 4, 1);
				Control.Size = new Size(Editor.Right + 2, Editor.Height + 2);
				Size = Control.Size;
			}
			/// <summary>Up and Down in a spin editor step its value, as outside a menu, instead of moving the menu's highlight.</summary>
			protected override bool ProcessDialogKey(Keys keyData)
			{
				NumericUpDown spin = (Editor as SpinEdit)?.Spin;
				if (spin == null || !spin.ContainsFocus || keyData != Keys.Up && keyData != Keys.Down) return base.ProcessDialogKey(keyData);
				if (keyData == Keys.Up) spin.UpButton(); else spin.DownButton();
				return true;
			}
		}
		internal override ToolStripItem CreateUiCore(UiKind kind, BarItemLink link)
		{
			BaseEdit editor = edit is RepositoryItemSpinEdit ? new SpinEdit() : edit is RepositoryItemColorEdit ? new ColorEdit()
				: edit is RepositoryItemButtonEdit ? (BaseEdit)new ButtonEdit() : new TextEdit();
			if (edit != null) editor.Attach(edit);
			editor.Width = Width > 0 ? Width : 100;
			editor.EditValueChanged += (s, e) => { if (!pushing) EditValue = editor.EditValue; };
			if (editor is ColorEdit color) color.Closed += (s, e) => RaiseHiddenEditor();
			else editor.Leave += (s, e) => RaiseHiddenEditor();
			Label label = new Label { AutoSize = true, Location = new Point(2, 4), BackColor = Color.Transparent };
			Panel panel = new Panel { Height = editor.Height + 2, BackColor = Color.Transparent };
			panel.Controls.Add(label); panel.Controls.Add(editor);
			EditHost host = new EditHost(label, editor, panel) { AutoSize = false };
			// A menu that closes with its editor focused hands the keyboard back to the form's own control.
			host.OwnerChanged += (s, e) =>
			{
				if (host.Owner is ToolStripDropDown menu) menu.Closed += (m, a) => { if (editor.ContainsFocus) Manager?.Form?.Focus(); };
			};
			return host;
		}
		internal override void ApplyState(ToolStripItem ui)
		{
			base.ApplyState(ui);
			EditHost host = ui as EditHost;
			if (host == null) return;
			host.Label.Text = Caption;
			host.Arrange();
			pushing = true;
			try { host.Editor.EditValue = editValue; } finally { pushing = false; }
		}
	}

	public class BarOptions
	{
		/// <summary>
		/// These options are stored and never read in this stub; DevExpress applies them to the
		/// bar, for example UseWholeRow stretching it across its dock row.
		/// </summary>
		public bool AllowQuickCustomization { get; set; }
		public bool DisableClose { get; set; }
		public bool DisableCustomization { get; set; }
		public bool DrawDragBorder { get; set; }
		public bool UseWholeRow { get; set; }
		public bool MultiLine { get; set; }
	}

	/// <summary>A bar: the manager's MainMenu becomes a MenuStrip, its StatusBar a StatusStrip, others ToolStrips.</summary>
	public class Bar : ILinkOwner
	{
		internal ToolStrip Strip;
		internal UiKind Kind;
		public Bar() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(ItemLinks); }
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get; }
		public BarManager Manager { get; internal set; }
		public string Text { get; set; }
		public string BarName { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		/// <summary>
		/// DockCol and DockRow do not place the strip here, unlike DevExpress, which positions each
		/// bar in its dock by them.
		/// </summary>
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public BarOptions OptionsBar { get; } = new BarOptions();
		/// <summary>The strip that shows this bar (null until the manager has built it).</summary>
		public ToolStrip Control { get { return Strip; } }
		void ILinkOwner.LinksChanged() { if (Strip != null) BarUi.Render(Strip.Items, ItemLinks, Kind); }
		internal void Build(UiKind kind, ToolStrip strip)
		{
			Kind = kind; Strip = strip;
			strip.Text = Text; strip.Name = BarName;
			BarUi.Render(strip.Items, ItemLinks, kind);
		}
	}

	/// <summary>A dock area of the form; it is as high (or wide) as the strips docked in it.</summary>
	public class BarDockControl : Control
	{
		internal void AddStrip(ToolStrip strip)
		{
			strip.Dock = DockStyle.Top;
			strip.SizeChanged += (s, e) => Fit();
			Controls.Add(strip);
			Fit();
		}
		internal void Fit()
		{
			int size = 0;
			foreach (Control c in Controls) size += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
			if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = size; else Width = size;
			Visible = size > 0;
			PerformLayout();
		}
	}

	public class BarItems : Collection<BarItem>
	{
		readonly BarManager owner;
		internal BarItems(BarManager owner) { this.owner = owner; }
		public void AddRange(BarItem[] items) { foreach (BarItem i in items) Add(i); }
		protected override void InsertItem(int index, BarItem item) { item.Manager = owner; base.InsertItem(index, item); }
	}

	/// <summary>Builds the bars on its Form and handles the items' shortcuts for that form (see XtraForm.ProcessCmdKey).</summary>
	public class BarManager : Component, ISupportInitialize
	{
		static readonly List<BarManager> managers = new List<BarManager>();
		Form form; bool initializing, built;
		public BarManager() { Items = new BarItems(this); }
		public BarManager(IContainer container) : this() { container?.Add(this); }
		public BarItems Items { get; }
		public List<Bar> Bars { get; } = new List<Bar>();
		public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
		public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		/// <summary>
		/// None of these switches is read here and no customization window or toolbar pop-up
		/// exists; DevExpress offers those when they are set.
		/// </summary>
		public bool AllowCustomization { get; set; }
		public bool AllowQuickCustomization { get; set; }
		public bool AllowShowToolbarsPopup { get; set; }
		public bool AllowMoveBarOnToolbar { get; set; }
		public bool UseF10KeyForMenu { get; set; }
		public Form Form
		{
			get { return form; }
			set
			{
				form = value;
				lock (managers) if (!managers.Contains(this)) managers.Add(this);
				if (!initializing) Build();
			}
		}
		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Build(); }

		void Build()
		{
			if (form == null || built) return;
			built = true;
			for (int i = 0; i < DockControls.Count; i++)
				if (DockControls[i].Dock == DockStyle.None) DockControls[i].Dock = i == 0 ? DockStyle.Top : i == 1 ? DockStyle.Bottom : i == 2 ? DockStyle.Left : DockStyle.Right;
			foreach (Bar bar in Bars)
			{
				bar.Manager = this;
				UiKind kind = bar == MainMenu ? UiKind.Menu : bar == StatusBar ? UiKind.Status : UiKind.Bar;
				ToolStrip strip = kind == UiKind.Menu ? new MenuStrip() : kind == UiKind.Status ? new StatusStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
				bar.Build(kind, strip);
				// Left, Right, Standalone and None bars all go to the top here; DevExpress docks
				// Left and Right bars vertically along that edge of the form.
				DockStyle dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
				BarDockControl host = DockControls.Find(d => d.Dock == dock);
				if (host != null) host.AddStrip(strip);
				else { strip.Dock = dock; form.Controls.Add(strip); }
			}
			foreach (BarDockControl d in DockControls) d.Fit();
		}

		/// <summary>Raises ItemClick of the enabled item of a manager of this form whose ItemShortcut is these keys; a hidden item keeps its shortcut.</summary>
		internal static bool ProcessShortcut(Form form, Keys keys)
		{
			// Delete and Backspace stay with a focused text box, Ctrl+A with an editor's own box (the document view handles its own).
			Control focused = form.ActiveControl;
			while (focused is ContainerControl cc && cc.ActiveControl != null) focused = cc.ActiveControl;
			if ((keys == Keys.Delete || keys == Keys.Back) && focused is TextBoxBase || keys == (Keys.Control | Keys.A) && focused is TextBox) return false;
			BarManager[] list;
			lock (managers) list = managers.ToArray();
			foreach (BarManager m in list)
			{
				if (m.form != form) continue;
				foreach (BarItem item in m.Items)
					if (item.ItemShortcut != null && item.ItemShortcut.Key == keys && !(item is BarSubItem) && item.Enabled) { item.OnClick(null); return true; }
			}
			return false;
		}
		protected override void Dispose(bool disposing)
		{
			lock (managers) managers.Remove(this);
			if (disposing) foreach (Bar bar in Bars) if (bar.Strip != null) BarUi.Release(bar.Strip.Items);
			base.Dispose(disposing);
		}
	}

	/// <summary>A context menu (ContextMenuStrip) built from its links.</summary>
	public class PopupMenu : Component, ISupportInitialize, ILinkOwner
	{
		ContextMenuStrip strip;
		public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); LinksPersistInfo = new LinksInfo(ItemLinks); }
		public PopupMenu(IContainer container) : this() { container?.Add(this); }
		public BarItemLinkCollection ItemLinks { get; }
		public LinksInfo LinksPersistInfo { get; }
		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public void AddItem(BarItem item) { ItemLinks.Add(item); }
		public void ClearLinks() { ItemLinks.Clear(); }
		void ILinkOwner.LinksChanged() { if (strip != null) BarUi.Render(strip.Items, ItemLinks, UiKind.Menu); }
		/// <summary>The shown menu strip (null before the first ShowPopup).</summary>
		public ContextMenuStrip Control { get { return strip; } }
		public void ShowPopup(Point screenPoint)
		{
			if (strip == null) { strip = new ContextMenuStrip(); BarUi.Render(strip.Items, ItemLinks, UiKind.Menu); }
			strip.Show(screenPoint);
		}
		public void HidePopup() { strip?.Close(); }
		protected override void Dispose(bool disposing) { if (disposing && strip != null) { BarUi.Release(strip.Items); strip.Dispose(); } base.Dispose(disposing); }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
