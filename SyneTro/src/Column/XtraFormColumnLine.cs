/*
 * Lets the user edit a list of column guide lines in a dialog without touching the caller's
 * collection until OK is pressed. The constructor copies each guide into the list box and pairs
 * item i with a color swatch at image index i. The edit handlers change only the selected copy,
 * and the OK handler clears the original collection and refills it from the list. Cancel closes
 * with no write-back. The add, delete and color handlers all keep list items and swatch images
 * index-aligned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;

using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.Products.SyntaxEditor;

namespace SyneTro.Column
{
  public partial class XtraFormColumnLine : XtraForm
  {
    /// <summary>
    /// The caller's collection; only the OK handler rewrites it.
    /// </summary>
    private ColumnGuideCollection ColumnGuidesOrg;

    public XtraFormColumnLine(ColumnGuideCollection columnGuides)
    {
      InitializeComponent();

      ColumnGuidesOrg = columnGuides;

      comboBoxEditType.Properties.Items.Add(ColumnGuideValueType.CharacterIndex.ToString());
      comboBoxEditType.Properties.Items.Add(ColumnGuideValueType.PixelColumn.ToString());
      comboBoxEditDashStyle.Properties.Items.Add(DashStyle.Dash.ToString());
      comboBoxEditDashStyle.Properties.Items.Add(DashStyle.DashDot.ToString());
      comboBoxEditDashStyle.Properties.Items.Add(DashStyle.DashDotDot.ToString());
      comboBoxEditDashStyle.Properties.Items.Add(DashStyle.Dot.ToString());
      comboBoxEditDashStyle.Properties.Items.Add(DashStyle.Solid.ToString());

      // The editors start disabled when there are no guides, because nothing can be selected.
      SetEable(columnGuides.Count > 0);
      for (int i=0;i< columnGuides.Count;i++)
      {
        // Copying the guide keeps edits out of the caller's collection until OK, and adding the
        // swatch at image index i matches it to item i.
        ColumnGuide gudie = new ColumnGuide(columnGuides[i].ValueType,columnGuides[i].Value, columnGuides[i].Color,columnGuides[i].DashStyle);
        imageCollection.Images.Add(Util.GetColorImage(16, 16, columnGuides[i].Color));
        imageListBoxControlGuide.Items.Add(gudie, i);
      }
    }

    private void imageListBoxControlGuide_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (imageListBoxControlGuide.SelectedValue == null)
      {
        SetEable(false);
        return;
      }
      SetEable(true);
      ColumnGuide guide = imageListBoxControlGuide.SelectedValue as ColumnGuide;
      // Setting these editors fires their change handlers, which write the same values back into
      // the selected guide.
      spinEditColumn.EditValue = guide.Value;
      colorEditColor.EditValue = guide.Color;
      comboBoxEditType.EditValue = guide.ValueType.ToString();
      comboBoxEditDashStyle.EditValue = guide.DashStyle.ToString();
    }


    private void SetEable(bool enable)
    {
      spinEditColumn.Enabled = enable;
      colorEditColor.Enabled = enable;
      comboBoxEditType.Enabled = enable;
      comboBoxEditDashStyle.Enabled = enable;
    }

    private void simpleButtonNew_Click(object sender, EventArgs e)
    {
      // Convert.ToInt16 throws for values outside the Int16 range.
      int column = Convert.ToInt16(this.textEditIncrement.EditValue);
      Color color = Color.RosyBrown;
      DashStyle dashStyle = DashStyle.Dot;
      ColumnGuideValueType type = ColumnGuideValueType.PixelColumn;
      // With existing guides, the new one sits one increment past the last item and copies its
      // color, dash style and type. For example, increment 4 after a guide at 80 gives 84. With no
      // guides, it starts at the increment itself and uses the preset defaults.
      if (imageListBoxControlGuide.ItemCount > 0)
      {
        ColumnGuide old = imageListBoxControlGuide.Items[imageListBoxControlGuide.ItemCount - 1].Value as ColumnGuide;
        column += old.Value;
        color = old.Color;
        dashStyle = old.DashStyle;
        type = old.ValueType;
      }
      ColumnGuide gudie = new ColumnGuide(type,column, color, dashStyle);
      int imageIndex = imageCollection.Images.Add(Util.GetColorImage(16, 16, color));
      // Selecting the new item fires the selection handler, which loads the guide into the
      // editors.
      imageListBoxControlGuide.SelectedIndex = imageListBoxControlGuide.Items.Add(gudie, imageIndex);
    }

    private void simpleButtonDelete_Click(object sender, EventArgs e)
    {
      if (imageListBoxControlGuide.SelectedIndex < 0)
        return;

      int index = imageListBoxControlGuide.SelectedIndex;
      // The image and the item are removed at the same index so the swatches stay aligned.
      imageCollection.Images.RemoveAt(index);
      imageListBoxControlGuide.Items.RemoveAt(index);
      // Items after the removed one shift down one place, so their image indexes are reset to
      // their new positions. Deleting index 1 of 3 moves the old item 2 to index 1, with image
      // index 1.
      for (int i = index; i < imageListBoxControlGuide.Items.Count; i++)
        imageListBoxControlGuide.Items[i].ImageIndex = i;
    }

    private void spinEditColumn_EditValueChanged(object sender, EventArgs e)
    {
      if (imageListBoxControlGuide.SelectedValue == null)
        return;

      ColumnGuide guide = imageListBoxControlGuide.SelectedValue as ColumnGuide;
      guide.Value = Convert.ToInt16(spinEditColumn.EditValue);
    }

    private void colorEditColor_EditValueChanged(object sender, EventArgs e)
    {
      if (imageListBoxControlGuide.SelectedValue == null)
        return;

      ColumnGuide guide = imageListBoxControlGuide.SelectedValue as ColumnGuide;
      guide.Color = colorEditColor.Color;
      // Replaces the swatch at the selected index, which relies on item and image indexes
      // matching.
      imageCollection.Images[imageListBoxControlGuide.SelectedIndex] = Util.GetColorImage(16, 16, colorEditColor.Color);
    }

    private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (imageListBoxControlGuide.SelectedValue == null)
        return;

      ColumnGuide guide = imageListBoxControlGuide.SelectedValue as ColumnGuide;

      string key = this.comboBoxEditType.EditValue as string;
      // The combo items are the enum names added in the constructor, so the selected text parses
      // back to the enum.
      guide.ValueType = Util.ParseEnum<ColumnGuideValueType>(key);
    }

    private void comboBoxEditDashStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (imageListBoxControlGuide.SelectedValue == null)
        return;

      ColumnGuide guide = imageListBoxControlGuide.SelectedValue as ColumnGuide;

      string key = this.comboBoxEditDashStyle.EditValue as string;
      guide.DashStyle = Util.ParseEnum<DashStyle>(key);
    }

    private void simpleButtonOK_Click(object sender, EventArgs e)
    {
      // The original collection is emptied and refilled with the edited copies in list order, so
      // deleted guides drop out of it.
      ColumnGuidesOrg.Clear();
      for (int i = 0; i < imageListBoxControlGuide.Items.Count; i++)
      {
        ColumnGuide guide = imageListBoxControlGuide.Items[i].Value as ColumnGuide;
        ColumnGuidesOrg.Add(guide);
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void textEditIncrement_EditValueChanged(object sender, EventArgs e)
    {
      // Sets the spin editor's step to the typed increment, so its arrows move the selected guide
      // by that amount.
      spinEditColumn.Properties.Increment = Convert.ToDecimal(textEditIncrement.EditValue);
    }

  }
}
