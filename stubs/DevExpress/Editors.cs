// Stand-in for DevExpress WinForms (XtraEditors): real WinForms controls, written from the project's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	/// <summary>
	/// Imitates the editors with WinForms controls. Each BaseEdit hosts one inner control through
	/// Hook and keeps EditValue itself, copying it to that control in UpdateView. A RepositoryItem
	/// holds the settings and raises Changed, so PropertiesChanged applies them again to every
	/// editor attached to it. While Syncing is set, SetValue ignores the values the control reports
	/// back, so a value set from code is stored and announced only once.
	/// </summary>
	public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
	public enum ImageAlignToText { None, LeftTop, LeftCenter, TopCenter }
	public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
	public enum LabelLineOrientation { Default, Horizontal, Vertical }
	public enum LineLocation { Default, Center, Left, Right, Top, Bottom }

	/// <summary>A plain Form; bar shortcuts of the managers bound to it are handled here.</summary>
	public class XtraForm : Form
	{
		/// <summary>
		/// Mono works a form's size out of its client size with the caption it has then; a caption that comes later
		/// (Text set after ClientSize, ControlBox off) would take its height from the client area, so that is given back.
		/// </summary>
		protected override void CreateHandle()
		{
			Size client = ClientSize;
			base.CreateHandle();
			if (!IsMdiChild && ClientSize != client) ClientSize = client;
		}
		/// <summary>Mono leaves an MDI child's caption as it was when its Text changes: it is drawn again.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (!IsMdiChild || !IsHandleCreated) return;
			Message paint = Message.Create(Handle, 0x85, IntPtr.Zero, IntPtr.Zero); // WM_NCPAINT
			WndProc(ref paint);
		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (XtraBars.BarManager.ProcessShortcut(this, keyData)) return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Mono's own next-window keys (Ctrl+Tab, Ctrl+F6) bring another MDI child to the front without MdiChildActivate:
		/// once that has been seen not to follow the MDI client's layout (two turns later, after a tabbed MDI manager's own
		/// check that raises SetNextMdiChild), it is raised for the child now active.
		/// Not after a close (the child announced last is gone): Mono raises none then either, and the main window follows a close itself.
		/// </summary>
		Form announced;
		protected override void OnMdiChildActivate(EventArgs e) { announced = ActiveMdiChild; base.OnMdiChildActivate(e); }
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is MdiClient) e.Control.Layout += (s, a) => Later(() => Later(NextChild));
		}
		void Later(MethodInvoker check) { if (ActiveMdiChild != announced && IsHandleCreated) BeginInvoke(check); }
		void NextChild()
		{
			if (ActiveMdiChild == null || ActiveMdiChild == announced) return;
			if (Array.IndexOf(MdiChildren, announced) < 0) announced = ActiveMdiChild;
			else OnMdiChildActivate(EventArgs.Empty);
		}
	}

	public class XtraUserControl : UserControl { }

	/// <summary>A real message box; the result is the button the user picked.</summary>
	public static class XtraMessageBox
	{
		public static DialogResult Show(string text) { return MessageBox.Show(text); }
		public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{ return MessageBox.Show(owner, text, caption, buttons, icon); }
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{ return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
	}

	public class SimpleButton : Button
	{
		public object StyleController { get; set; }
		/// <summary>
		/// ImageLocation is only stored, so the image stays where Button puts it; DevExpress places
		/// the button's image by this value.
		/// </summary>
		public ImageLocation ImageLocation { get; set; }
	}

	public class LabelControl : Label
	{
		LabelAutoSizeMode autoSizeMode;
		public LabelControl() { AutoSize = true; Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// Hides Label.BorderStyle and is never drawn, so a LabelControl has no border here
		/// whatever the value; DevExpress draws the border the value names.
		/// </summary>
		public new BorderStyles BorderStyle { get; set; }
		public LabelAutoSizeMode AutoSizeMode
		{
			get { return autoSizeMode; }
			// Vertical turns AutoSize off, so the text neither wraps nor makes the label taller;
			// in DevExpress Vertical keeps the width, wraps the text and grows the height.
			set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
		}
		public bool LineVisible { get; set; }
		public Color LineColor { get; set; }
		public LineLocation LineLocation { get; set; }
		public LabelLineOrientation LineOrientation { get; set; }
		public ImageAlignToText ImageAlignToText { get; set; }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!LineVisible || Text.Length > 0) return;
			using (Pen pen = new Pen(LineColor.IsEmpty ? SystemColors.ControlDark : LineColor))
				if (LineOrientation == LabelLineOrientation.Vertical) e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
				else e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
		}
	}

	public class PanelControl : Panel, ISupportInitialize
	{
		public Image ContentImage { get { return BackgroundImage; } set { BackgroundImage = value; BackgroundImageLayout = ImageLayout.Center; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class GroupControl : GroupBox, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>Base of the editors: EditValue with a change event raised only on a real change.</summary>
	public class BaseEdit : Control
	{
		internal RepositoryItem props;
		object editValue;
		internal bool Syncing;
		static readonly ToolTip tips = new ToolTip();
		Panel leftButtons, rightButtons;
		SuperToolTip superTip; string toolTip;

		public BaseEdit()
		{
			props = CreateProperties();
			props.Changed += OnPropsChanged;
			Size = new Size(100, 20);
			SetStyle(ControlStyles.Selectable, false); // Tab and Shift+Tab go to the inner control, not back here
			OnPropsChanged(props, EventArgs.Empty);
		}
		internal virtual RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
		void OnPropsChanged(object sender, EventArgs e)
		{
			Syncing = true;
			try { PropertiesChanged(); UpdateView(); } finally { Syncing = false; }
		}
		/// <summary>Makes this editor work on a shared repository item (bar edit items).</summary>
		internal void Attach(RepositoryItem p) { props.Changed -= OnPropsChanged; props = p; p.Changed += OnPropsChanged; OnPropsChanged(p, EventArgs.Empty); }
		internal virtual void PropertiesChanged() { }
		internal virtual void UpdateView() { }

		public event EventHandler EditValueChanged;
		/// <summary>Raised before a new value is stored; Cancel keeps the old one.</summary>
		public event ChangingEventHandler EditValueChanging;
		public virtual object EditValue { get { return editValue; } set { SetValue(value, false); } }
		/// <summary>Stores a value; the view is updated unless the value came from it; events only on a change.</summary>
		internal void SetValue(object value, bool fromView)
		{
			if (Syncing || Equals(editValue, value)) return;
			var changing = new ChangingEventArgs(editValue, value);
			EditValueChanging?.Invoke(this, changing);
			if (!changing.Cancel) editValue = value;
			if (!fromView || changing.Cancel) { Syncing = true; try { UpdateView(); } finally { Syncing = false; } }
			if (!changing.Cancel) OnEditValueChanged(EventArgs.Empty);
		}
		protected virtual void OnEditValueChanged(EventArgs e) { EditValueChanged?.Invoke(this, e); }

		public object StyleController { get; set; }
		public object MenuManager { get; set; }
		public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; SetTip(value?.ToString()); } }
		public string ToolTip { get { return toolTip; } set { toolTip = value; SetTip(value); } }
		void SetTip(string text) { tips.SetToolTip(this, text); foreach (Control c in Controls) tips.SetToolTip(c, text); }

		/// <summary>
		/// Adds the inner control and passes its keys on as this editor's own; a key handled on KeyDown is not typed.
		/// Its text is selected when the focus comes to it other than by a click (the dialog's opening, Tab).
		/// </summary>
		internal void Hook(Control inner)
		{
			inner.Dock = DockStyle.Fill;
			inner.KeyDown += (s, e) => { OnKeyDown(e); e.SuppressKeyPress = e.Handled; };
			inner.Enter += (s, e) => { if (MouseButtons == MouseButtons.None) { (inner as TextBoxBase)?.SelectAll(); (inner as UpDownBase)?.Select(0, inner.Text.Length); } };
			inner.KeyUp += (s, e) => OnKeyUp(e);
			inner.KeyPress += (s, e) => OnKeyPress(e);
			Controls.Add(inner);
			inner.BringToFront(); // docked last, it fills what the button panels (ShowButtons, which may come first) leave
		}
		protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (Controls.Count > 0) Controls[0].Focus(); }

		/// <summary>Shows the repository's buttons (except the drop-down arrow) beside the text; a click raises ButtonClick.</summary>
		internal void ShowButtons()
		{
			if (rightButtons == null)
			{
				rightButtons = new Panel { Dock = DockStyle.Right, Width = 0 };
				leftButtons = new Panel { Dock = DockStyle.Left, Width = 0 };
				Controls.Add(rightButtons); Controls.Add(leftButtons);
				rightButtons.SendToBack(); leftButtons.SendToBack();
			}
			rightButtons.Controls.Clear(); leftButtons.Controls.Clear();
			int xl = 0, xr = 0;
			foreach (EditorButton b in props.Buttons)
			{
				if (!b.Visible || b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown) continue;
				EditorButton eb = b;
				Button btn = new Button { Image = b.Image, Text = b.Image == null ? b.DisplayText : "", Enabled = b.Enabled };
				btn.Width = b.Width > 0 ? b.Width : Math.Max(22, b.Image == null ? TextRenderer.MeasureText(btn.Text, Font).Width + 10 : 24);
				btn.Height = Height; btn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
				btn.Click += (s, e) => props.RaiseButtonClick(this, eb);
				if (!string.IsNullOrEmpty(b.Caption) && b.Image != null) tips.SetToolTip(btn, b.Caption);
				if (b.IsLeft) { btn.Left = xl; xl += btn.Width; leftButtons.Controls.Add(btn); }
				else { btn.Left = xr; xr += btn.Width; rightButtons.Controls.Add(btn); }
			}
			leftButtons.Width = xl; rightButtons.Width = xr;
		}
	}

	public class TextEdit : BaseEdit
	{
		internal readonly TextBox Box = new TextBox();
		public TextEdit()
		{
			Hook(Box);
			Box.TextChanged += (s, e) => SetValue(FromText(Box.Text), true);
			Box.KeyPress += (s, e) =>
			{
				// Only typed keys are filtered, and only for a numeric mask: pasted text, several
				// minus signs or separators pass, and other mask types do nothing, whereas
				// DevExpress checks and formats the whole text by its mask.
				if (((RepositoryItemTextEdit)props).Mask.MaskType == Mask.MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
					&& e.KeyChar != '-' && e.KeyChar.ToString() != CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) e.Handled = true;
			};
			Height = Box.PreferredHeight;
		}
		public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)props; } }
		public override string Text { get { return Box.Text; } set { Box.Text = value ?? ""; } }
		public string SelectedText { get { return Box.SelectedText; } set { Box.SelectedText = value; } }
		internal virtual object FromText(string text) { return text; }
		internal virtual string ToText(object value) { return value == null ? "" : value.ToString(); }
		internal override void UpdateView() { Box.Text = ToText(EditValue); }
		internal override void PropertiesChanged()
		{
			RepositoryItemTextEdit p = (RepositoryItemTextEdit)props;
			// HideTextEditor leaves the text box shown here; in DevExpress it hides the text area
			// and leaves only the buttons.
			Box.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
			// A MaxLength of 0 caps the box at 32767 characters here; DevExpress takes 0 as no
			// limit.
			Box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
			// Only Far is applied; Center and Near leave the alignment the box already has,
			// whereas DevExpress centres the text for Center.
			if (p.Appearance.TextOptions.HAlignment == HorzAlignment.Far) Box.TextAlign = HorizontalAlignment.Right;
		}
	}

	public class ButtonEdit : TextEdit
	{
		internal override RepositoryItem CreateProperties() { return new RepositoryItemButtonEdit(); }
		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)props; } }
		internal override void PropertiesChanged() { base.PropertiesChanged(); ShowButtons(); }
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() { Box.Multiline = true; }
		/// <summary>The box fills the memo: Mono gives a text box back the height last set on it when its window or font is made.</summary>
		protected override void OnSizeChanged(EventArgs e) { Box.Height = ClientSize.Height; base.OnSizeChanged(e); }
		internal override RepositoryItem CreateProperties() { return new RepositoryItemMemoEdit(); }
		public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)props; } }
		internal override void PropertiesChanged()
		{
			base.PropertiesChanged();
			Box.AcceptsReturn = Properties.AcceptsReturn; Box.WordWrap = Properties.WordWrap; Box.ScrollBars = Properties.ScrollBars;
		}
		/// <summary>Handles a key as if typed: Return inserts a line break at the caret.</summary>
		public void SendKey(KeyEventArgs e)
		{
			if (Box.ReadOnly) return;
			if (e.KeyCode == Keys.Return) Box.SelectedText = Environment.NewLine;
		}
	}

	/// <summary>Shows DateTime formatted with DisplayFormat; a bad format throws when set.</summary>
	public class DateEdit : TextEdit
	{
		internal override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
		public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)props; } }
		public DateTime DateTime { get { return EditValue is DateTime d ? d : DateTime.MinValue; } set { EditValue = value; } }
		internal override string ToText(object value)
		{
			if (!(value is DateTime d)) return "";
			string f = Properties.DisplayFormat.FormatString;
			return d.ToString(f.Length > 0 ? f : "d", CultureInfo.CurrentCulture);
		}
		internal override object FromText(string text)
		{
			DateTime d;
			if (DateTime.TryParseExact(text, Properties.DisplayFormat.FormatString, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) || DateTime.TryParse(text, out d)) return d;
			return EditValue;
		}
	}

	public class TimeEdit : DateEdit
	{
		public DateTime Time { get { return DateTime; } set { DateTime = value; } }
	}

	/// <summary>A numeric up/down; EditValue is a decimal.</summary>
	public class SpinEdit : BaseEdit
	{
		internal readonly NumericUpDown Spin = new NumericUpDown();
		bool stepping;
		public SpinEdit()
		{
			Hook(Spin);
			// Mono raises ValueChanged (an arrow's step) before the box shows the new value: its old text is not read back then.
			Spin.ValueChanged += (s, e) => { stepping = true; try { SetValue(Spin.Value, true); } finally { stepping = false; } };
			SetValue(0m, false);
			Height = Spin.PreferredHeight;
		}
		internal override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
		public RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)props; } }
		public override object EditValue
		{
			// What the box shows, within the limits, even before the focus leaves it (Mono may not take a one-key edit in).
			get { decimal typed; if (!stepping && decimal.TryParse(Spin.Text, out typed)) Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, typed)); return base.EditValue; }
			set { try { value = value == null ? null : (object)Convert.ToDecimal(value); } catch (Exception) { } base.EditValue = value; }
		}
		public decimal Value { get { return EditValue is decimal d ? d : 0m; } set { EditValue = value; } }
		internal override void PropertiesChanged()
		{
			RepositoryItemSpinEdit p = Properties;
			// MinValue and MaxValue both 0 mean no limits, as in DevExpress, but NumericUpDown
			// needs bounds, so here the value is held between -1000000000 and 1000000000.
			bool limits = p.MinValue != 0 || p.MaxValue != 0;
			Spin.Minimum = limits ? p.MinValue : -1000000000m;
			Spin.Maximum = limits ? p.MaxValue : 1000000000m;
			Spin.Increment = p.Increment;
			Spin.DecimalPlaces = p.IsFloatValue ? 2 : 0;
			Spin.ReadOnly = p.ReadOnly;
		}
		internal override void UpdateView()
		{
			if (EditValue is decimal d) Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, d));
		}
	}

	/// <summary>A colour button; a click opens the colour dialog.</summary>
	public class ColorEdit : BaseEdit
	{
		internal readonly Button Pick = new Button { TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
		internal event EventHandler Closed;
		public ColorEdit()
		{
			Hook(Pick);
			Pick.Click += (s, e) => ShowPopup();
			SetValue(Color.Empty, false);
		}
		internal override RepositoryItem CreateProperties() { return new RepositoryItemColorEdit(); }
		public RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)props; } }
		public Color Color { get { return EditValue is Color c ? c : Color.Empty; } set { EditValue = value; } }
		/// <summary>
		/// Opens the system colour dialog, where DevExpress drops down its own colour palette below
		/// the editor.
		/// </summary>
		public void ShowPopup()
		{
			if (props.ReadOnly) return;
			using (ColorDialog dialog = new ColorDialog { Color = Color, FullOpen = true })
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK) SetValue(dialog.Color, false);
			Closed?.Invoke(this, EventArgs.Empty);
		}
		internal override void UpdateView()
		{
			Color c = Color;
			Bitmap swatch = new Bitmap(16, 12);
			using (Graphics g = Graphics.FromImage(swatch)) { g.Clear(c.IsEmpty ? SystemColors.Window : c); g.DrawRectangle(Pens.Gray, 0, 0, 15, 11); }
			Image old = Pick.Image; Pick.Image = swatch; old?.Dispose();
			Pick.Text = c.IsEmpty ? "" : c.IsNamedColor ? c.Name : string.Format("{0},{1},{2}", c.R, c.G, c.B);
		}
	}

	/// <summary>A drop-down list; EditValue is the selected item's value.</summary>
	public class ComboBoxEdit : BaseEdit
	{
		internal readonly ComboBox Combo = new ComboBox();
		int lastIndex = -1;
		public ComboBoxEdit()
		{
			Hook(Combo);
			Combo.SelectedIndexChanged += (s, e) => { if (Combo.SelectedIndex >= 0) SetValue(ValueOf(ItemList[Combo.SelectedIndex]), true); };
			Combo.TextChanged += (s, e) => { if (Combo.DropDownStyle == ComboBoxStyle.DropDown && Combo.SelectedIndex < 0) SetValue(Combo.Text, true); };
			Height = Combo.PreferredHeight;
		}
		internal override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
		public RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)props; } }
		internal virtual IList ItemList { get { return Properties.Items; } }
		internal virtual object ValueOf(object item) { return item; }
		public event EventHandler SelectedIndexChanged;
		public int SelectedIndex
		{
			get { IList items = ItemList; for (int i = 0; i < items.Count; i++) if (Equals(ValueOf(items[i]), EditValue)) return i; return -1; }
			set { EditValue = value >= 0 && value < ItemList.Count ? ValueOf(ItemList[value]) : null; }
		}
		public object SelectedItem { get { int i = SelectedIndex; return i < 0 ? null : ItemList[i]; } }
		public override string Text { get { return Combo.Text; } set { Combo.Text = value; } }
		protected override void OnEditValueChanged(EventArgs e)
		{
			int i = SelectedIndex;
			if (i != lastIndex) { lastIndex = i; SelectedIndexChanged?.Invoke(this, e); }
			base.OnEditValueChanged(e);
		}
		internal override void PropertiesChanged()
		{
			Combo.DropDownStyle = props.TextEditStyle == TextEditStyles.DisableTextEditor || this is ImageComboBoxEdit ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			Combo.Enabled = !props.ReadOnly;
			Combo.BeginUpdate();
			Combo.Items.Clear();
			foreach (object item in ItemList) Combo.Items.Add(item);
			Combo.EndUpdate();
			lastIndex = SelectedIndex;
		}
		internal override void UpdateView()
		{
			int i = SelectedIndex;
			if (i < 0 && Combo.DropDownStyle == ComboBoxStyle.DropDown) { Combo.SelectedIndex = -1; Combo.Text = EditValue?.ToString() ?? ""; }
			else Combo.SelectedIndex = i < Combo.Items.Count ? i : -1;
		}
	}

	/// <summary>A drop-down list of ImageComboBoxItem drawn with SmallImages; EditValue is the item's Value.</summary>
	public class ImageComboBoxEdit : ComboBoxEdit
	{
		public ImageComboBoxEdit()
		{
			Combo.DrawMode = DrawMode.OwnerDrawFixed;
			Combo.ItemHeight = 18;
			Combo.DrawItem += (s, e) =>
			{
				e.DrawBackground();
				if (e.Index < 0 || e.Index >= Combo.Items.Count) return;
				ImageComboBoxItem item = (ImageComboBoxItem)Combo.Items[e.Index];
				Image img = Properties.SmallImages?.Get(item.ImageIndex);
				if (img != null) e.Graphics.DrawImage(img, e.Bounds.Left + 1, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16);
				TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Point(e.Bounds.Left + 20, e.Bounds.Top + 2), e.ForeColor);
			};
		}
		internal override RepositoryItem CreateProperties() { return new RepositoryItemImageComboBox(); }
		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)props; } }
		internal override IList ItemList { get { return Properties.Items; } }
		internal override object ValueOf(object item) { return ((ImageComboBoxItem)item).Value; }
		internal override void PropertiesChanged() { base.PropertiesChanged(); ShowButtons(); }
	}

	public class CheckEdit : BaseEdit
	{
		internal readonly CheckBox Check = new CheckBox();
		public CheckEdit()
		{
			Hook(Check);
			Check.CheckedChanged += (s, e) => SetValue(Check.Checked, true);
			SetValue(false, false);
		}
		internal override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }
		public RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)props; } }
		public bool Checked { get { return EditValue is bool b && b; } set { EditValue = value; } }
		public event EventHandler CheckedChanged;
		protected override void OnEditValueChanged(EventArgs e) { CheckedChanged?.Invoke(this, e); base.OnEditValueChanged(e); }
		internal override void PropertiesChanged() { Check.Text = Properties.Caption; Check.AutoCheck = !props.ReadOnly; }
		internal override void UpdateView() { Check.Checked = Checked; }
	}

	/// <summary>One radio button per item, in Properties.Columns columns (one when 0); EditValue is the checked item's Value.</summary>
	public class RadioGroup : BaseEdit
	{
		readonly List<RadioButton> buttons = new List<RadioButton>();
		internal override RepositoryItem CreateProperties() { return new RepositoryItemRadioGroup(); }
		public RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)props; } }
		public event EventHandler SelectedIndexChanged;
		public int SelectedIndex
		{
			get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}
		protected override void OnEditValueChanged(EventArgs e) { SelectedIndexChanged?.Invoke(this, e); base.OnEditValueChanged(e); }
		internal override void PropertiesChanged()
		{
			foreach (RadioButton b in buttons) { Controls.Remove(b); b.Dispose(); }
			buttons.Clear();
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				RadioGroupItem item = Properties.Items[i];
				RadioButton b = new RadioButton { Text = item.Description, AutoCheck = !props.ReadOnly, BackColor = Color.Transparent };
				b.CheckedChanged += (s, e) => { if (b.Checked) SetValue(item.Value, true); };
				buttons.Add(b); Controls.Add(b);
			}
			ArrangeButtons();
		}
		void ArrangeButtons()
		{
			int n = buttons.Count; if (n == 0) return;
			int cols = Properties.Columns > 0 ? Math.Min(Properties.Columns, n) : 1, rows = (n + cols - 1) / cols;
			int w = Math.Max(1, (ClientSize.Width - 4) / cols), h = Math.Max(1, (ClientSize.Height - 4) / rows);
			for (int i = 0; i < n; i++) buttons[i].SetBounds(2 + (i % cols) * w, 2 + (i / cols) * h, w, h);
		}
		protected override void OnResize(EventArgs e) { base.OnResize(e); ArrangeButtons(); }
		internal override void UpdateView() { int sel = SelectedIndex; for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == sel; }
	}

	/// <summary>A list box showing a bound list; Refresh re-reads the list.</summary>
	public class ListBoxControl : ListBox, ISupportInitialize
	{
		object dataSource;
		/// <summary>
		/// The list is copied into Items once; later changes show only after Refresh or a new
		/// DataSource, whereas DevExpress follows an IBindingList's change notifications.
		/// </summary>
		public new object DataSource { get { return dataSource; } set { dataSource = value; Reload(); } }
		internal virtual void Reload()
		{
			int sel = SelectedIndex;
			BeginUpdate();
			Items.Clear();
			if (dataSource is IEnumerable list) foreach (object o in list) Items.Add(o);
			EndUpdate();
			if (Items.Count > 0) SelectedIndex = Math.Min(Math.Max(sel, 0), Items.Count - 1);
		}
		public override void Refresh() { if (dataSource != null) Reload(); base.Refresh(); }
		public new object SelectedValue { get { return SelectedItem; } }
		public int ItemCount { get { return Items.Count; } }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class ImageListBoxItem
	{
		internal ImageListBoxControl Owner;
		int imageIndex;
		public ImageListBoxItem(object value, int imageIndex) { Value = value; this.imageIndex = imageIndex; }
		public object Value { get; set; }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Owner?.Invalidate(); } }
		public override string ToString() { return Value == null ? "" : Value.ToString(); }
	}

	public class ImageListBoxItemCollection
	{
		readonly ImageListBoxControl owner;
		internal ImageListBoxItemCollection(ImageListBoxControl owner) { this.owner = owner; }
		ListBox.ObjectCollection Inner { get { return ((ListBox)owner).Items; } }
		public int Add(object value, int imageIndex) { return Inner.Add(new ImageListBoxItem(value, imageIndex) { Owner = owner }); }
		public void RemoveAt(int index) { Inner.RemoveAt(index); }
		public void Clear() { Inner.Clear(); }
		public int Count { get { return Inner.Count; } }
		public ImageListBoxItem this[int index] { get { return Inner[index] as ImageListBoxItem ?? new ImageListBoxItem(Inner[index], -1); } }
	}

	/// <summary>A list box drawing ImageList[ImageIndex] before each row; rows come from Items or a bound list.</summary>
	public class ImageListBoxControl : ListBoxControl
	{
		ImageCollection imageList;
		public ImageListBoxControl()
		{
			Items = new ImageListBoxItemCollection(this);
			DrawMode = DrawMode.OwnerDrawFixed;
			ItemHeight = 18;
			Appearance.Font = Font;
			Appearance.Changed += (s, e) => { if (Appearance.Font != null) Font = Appearance.Font; ItemHeight = Math.Max(18, Font.Height + 2); };
		}
		public new ImageListBoxItemCollection Items { get; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public ImageCollection ImageList
		{
			get { return imageList; }
			set { imageList = value; if (value != null) value.Images.Changed += (s, e) => Invalidate(); Invalidate(); }
		}
		public new object SelectedItem { get { object o = base.SelectedItem; return o is ImageListBoxItem i ? i.Value : o; } }
		public new object SelectedValue { get { return SelectedItem; } }
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= base.Items.Count) return;
			object o = base.Items[e.Index];
			Image img = o is ImageListBoxItem item ? imageList?.Get(item.ImageIndex) : null;
			int x = e.Bounds.Left + 2;
			if (img != null) { e.Graphics.DrawImage(img, x, e.Bounds.Top + (e.Bounds.Height - 16) / 2, 16, 16); x += 20; }
			TextRenderer.DrawText(e.Graphics, o?.ToString(), e.Font, new Point(x, e.Bounds.Top + 1), e.ForeColor);
			e.DrawFocusRectangle();
		}
	}
}

