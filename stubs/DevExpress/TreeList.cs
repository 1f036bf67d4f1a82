// Stand-in for DevExpress WinForms (XtraTreeList): a flat, checkable ListView bound to a list, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
	/// <summary>
	/// Imitates the DevExpress TreeList on a WinForms ListView. Setting DataSource makes one node
	/// per item, and any column change rebuilds the ListView columns and rows. Cell texts come from
	/// each column's FieldName and Format and pass through CustomDrawNodeCell. Node and row check
	/// states follow each other both ways, and the Syncing flag stops each side from echoing the
	/// other's change.
	/// </summary>
	public class TreeListOptionsColumn { public bool AllowEdit { get; set; } = true; public bool AllowMoveToCustomizationForm { get; set; } = true; public bool ReadOnly { get; set; } }

	/// <summary>A column showing the row property named FieldName, formatted with Format.</summary>
	public class TreeListColumn
	{
		string caption = "", fieldName = ""; bool visible = true; int visibleIndex = -1, width = 75;
		internal TreeList Owner;
		public string Caption { get { return caption; } set { caption = value ?? ""; Owner?.RebuildColumns(); } }
		public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Owner?.RebuildColumns(); } }
		public bool Visible { get { return visible; } set { visible = value; Owner?.RebuildColumns(); } }
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Owner?.RebuildColumns(); } }
		public int Width { get { return width; } set { width = value; Owner?.RebuildColumns(); } }
		public int MinWidth { get; set; }
		public string Name { get; set; }
		public FormatInfo Format { get; } = new FormatInfo();
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
	}

	public class TreeListColumnCollection : List<TreeListColumn>
	{
		readonly TreeList owner;
		internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
		public new void AddRange(IEnumerable<TreeListColumn> columns) { foreach (TreeListColumn c in columns) { c.Owner = owner; Add(c); } owner.RebuildColumns(); }
		public TreeListColumn this[string fieldName] { get { return Find(c => c.FieldName == fieldName); } }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	/// <summary>One row: the bound item, its check state and its list row.</summary>
	public class TreeListNode
	{
		bool isChecked;
		internal ListViewItem Row;
		internal TreeListNode(TreeList owner, object data, int index) { TreeList = owner; Data = data; Id = index; }
		public TreeList TreeList { get; }
		public object Data { get; }
		public int Id { get; }
		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; if (Row != null && TreeList.CheckBoxes && Row.Checked != value) { TreeList.Syncing = true; Row.Checked = value; TreeList.Syncing = false; } }
		}
		internal void SetCheckedFromView(bool value) { isChecked = value; }
		/// <summary>The raw value of any public property of the bound item.</summary>
		public object GetValue(string fieldName)
		{
			if (Data == null || string.IsNullOrEmpty(fieldName)) return null;
			PropertyDescriptor p = TypeDescriptor.GetProperties(Data).Find(fieldName, false);
			return p?.GetValue(Data);
		}
		public object GetValue(TreeListColumn column) { return GetValue(column.FieldName); }
	}

	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		internal readonly List<TreeListNode> List = new List<TreeListNode>();
		public int Count { get { return List.Count; } }
		public TreeListNode this[int index] { get { return List[index]; } }
		public IEnumerator<TreeListNode> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
	}
}

namespace DevExpress.XtraTreeList
{
	public enum HitInfoType { None, Cell, Column, Empty, Row }

	public class TreeListHitInfo
	{
		internal TreeListHitInfo(TreeListNode node, TreeListColumn column, HitInfoType type) { Node = node; Column = column; HitInfoType = type; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public HitInfoType HitInfoType { get; }
	}

	public class CustomDrawNodeCellEventArgs : EventArgs
	{
		internal CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, object value, string text) { Node = node; Column = column; CellValue = value; CellText = text; }
		public TreeListNode Node { get; }
		public TreeListColumn Column { get; }
		public object CellValue { get; }
		public string CellText { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

	public class CustomDrawNodeCheckBoxEventArgs : EventArgs
	{
		internal CustomDrawNodeCheckBoxEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; }
		public bool Handled { get; set; }
	}
	public delegate void CustomDrawNodeCheckBoxEventHandler(object sender, CustomDrawNodeCheckBoxEventArgs e);

