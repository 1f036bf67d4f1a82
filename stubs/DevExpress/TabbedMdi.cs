// Stand-in for DevExpress WinForms (XtraTabbedMdi, XtraTab): MDI children as tabs on a strip, written from the project's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
	public enum ClosePageButtonShowMode { Default, InActiveTabPageHeader, InAllTabPageHeaders, InAllTabPagesAndTabControlHeader }
	public enum TabButtonShowMode { Default, Always, Never, WhenNeeded }
}

namespace DevExpress.XtraTabbedMdi
{
	public class SetNextMdiChildEventArgs : EventArgs { }
	public delegate void SetNextMdiChildEventHandler(object sender, SetNextMdiChildEventArgs e);

	/// <summary>The tab of one MDI child: a button showing its Text and Images[ImageIndex], and a close button.</summary>
	public class XtraMdiTabPage
	{
		readonly XtraTabbedMdiManager owner;
		int imageIndex = -1;
		internal readonly ToolStripButton Tab = new ToolStripButton { DisplayStyle = ToolStripItemDisplayStyle.ImageAndText };
		internal readonly ToolStripButton CloseButton = new ToolStripButton("×") { DisplayStyle = ToolStripItemDisplayStyle.Text, AutoToolTip = false };
		internal XtraMdiTabPage(XtraTabbedMdiManager owner, Form child)
		{
			this.owner = owner; MdiChild = child;
			Tab.Click += (s, e) => owner.Select(this);
			CloseButton.Click += (s, e) => MdiChild.Close();
			Update();
		}
		public Form MdiChild { get; }
		public string Text { get { return MdiChild.Text; } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Update(); } }
		internal void Update()
		{
			Tab.Text = MdiChild.Text;
			Tab.ToolTipText = MdiChild.Text;
			Tab.Image = owner.Images?.Images.Count > imageIndex && imageIndex >= 0 ? owner.Images.Images[imageIndex] : null;
		}
	}

	/// <summary>While MdiParent is set, each MDI child is shown maximized with a tab on a strip at the top of the parent.</summary>
	public class XtraTabbedMdiManager : Component, ISupportInitialize
	{
		Form mdiParent;
		MdiClient client;
		ToolStrip strip;
		XtraMdiTabPage selected;
		readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();

		public XtraTabbedMdiManager() { }
		public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
		public ImageCollection Images { get; set; }
		public IList<XtraMdiTabPage> Pages { get { return pages.AsReadOnly(); } }
		public XtraMdiTabPage SelectedPage { get { return selected; } set { if (value != null) Select(value); } }
		/// <summary>The strip that shows the tabs (null while MdiParent is null).</summary>
		public ToolStrip TabStrip { get { return strip; } }
		/// <summary>
		/// These five options are only stored; nothing in this stub reads them, whereas in
		/// DevExpress they change how the tab headers behave and look. Here tab tooltips always
		/// show, because the strip is made with ShowItemToolTips set to true. Every tab always gets
		/// its own close button, whatever ClosePageButtonShowMode says.
		/// </summary>
		public DefaultBoolean AllowDragDrop { get; set; }
		public DefaultBoolean ShowHeaderFocus { get; set; }
		public DefaultBoolean ShowToolTips { get; set; }
		public XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
		public XtraTab.TabButtonShowMode HeaderButtonsShowMode { get; set; }
		public event EventHandler SelectedPageChanged;
		public event SetNextMdiChildEventHandler SetNextMdiChild;

		public Form MdiParent
		{
			get { return mdiParent; }
			set
			{
				if (mdiParent == value) return;
				Detach();
				mdiParent = value;
				if (value == null) return;
				strip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, ShowItemToolTips = true, CanOverflow = true };
				value.Controls.Add(strip);
				strip.BringToFront(); // docked last: below the bars, as when it is made with the form
				value.MdiChildActivate += OnChildActivate;
				value.ControlAdded += OnParentControlAdded;
				FindClient();
			}
		}

		void OnParentControlAdded(object sender, ControlEventArgs e) { if (e.Control is MdiClient) FindClient(); }
		void FindClient()
		{
			if (client != null) return;
			foreach (Control c in mdiParent.Controls) if (c is MdiClient m) client = m;
			if (client == null) return;
			client.ControlAdded += OnChildAdded;
			client.ControlRemoved += OnChildRemoved;
			client.Layout += OnClientLayout;
			Form active = mdiParent.ActiveMdiChild;
			foreach (Form child in mdiParent.MdiChildren) AddPage(child);
			active?.Activate(); // maximizing each child brought the last one forward
			OnChildActivate(null, EventArgs.Empty);
		}
		void Detach()
		{
			if (mdiParent == null) return;
			mdiParent.MdiChildActivate -= OnChildActivate;
			mdiParent.ControlAdded -= OnParentControlAdded;
			if (client != null) { client.ControlAdded -= OnChildAdded; client.ControlRemoved -= OnChildRemoved; client.Layout -= OnClientLayout; }
			foreach (XtraMdiTabPage p in pages.ToArray()) { Unhook(p); if (!p.MdiChild.IsDisposed) p.MdiChild.WindowState = FormWindowState.Normal; }
			pages.Clear();
			mdiParent.Controls.Remove(strip);
			strip.Dispose();
			strip = null; client = null; selected = null;
		}

		void OnChildAdded(object sender, ControlEventArgs e) { if (e.Control is Form f) AddPage(f); }
		void OnChildRemoved(object sender, ControlEventArgs e) { XtraMdiTabPage p = pages.Find(x => x.MdiChild == e.Control); if (p != null) RemovePage(p); }
		void OnChildText(object sender, EventArgs e) { pages.Find(x => x.MdiChild == sender)?.Update(); }
		void OnChildClosed(object sender, FormClosedEventArgs e) { XtraMdiTabPage p = pages.Find(x => x.MdiChild == sender); if (p != null) RemovePage(p); }

		void AddPage(Form child)
		{
			if (pages.Exists(p => p.MdiChild == child)) return;
			XtraMdiTabPage page = new XtraMdiTabPage(this, child);
			pages.Add(page);
			strip.Items.Add(page.Tab);
			strip.Items.Add(page.CloseButton);
			child.TextChanged += OnChildText;
			child.FormClosed += OnChildClosed;
			child.WindowState = FormWindowState.Maximized;
		}
		void Unhook(XtraMdiTabPage page)
		{
			page.MdiChild.TextChanged -= OnChildText;
			page.MdiChild.FormClosed -= OnChildClosed;
			strip.Items.Remove(page.Tab);
			strip.Items.Remove(page.CloseButton);
		}
		void RemovePage(XtraMdiTabPage page)
		{
			Unhook(page);
			pages.Remove(page);
			if (selected == page) { selected = null; OnChildActivate(null, EventArgs.Empty); }
		}

		/// <summary>
		/// A child's own next-window keys (Ctrl+Tab, Ctrl+F6) bring another child to the front without the parent's
		/// MdiChildActivate: once that has been seen not to follow, SetNextMdiChild is raised and the page selected.
		/// </summary>
		void OnClientLayout(object sender, LayoutEventArgs e) { if (pages.Find(p => p.MdiChild == mdiParent.ActiveMdiChild) != selected) mdiParent.BeginInvoke((MethodInvoker)NextChild); }
		void NextChild()
		{
			XtraMdiTabPage page = pages.Find(p => p.MdiChild == mdiParent?.ActiveMdiChild);
			if (page == null || page == selected) return;
			SetNextMdiChild?.Invoke(this, new SetNextMdiChildEventArgs());
			Select(page);
		}

		internal void Select(XtraMdiTabPage page)
		{
			page.MdiChild.Activate();
			OnChildActivate(null, EventArgs.Empty);
		}

		void OnChildActivate(object sender, EventArgs e)
		{
			if (mdiParent == null) return;
			Form active = mdiParent.ActiveMdiChild;
			XtraMdiTabPage page = pages.Find(p => p.MdiChild == active);
			foreach (XtraMdiTabPage p in pages) p.Tab.Checked = p == page;
			if (page == selected) return;
			selected = page;
			// Re-maximizing makes the newly active child fill the client area again.
			if (page != null) { page.MdiChild.WindowState = FormWindowState.Normal; page.MdiChild.WindowState = FormWindowState.Maximized; }
			SelectedPageChanged?.Invoke(this, EventArgs.Empty);
		}

		public void BeginInit() { }
		public void EndInit() { }
		protected override void Dispose(bool disposing) { if (disposing) MdiParent = null; base.Dispose(disposing); }
	}
}