namespace DevExpress.XtraEditors.Controls
{
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Delete, OK, Close, Right, Left, Up, Down, Plus, Minus, Redo, Undo, Search, Clear, SpinUp, SpinDown, SpinLeft, SpinRight, Separator }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

	/// <summary>A list whose changes are reported to its owner.</summary>
	public class DXCollection<T> : Collection<T>
	{
		internal event EventHandler Changed;
		protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public void AddRange(T[] items) { foreach (T item in items) Items.Add(item); Renumber(); OnChanged(); }
		internal virtual void Renumber() { }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Renumber(); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); Renumber(); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); Renumber(); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}

	public class EditorButtonCollection : DXCollection<EditorButton>
	{
		internal override void Renumber() { for (int i = 0; i < Count; i++) { this[i].Index = i; this[i].Owner = this; } }
		internal void ButtonChanged() { OnChanged(); }
	}

	public class EditorButton
	{
		bool visible = true;
		internal EditorButtonCollection Owner;
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; Enabled = true; }
		/// <summary>
		/// imageLocation, appearance, superTip and enableImageTransparency are dropped here, and
		/// Shortcut is never acted on, while DevExpress applies them and presses the button on its
		/// shortcut.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation,
			Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
		{
			Kind = kind; Caption = caption; Width = width; Enabled = enabled; this.visible = visible; IsLeft = isLeft; Image = image; Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
		}
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; } = "";
		public int Width { get; set; } = -1;
		public bool Enabled { get; set; }
		public bool IsLeft { get; set; }
		public Image Image { get; set; }
		public KeyShortcut Shortcut { get; set; }
		public string ToolTip { get; set; }
		public object Tag { get; set; }
		public int Index { get; internal set; }
		public bool Visible { get { return visible; } set { if (visible == value) return; visible = value; Owner?.ButtonChanged(); } }
		internal string DisplayText
		{
			get
			{
				if (!string.IsNullOrEmpty(Caption)) return Caption;
				switch (Kind)
				{
					case ButtonPredefines.Delete: case ButtonPredefines.Close: case ButtonPredefines.Clear: return "X";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Minus: return "-";
					case ButtonPredefines.OK: return "OK";
					case ButtonPredefines.Search: return "?";
					case ButtonPredefines.Left: return "<";
					case ButtonPredefines.Right: return ">";
					default: return "...";
				}
			}
		}
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ChangingEventArgs : CancelEventArgs
	{
		public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
		public object OldValue { get; }
		public object NewValue { get; set; }
	}
	public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

	public class RadioGroupItem
	{
		public RadioGroupItem() { }
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		public object Value { get; set; }
		public string Description { get; set; }
	}

	public class ImageComboBoxItem
	{
		public ImageComboBoxItem() { ImageIndex = -1; }
		public ImageComboBoxItem(object value) : this() { Value = value; }
		public string Description { get; set; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() { return Description ?? Value?.ToString() ?? ""; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Editor settings; a change is reported to the editors that show them.</summary>
	public class RepositoryItem : ISupportInitialize
	{
		bool readOnly; TextEditStyles textEditStyle; int maxLength;
		internal event EventHandler Changed;
		public RepositoryItem()
		{
			Buttons.Changed += (s, e) => OnChanged();
			DisplayFormat.Changed += (s, e) => OnChanged();
			EditFormat.Changed += (s, e) => OnChanged();
			Appearance.Changed += (s, e) => OnChanged();
		}
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
		public string Name { get; set; }
		public bool AutoHeight { get; set; } = true;
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
		public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		/// <summary>
		/// EditFormat is stored only; DateEdit formats and parses with DisplayFormat also while
		/// editing, whereas DevExpress uses EditFormat for the text being edited.
		/// </summary>
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaiseButtonClick(object editor, EditorButton button) { ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button)); }
		public void BeginInit() { }
		public void EndInit() { }
	}

	public class RepositoryItemTextEdit : RepositoryItem { }
	public class RepositoryItemButtonEdit : RepositoryItemTextEdit { }
	public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit { }
	public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit { }
	public class RepositoryItemColorEdit : RepositoryItemButtonEdit { }

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		bool acceptsReturn = true, wordWrap = true; ScrollBars scrollBars = ScrollBars.Vertical;
		public bool AcceptsReturn { get { return acceptsReturn; } set { acceptsReturn = value; OnChanged(); } }
		public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
		public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnChanged(); } }
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }
	public class RepositoryItemDateEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
	}

	public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
	{
		decimal increment = 1, minValue, maxValue; bool isFloatValue = true;
		public decimal Increment { get { return increment; } set { increment = value; OnChanged(); } }
		public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
		public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
		public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnChanged(); } }
	}

	public class ComboBoxItemCollection : DXCollection<object> { }
	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemComboBox() { Items.Changed += (s, e) => OnChanged(); }
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
	}

	public class ImageComboBoxItemCollection : DXCollection<ImageComboBoxItem> { }
	public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
	{
		ImageCollection smallImages;
		public RepositoryItemImageComboBox() { Items.Changed += (s, e) => OnChanged(); }
		public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
		public ImageCollection SmallImages { get { return smallImages; } set { smallImages = value; OnChanged(); } }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		string caption = "";
		public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
	}

	public class RadioGroupItemCollection : DXCollection<RadioGroupItem> { }
	public class RepositoryItemRadioGroup : RepositoryItem
	{
		int columns;
		public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
		public int Columns { get { return columns; } set { columns = value; OnChanged(); } }
	}
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
	/// <summary>Wraps the WinForms ErrorProvider: a blinking mark with the text as its tooltip.</summary>
	public class DXErrorProvider : Component, ISupportInitialize
	{
		readonly ErrorProvider inner = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
		readonly List<Control> marked = new List<Control>();
		public DXErrorProvider() { }
		public DXErrorProvider(IContainer container) { container?.Add(this); }
		public ContainerControl ContainerControl { get { return inner.ContainerControl; } set { inner.ContainerControl = value; } }
		public void SetError(Control control, string text) { inner.SetError(control, text ?? ""); if (!marked.Contains(control)) marked.Add(control); }
		public string GetError(Control control) { return inner.GetError(control); }
		public bool HasErrors { get { return marked.Exists(c => inner.GetError(c).Length > 0); } }
		public void ClearErrors() { inner.Clear(); marked.Clear(); }
		protected override void Dispose(bool disposing) { if (disposing) inner.Dispose(); base.Dispose(disposing); }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