	public class TreeListOptionsView
	{
		readonly TreeList owner; bool showCheckBoxes;
		internal TreeListOptionsView(TreeList owner) { this.owner = owner; }
		public bool ShowCheckBoxes { get { return showCheckBoxes; } set { showCheckBoxes = value; owner.ApplyCheckBoxes(); } }
		public bool ShowIndicator { get; set; }
	}
	public class TreeListOptionsBehavior { public bool AllowIncrementalSearch { get; set; } }
	public class TreeListOptionsLayout { public bool AddNewColumns { get; set; } }
	public class TreeListOptionsMenu { public bool EnableColumnMenu { get; set; } public bool EnableFooterMenu { get; set; } }

	/// <summary>
	/// One row per item of the bound list, one column per visible TreeListColumn. Cell texts are
	/// made through CustomDrawNodeCell when rows are built and on Refresh().
	/// </summary>
	public class TreeList : ListView, ISupportInitialize
	{
		object dataSource; bool initializing, doubleClick;
		internal bool Syncing;
		readonly List<TreeListColumn> shown = new List<TreeListColumn>();
		readonly HashSet<TreeListNode> noCheckBox = new HashSet<TreeListNode>();

		public TreeList()
		{
			Columns = new TreeListColumnCollection(this);
			OptionsView = new TreeListOptionsView(this);
			View = View.Details; FullRowSelect = true; HideSelection = false; MultiSelect = false;
		}
		public new TreeListColumnCollection Columns { get; }
		public TreeListNodes Nodes { get; } = new TreeListNodes();
		public TreeListOptionsView OptionsView { get; }
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsLayout OptionsLayout { get; } = new TreeListOptionsLayout();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public ImageCollection SelectImageList { get; set; }
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

		public object DataSource { get { return dataSource; } set { dataSource = value; RefreshDataSource(); } }

		public TreeListNode FocusedNode
		{
			get { ListViewItem row = SelectedItems.Count > 0 ? SelectedItems[0] : FocusedItem; return row?.Tag as TreeListNode; }
			set
			{
				SelectedItems.Clear();
				if (value?.Row == null || value.Row.ListView != this) return;
				value.Row.Selected = true; value.Row.Focused = true; value.Row.EnsureVisible();
			}
		}

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; RebuildColumns(); }

		internal void RebuildColumns()
		{
			if (initializing) return;
			shown.Clear();
			shown.AddRange(Columns.FindAll(c => c.Visible));
			shown.Sort((a, b) => (a.VisibleIndex < 0 ? int.MaxValue : a.VisibleIndex).CompareTo(b.VisibleIndex < 0 ? int.MaxValue : b.VisibleIndex));
			BeginUpdate();
			base.Columns.Clear();
			foreach (TreeListColumn c in shown) base.Columns.Add(c.Caption, Math.Max(c.Width, c.MinWidth));
			EndUpdate();
			FillRows();
		}

		/// <summary>Re-reads the bound list: one node per item.</summary>
		public void RefreshDataSource()
		{
			Nodes.List.Clear();
			// Every item becomes a top-level node with no children here, while the DevExpress
			// TreeList can build parent and child nodes from a bound list.
			if (dataSource is IEnumerable list) { int i = 0; foreach (object o in list) Nodes.List.Add(new TreeListNode(this, o, i++)); }
			if (!initializing) FillRows();
		}

		void FillRows()
		{
			BeginUpdate();
			Items.Clear();
			noCheckBox.Clear();
			foreach (TreeListNode node in Nodes)
			{
				node.Row = new ListViewItem { Tag = node };
				for (int i = 1; i < shown.Count; i++) node.Row.SubItems.Add("");
				Items.Add(node.Row);
			}
			UpdateTexts();
			ApplyCheckBoxes();
			EndUpdate();
		}

		void UpdateTexts()
		{
			foreach (TreeListNode node in Nodes)
			{
				if (node.Row == null) continue;
				for (int i = 0; i < shown.Count && i < node.Row.SubItems.Count; i++)
				{
					object value = node.GetValue(shown[i].FieldName);
					CustomDrawNodeCellEventArgs e = new CustomDrawNodeCellEventArgs(node, shown[i], value, shown[i].Format.Format(value));
					// CustomDrawNodeCell is raised here only when rows are filled and on Refresh,
					// not while painting as in DevExpress. Here Handled blanks the cell text,
					// whereas in DevExpress it only replaces the default drawing.
					CustomDrawNodeCell?.Invoke(this, e);
					node.Row.SubItems[i].Text = e.Handled ? "" : e.CellText ?? "";
				}
				CustomDrawNodeCheckBoxEventArgs ce = new CustomDrawNodeCheckBoxEventArgs(node);
				CustomDrawNodeCheckBox?.Invoke(this, ce);
				if (ce.Handled) noCheckBox.Add(node); else noCheckBox.Remove(node);
			}
		}

		internal void ApplyCheckBoxes()
		{
			if (CheckBoxes != OptionsView.ShowCheckBoxes) CheckBoxes = OptionsView.ShowCheckBoxes;
			if (!CheckBoxes) return;
			Syncing = true;
			foreach (TreeListNode node in Nodes) if (node.Row != null && node.Row.Checked != node.Checked) node.Row.Checked = node.Checked;
			Syncing = false;
		}

		protected override void OnItemCheck(ItemCheckEventArgs e)
		{
			TreeListNode node = Items[e.Index].Tag as TreeListNode;
			// In DevExpress, Handled in CustomDrawNodeCheckBox only takes over the drawing of the
			// box; here the box still shows, and a user's click on it is undone.
			if (!Syncing && node != null && noCheckBox.Contains(node)) e.NewValue = e.CurrentValue;
			base.OnItemCheck(e);
		}
		// A double-click acts on the row (MouseDoubleClick): the tick Mono's ListView gives it then is taken back.
		protected override void OnMouseDown(MouseEventArgs e) { doubleClick = e.Clicks > 1; base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { doubleClick = false; base.OnMouseUp(e); }
		protected override void OnItemChecked(ItemCheckedEventArgs e)
		{
			if (doubleClick && !Syncing) { Syncing = true; e.Item.Checked = !e.Item.Checked; Syncing = false; return; }
			if (!Syncing && e.Item.Tag is TreeListNode node) node.SetCheckedFromView(e.Item.Checked);
			base.OnItemChecked(e);
		}

		/// <summary>Re-makes the cell texts (CustomDrawNodeCell) and repaints.</summary>
		public override void Refresh() { UpdateTexts(); base.Refresh(); }

		public void BestFitColumns()
		{
			for (int i = 0; i < base.Columns.Count; i++)
			{
				int w = TextRenderer.MeasureText(shown[i].Caption, Font).Width + 16;
				foreach (ListViewItem row in Items) if (i < row.SubItems.Count) w = Math.Max(w, TextRenderer.MeasureText(row.SubItems[i].Text, Font).Width + (i == 0 && CheckBoxes ? 34 : 14));
				base.Columns[i].Width = Math.Max(w, shown[i].MinWidth);
			}
		}

		public TreeListHitInfo CalcHitInfo(Point clientPoint)
		{
			ListViewHitTestInfo hit = HitTest(clientPoint);
			TreeListNode node = hit.Item?.Tag as TreeListNode;
			// Only None or Cell come back here, while DevExpress also reports column headers,
			// empty space and other parts.
			if (node == null) return new TreeListHitInfo(null, null, HitInfoType.None);
			int column = hit.SubItem == null ? 0 : hit.Item.SubItems.IndexOf(hit.SubItem);
			return new TreeListHitInfo(node, column >= 0 && column < shown.Count ? shown[column] : null, HitInfoType.Cell);
		}
	}
}
