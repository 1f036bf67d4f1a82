/*
 * A tool window that edits how one span indicator layer of a SyntaxEditor document is drawn, and
 * lists where that layer's spans occur. Setting LayerIndex, after Document and SelectedView, does
 * three things: it rebuilds the layer combo with a 16×16 preview per layer, it loads the chosen
 * layer's first HighlightingStyle into the Border, StrikeOut or Double StrikeOut box, the colour
 * box and the five line-style boxes, and it fills the result list with one row per span. The mode
 * boxes and the style boxes act as radio groups, and each change is written straight back to that
 * HighlightingStyle. The isModify and isMoveResult flags stop events raised by this code's own
 * control updates from writing the style or moving the editor selection a second time. A user
 * close only hides the form so it can be shown again; other closes drop the document and view.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using System.Drawing;
using System.Drawing.Text;

namespace SyneTro.Highlighting
{
    public partial class FormHighlightingStyleSetup : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The result list's data source. The same collection is kept for the form's lifetime;
        /// MakeHighlightingList clears and refills it rather than replacing it.
        /// </summary>
        HighlightingResultCollection highlightingResultCollection = new HighlightingResultCollection();

        /// <summary>
        /// Hold reads and writes the Hold box directly, so its value is whatever the box shows;
        /// hiding the form resets it to false.
        /// </summary>
        public bool Hold
        {
            set { checkEditHold.Checked = value; }
            get { return checkEditHold.Checked; }
        }

        /// <summary>
        /// Only the family name of the given font is used. The size comes from the layer combo's
        /// font, so result rows match the combo's text size. Assigning null throws on value.Name.
        /// </summary>
        public System.Drawing.Font ResultFont
        {
            set { imageListBoxControlResult.Appearance.Font = new Font(value.Name, this.imageComboBoxEditHighlightText.Font.Size); }
            get { return imageListBoxControlResult.Appearance.Font; }
        }

        /// <summary>
        /// Position of the selected layer among the combo items and preview images, not its index
        /// in the document. -1 means no layer is selected, which disables the editing controls.
        /// </summary>
        int currentIndex = -1;
        /// <summary>
        /// Index of the selected layer in Document.SpanIndicatorLayers; combo items carry this kind
        /// of index in their Value.
        /// </summary>
        int layerIndex = -1;
        /// <summary>
        /// Set while a handler is writing the style. Setting the colour box or a style box raises
        /// further events. While this flag is true, setStyle and the mode handlers return at once,
        /// so the style is not overwritten halfway through a change.
        /// </summary>
        bool isModify = false;
        /// <summary>
        /// Set while the result list is rebuilt and while moveToResult runs, so selection changes
        /// made by this code do not move the editor selection.
        /// </summary>
        bool isMoveResult = false;
        /// <summary>
        /// When false, a user close only hides the form; set it to true before closing to let the
        /// form really close.
        /// </summary>
        public bool isRealClose { set; get; } = false;

        /// <summary>
        /// Document and SelectedView must be set before LayerIndex. MakeStyleCombo walks
        /// Document.SpanIndicatorLayers, and moveToResult writes SelectedView's selection.
        /// </summary>
        public ActiproSoftware.SyntaxEditor.Document Document { get; set; }
        public ActiproSoftware.SyntaxEditor.EditorView SelectedView { get; set; }

        public FormHighlightingStyleSetup()
        {
            InitializeComponent();

            // The list can only be bound once InitializeComponent has created it.
            imageListBoxControlResult.DataSource = highlightingResultCollection;
        }

        /// <summary>
        /// Switches the layer to a border. The handler acts only when the box becomes checked, so
        /// the unchecks made by the other mode handlers do nothing here. Making the checked box
        /// read-only and freeing the other two makes the three boxes behave as radio buttons.
        /// </summary>
        private void checkEditBorder_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditBorder.Checked)
            {
                if (isModify) return;
                isModify = true;
                checkEditBorder.Properties.ReadOnly = true;
                if (checkEditStrikeOut.Checked) checkEditStrikeOut.Checked = false;
                checkEditStrikeOut.Properties.ReadOnly = false;
                if (checkEditDoubleStrikeOut.Checked) checkEditDoubleStrikeOut.Checked = false;
                checkEditDoubleStrikeOut.Properties.ReadOnly = false;
                // Setting the colour box raises colorEditColor_EditValueChanged. With isModify
                // set, its setStyle call returns without writing, but the preview image is still
                // redrawn.
                colorEditColor.Color = CurrentHighlightingStyle.BorderColor;
                // A layer that was a strike-out has no border style yet, so it starts as Solid.
                // Clearing StrikeOutStyle keeps only one kind of line active.
                if (CurrentHighlightingStyle.BorderStyle == HighlightingStyleLineStyle.None)
                    CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.Solid;
                CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.None;
                setStyleOnScreen(CurrentHighlightingStyle.BorderStyle);
                // Passing true for isBorder makes the preview a square outline whatever the
                // weight.
                ChangeStyleImage(currentIndex, colorEditColor.Color, true, checkEditDoubleStrikeOut.Checked);
                isModify = false;
            }
        }

        /// <summary>
        /// Same pattern as the border handler, for a single strike-out line.
        /// </summary>
        private void checkEditStrikeOut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStrikeOut.Checked)
            {
                if (isModify) return;
                isModify = true;
                checkEditStrikeOut.Properties.ReadOnly = true;
                if (checkEditBorder.Checked) checkEditBorder.Checked = false;
                checkEditBorder.Properties.ReadOnly = false;
                if (checkEditDoubleStrikeOut.Checked) checkEditDoubleStrikeOut.Checked = false;
                checkEditDoubleStrikeOut.Properties.ReadOnly = false;
                // A layer that had only a border has no strike-out colour, so the border colour is
                // carried over; for example, a red border becomes a red strike-out.
                if (CurrentHighlightingStyle.StrikeOutColor.IsEmpty)
                {
                    CurrentHighlightingStyle.StrikeOutColor = CurrentHighlightingStyle.BorderColor;
                }
                colorEditColor.Color = CurrentHighlightingStyle.StrikeOutColor;
                if (CurrentHighlightingStyle.StrikeOutStyle == HighlightingStyleLineStyle.None )
                    CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.Solid;
                CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.None;
                // Forcing Single weight is what separates this mode from Double StrikeOut, since
                // both share StrikeOutStyle and StrikeOutColor.
                CurrentHighlightingStyle.StrikeOutWeight = HighlightingStyleLineWeight.Single;
                setStyleOnScreen(CurrentHighlightingStyle.StrikeOutStyle);
                // The Double box was unchecked just above, so the preview is drawn as a single
                // line.
                ChangeStyleImage(currentIndex, colorEditColor.Color, false, checkEditDoubleStrikeOut.Checked);
                isModify = false;
            }
        }

        /// <summary>
        /// Same as the strike-out handler, except that the weight is set to Double and the preview
        /// shows two lines.
        /// </summary>
        private void checkEditDoubleStrikeOut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditDoubleStrikeOut.Checked)
            {
                if (isModify) return;
                isModify = true;
                checkEditDoubleStrikeOut.Properties.ReadOnly = true;
                if (checkEditBorder.Checked) checkEditBorder.Checked = false;
                checkEditBorder.Properties.ReadOnly = false;
                if (checkEditStrikeOut.Checked) checkEditStrikeOut.Checked = false;
                checkEditStrikeOut.Properties.ReadOnly = false;
                if (CurrentHighlightingStyle.StrikeOutColor.IsEmpty)
                {
                    CurrentHighlightingStyle.StrikeOutColor = CurrentHighlightingStyle.BorderColor;
                }
                colorEditColor.Color = CurrentHighlightingStyle.StrikeOutColor;
                if (CurrentHighlightingStyle.StrikeOutStyle == HighlightingStyleLineStyle.None)
                    CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.Solid;
                CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.None;
                CurrentHighlightingStyle.StrikeOutWeight = HighlightingStyleLineWeight.Double;
                setStyleOnScreen(CurrentHighlightingStyle.StrikeOutStyle);
                ChangeStyleImage(currentIndex, colorEditColor.Color, false, checkEditDoubleStrikeOut.Checked);
                isModify = false;
            }
        }

        /// <summary>
        /// Shows one line style as the checked, read-only box among the five and unchecks the rest.
        /// All five are made editable first so the box locked before can be unchecked. A value with
        /// no case here, such as None, leaves every box editable and its check state unchanged.
        /// Checking a box raises its CheckedChanged, which calls this method again with the same
        /// style; that call changes no state and so raises no further event.
        /// </summary>
        private void setStyleOnScreen(HighlightingStyleLineStyle highlightingStyleLineStyle)
        {
            checkEditStyleSolid.Properties.ReadOnly = false;
            checkEditStyleDashDot.Properties.ReadOnly = false;
            checkEditStyleDot.Properties.ReadOnly = false;
            checkEditStyleDash.Properties.ReadOnly = false;
            checkEditStyleWave.Properties.ReadOnly = false;
            switch (highlightingStyleLineStyle)
            {
                case HighlightingStyleLineStyle.Solid:
                    checkEditStyleSolid.Checked = true;
                    checkEditStyleSolid.Properties.ReadOnly = true;
                    checkEditStyleDashDot.Checked = false;
                    checkEditStyleDot.Checked = false;
                    checkEditStyleDash.Checked = false;
                    checkEditStyleWave.Checked = false;
                    break;
                case HighlightingStyleLineStyle.DashDot:
                    checkEditStyleDashDot.Checked = true;
                    checkEditStyleDashDot.Properties.ReadOnly = true;
                    checkEditStyleSolid.Checked = false;
                    checkEditStyleDot.Checked = false;
                    checkEditStyleDash.Checked = false;
                    checkEditStyleWave.Checked = false;
                    break;
                case HighlightingStyleLineStyle.Dot:
                    checkEditStyleDot.Checked = true;
                    checkEditStyleDot.Properties.ReadOnly = true;
                    checkEditStyleSolid.Checked = false;
                    checkEditStyleDashDot.Checked = false;
                    checkEditStyleDash.Checked = false;
                    checkEditStyleWave.Checked = false;
                    break;
                case HighlightingStyleLineStyle.Dash:
                    checkEditStyleDash.Checked = true;
                    checkEditStyleDash.Properties.ReadOnly = true;
                    checkEditStyleSolid.Checked = false;
                    checkEditStyleDashDot.Checked = false;
                    checkEditStyleDot.Checked = false;
                    checkEditStyleWave.Checked = false;
                    break;
                case HighlightingStyleLineStyle.Wave:
                    checkEditStyleWave.Checked = true;
                    checkEditStyleWave.Properties.ReadOnly = true;
                    checkEditStyleSolid.Checked = false;
                    checkEditStyleDashDot.Checked = false;
                    checkEditStyleDot.Checked = false;
                    checkEditStyleDash.Checked = false;
                    break;
            }
        }

        private void colorEditColor_EditValueChanged(object sender, EventArgs e)
        {
            // The boxes are set from the style the layer shows, border or strike-out. setStyle then
            // writes the chosen colour to both the border colour and the strike-out colour.
            setStyleOnScreen(checkEditBorder.Checked ? CurrentHighlightingStyle.BorderStyle : CurrentHighlightingStyle.StrikeOutStyle);
            setStyle();
            // The preview follows the mode boxes: an outline when Border is checked, otherwise one
            // or two lines as the Double box decides.
            ChangeStyleImage(currentIndex, colorEditColor.Color, checkEditBorder.Checked, checkEditDoubleStrikeOut.Checked);
        }

        /// <summary>
        /// Each style-box handler acts only on becoming checked, so the unchecks made by
        /// setStyleOnScreen do nothing here. setStyleOnScreen locks the chosen box, then setStyle
        /// stores it.
        /// </summary>
        private void checkEditStyleSolid_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStyleSolid.Checked)
            {
                setStyleOnScreen(HighlightingStyleLineStyle.Solid);
                setStyle();
            }
        }

        private void checkEditStyleDashDot_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStyleDashDot.Checked)
            {
                setStyleOnScreen(HighlightingStyleLineStyle.DashDot);
                setStyle();
            }
        }

        private void checkEditStyleDot_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStyleDot.Checked)
            {
                setStyleOnScreen(HighlightingStyleLineStyle.Dot);
                setStyle();
            }
        }

        private void checkEditStyleDash_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStyleDash.Checked)
            {
                setStyleOnScreen(HighlightingStyleLineStyle.Dash);
                setStyle();
            }
        }

        private void checkEditStyleWave_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditStyleWave.Checked)
            {
                setStyleOnScreen(HighlightingStyleLineStyle.Wave);
                setStyle();
            }
        }

        /// <summary>
        /// Writes the checked line style to BorderStyle in Border mode and to StrikeOutStyle
        /// otherwise; if no style box is checked, the stored style is left as is. The colour box is
        /// written to both colours in either mode, so switching mode later keeps the same colour.
        /// Returns at once while a mode handler is running.
        /// </summary>
        private void setStyle()
        {
            if (isModify) return;

            isModify = true;
            if (checkEditBorder.Checked)
            {
                if (checkEditStyleSolid.Checked) CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.Solid;
                if (checkEditStyleDashDot.Checked) CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.DashDot;
                if (checkEditStyleDot.Checked) CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.Dot;
                if (checkEditStyleDash.Checked) CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.Dash;
                if (checkEditStyleWave.Checked) CurrentHighlightingStyle.BorderStyle = HighlightingStyleLineStyle.Wave;
                CurrentHighlightingStyle.BorderColor = CurrentHighlightingStyle.StrikeOutColor = colorEditColor.Color;
            }
            else
            {
                if (checkEditStyleSolid.Checked) CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.Solid;
                if (checkEditStyleDashDot.Checked) CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.DashDot;
                if (checkEditStyleDot.Checked) CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.Dot;
                if (checkEditStyleDash.Checked) CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.Dash;
                if (checkEditStyleWave.Checked) CurrentHighlightingStyle.StrikeOutStyle = HighlightingStyleLineStyle.Wave;
                CurrentHighlightingStyle.BorderColor = CurrentHighlightingStyle.StrikeOutColor = colorEditColor.Color;
            }
            isModify = false;
        }

        /// <summary>
        /// Selecting a layer rebuilds the form in a fixed order. MakeStyleCombo finds currentIndex,
        /// setStyleTypeOnScreen then uses it to load the controls, and MakeHighlightingList reads
        /// the layer through SpanIndicatorLayer, which depends on currentIndex.
        /// </summary>
        public int LayerIndex
        {
            set
            {
                layerIndex = value;
                MakeStyleCombo();
                setStyleTypeOnScreen();
                MakeHighlightingList();
            }
            get { return layerIndex; }
        }

        /// <summary>
        /// A layer's style is read from its first indicator only. Returns null when no layer is
        /// selected, the layer is empty, or its first indicator is not a
        /// HighlightingStyleSpanIndicator.
        /// </summary>
        HighlightingStyle CurrentHighlightingStyle
        {
            get
            {
                if (SpanIndicatorLayer.Count <= 0) return null;
                HighlightingStyleSpanIndicator highlightingStyleSpanIndicator = SpanIndicatorLayer[0] as HighlightingStyleSpanIndicator;
                if (highlightingStyleSpanIndicator == null) return null;
                return highlightingStyleSpanIndicator.HighlightingStyle;
            }
        }

        /// <summary>
        /// Null when currentIndex is -1 or no document is set; otherwise the document layer at
        /// LayerIndex.
        /// </summary>
        SpanIndicatorLayer SpanIndicatorLayer
        {
            get
            {
                if (currentIndex < 0 || Document == null || Document.SpanIndicatorLayers == null || Document.SpanIndicatorLayers[LayerIndex] == null) return null;
                return Document.SpanIndicatorLayers[LayerIndex];
            }
        }

        /// <summary>
        /// Rebuilds the combo and its images from every document layer. Layers that are empty, or
        /// whose first indicator is not a HighlightingStyleSpanIndicator, are skipped, so combo
        /// positions can differ from layer indexes; for example, if layer 0 is skipped, layer 1
        /// becomes item 0 with Value 1. Each item's text is the text under the layer's first span.
        /// </summary>
        private void MakeStyleCombo()
        {
            imageCollectionLayers.Clear();
            imageComboBoxEditHighlightText.Properties.Items.Clear();
            // Incremented before use, so the first added item gets image index 0.
            int imageIndex = -1;
            for (int i = 0; i < Document.SpanIndicatorLayers.Count; i++)
            {
                SpanIndicatorLayer spanIndicatorLayer = Document.SpanIndicatorLayers[i];
                if (spanIndicatorLayer.Count <= 0) continue;

                HighlightingStyleSpanIndicator highlightingStyleSpanIndicator = spanIndicatorLayer[0] as HighlightingStyleSpanIndicator;
                if (highlightingStyleSpanIndicator != null)
                {
                    HighlightingStyle highlightingStyle = highlightingStyleSpanIndicator.HighlightingStyle;
                    // A border is preferred for the preview when both a border and a strike-out
                    // style are set.
                    if (highlightingStyle.BorderStyle != HighlightingStyleLineStyle.None)
                    {
                        imageCollectionLayers.AddImage(MakeStyleImage(highlightingStyle.BorderColor, true, highlightingStyle.StrikeOutWeight));
                    }
                    else if (highlightingStyle.StrikeOutStyle != HighlightingStyleLineStyle.None)
                    {
                        imageCollectionLayers.AddImage(MakeStyleImage(highlightingStyle.StrikeOutColor, false, highlightingStyle.StrikeOutWeight));
                    }

                    string description = Document.GetSubstring(spanIndicatorLayer[0].TextRange);
                    DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem()
                    {
                        Description = description,
                        Value = i,
                        ImageIndex = ++imageIndex
                    };
                    imageComboBoxEditHighlightText.Properties.Items.Add(item);

                    // 선정된 Layer를 찾기 위해
                    if (LayerIndex == i) currentIndex = imageIndex;
                }
            }
        }

        /// <summary>
        /// Replaces the preview at a combo position with one drawn for the given colour and mode,
        /// then refreshes the combo so the change shows. index must be a valid image position.
        /// </summary>
        private void ChangeStyleImage(int index, Color color, bool isBorder, bool isDouble)
        {
            imageCollectionLayers.Images.RemoveAt(index);
            imageCollectionLayers.Images.Insert(index, MakeStyleImage(color, isBorder, isDouble ? HighlightingStyleLineWeight.Double : HighlightingStyleLineWeight.Single));
            imageComboBoxEditHighlightText.Refresh();
        }

        /// <summary>
        /// Draws a 16×16 preview. A border is a 2-pixel outline from (1,1), 14×14 in size. A double
        /// strike-out is two 2-pixel lines at y=5 and y=9 (8−3 and 8+1); a single one is a 3-pixel
        /// line at y=7. The weight is ignored for borders, and the caller owns the returned bitmap.
        /// </summary>
        private Image MakeStyleImage(Color color, bool isBorder, HighlightingStyleLineWeight highlightingStyleLineWeight)
        {
            int imageWidth = 16;
            int imageHeight = 16;

            Image img = new Bitmap(imageWidth, imageHeight);
            Graphics drawing = Graphics.FromImage(img);

            if (isBorder)
            {
                Pen pen = new Pen(color, 2f);
                drawing.DrawRectangle(pen, 1, 1, imageWidth - 2, imageHeight - 2);
                pen.Dispose();
            }
            else
            {
                if (highlightingStyleLineWeight == HighlightingStyleLineWeight.Double)
                {
                    Pen pen = new Pen(color, 2f);
                    drawing.DrawLine(pen, 1, imageHeight / 2 - 3, imageWidth - 1, imageHeight / 2 - 3);
                    drawing.DrawLine(pen, 1, imageHeight / 2 + 1, imageWidth - 1, imageHeight / 2 + 1);
                    pen.Dispose();
                }
                else
                {
                    Pen pen = new Pen(color, 3f);
                    drawing.DrawLine(pen, 1, imageHeight / 2 - 1, imageWidth - 1, imageHeight / 2 - 1);
                    pen.Dispose();
                }
            }
            drawing.Dispose();
            return img;
        }

        private void MakeHighlightingList()
        {
            isMoveResult = true;
            imageListBoxControlResult.DataSource = null;
            highlightingResultCollection.Clear();
            if (currentIndex < 0)
            {
                imageListBoxControlResult.Enabled = false;
            }
            else
            {
                imageListBoxControlResult.Enabled = true;
                for (int i = 0; i < SpanIndicatorLayer.Count; i++)
                {
                    DocumentPosition position = Document.OffsetToPosition(SpanIndicatorLayer[i].TextRange.StartOffset);
                    string text = Document.Lines[position.Line].Text;
                    highlightingResultCollection.Add(new HighlightingResult(i, position.Line + 1, text));
                }
            }
            imageListBoxControlResult.DataSource = highlightingResultCollection;
            imageListBoxControlResult.SelectedIndex = 0;
            imageListBoxControlResult.Update();
            isMoveResult = false;
        }

        /// <summary>
        /// Loads the selected layer's mode into the three boxes, and enables or disables every
        /// editing control by whether a layer is selected. A border style wins; otherwise the
        /// strike-out weight picks Single or Double.
        /// </summary>
        private void setStyleTypeOnScreen()
        {
            // The three boxes are cleared first. The re-check below then raises CheckedChanged,
            // which copies the stored colour and line style onto the controls.
            imageComboBoxEditHighlightText.SelectedIndex = currentIndex;
            checkEditBorder.Checked = false;
            checkEditStrikeOut.Checked = false;
            checkEditDoubleStrikeOut.Checked = false;
            if (currentIndex < 0)
            {
                checkEditBorder.Enabled = false;
                checkEditStrikeOut.Enabled = false;
                checkEditDoubleStrikeOut.Enabled = false;
                colorEditColor.Enabled = false;
                checkEditStyleSolid.Enabled = false;
                checkEditStyleDashDot.Enabled = false;
                checkEditStyleDot.Enabled = false;
                checkEditStyleDash.Enabled = false;
                checkEditStyleWave.Enabled = false;
            }
            else
            {
                checkEditBorder.Enabled = true;
                checkEditStrikeOut.Enabled = true;
                checkEditDoubleStrikeOut.Enabled = true;
                colorEditColor.Enabled = true;
                checkEditStyleSolid.Enabled = true;
                checkEditStyleDashDot.Enabled = true;
                checkEditStyleDot.Enabled = true;
                checkEditStyleDash.Enabled = true;
                checkEditStyleWave.Enabled = true;

                if (CurrentHighlightingStyle.BorderStyle != HighlightingStyleLineStyle.None)
                {
                    checkEditBorder.Checked = true;
                    checkEditStrikeOut.Checked = false;
                    checkEditDoubleStrikeOut.Checked = false;
                }
                else
                {
                    if (CurrentHighlightingStyle.StrikeOutWeight == HighlightingStyleLineWeight.Single)
                    {
                        checkEditStrikeOut.Checked = true;
                        checkEditBorder.Checked = false;
                        checkEditDoubleStrikeOut.Checked = false;
                    }
                    else
                    {
                        checkEditStrikeOut.Checked = false;
                        checkEditBorder.Checked = false;
                        checkEditDoubleStrikeOut.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape hides the form from any control.
        /// </summary>
        private void FormHighlightingStyleSetup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// Both selecting and clicking a row move the editor, so clicking the row that is already
        /// selected moves there again.
        /// </summary>
        private void imageListBoxControlResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            moveToResult();
        }

        private void imageListBoxControlResult_Click(object sender, EventArgs e)
        {
            moveToResult();
        }

        /// <summary>
        /// Selects, in the editor view, the span of the chosen row, looked up by the row's key in
        /// the current layer. Any exception, such as when no view is set, is discarded and the
        /// selection stays as it was.
        /// </summary>
        private void moveToResult()
        {
            if (isMoveResult) return;
            isMoveResult = true;
            HighlightingResult result = imageListBoxControlResult.SelectedItem as HighlightingResult;
            if (result != null)
            {
                try
                {
                    SelectedView.Selection.TextRange = SpanIndicatorLayer[result.Key].TextRange;
                }
                catch (Exception)
                {
                }
            }
            isMoveResult = false;
        }

        private void checkEditHold_CheckedChanged(object sender, EventArgs e)
        {
            // Writing through Hold sets the same box to the value it already has, so nothing else
            // changes.
            Hold = checkEditHold.Checked;
        }

        private void FormHighlightingStyleSetup_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding the form, whether by Escape, a close or the delete path, clears Hold.
            if (!Visible)
            {
                checkEditHold.Checked = false;
            }
        }

        /// <summary>
        /// Button 1 is the Delete button, added after the drop-down button in the designer. It
        /// removes the selected layer from the document along with its combo item and preview, then
        /// renumbers each remaining item's image index to its new position.
        /// </summary>
        private void imageComboBoxEditHighlightText_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Delete highlight
            if (e.Button.Index == 1)
            {
                Document.SpanIndicatorLayers.Remove(SpanIndicatorLayer);
                imageComboBoxEditHighlightText.Properties.Items.RemoveAt(currentIndex);
                imageCollectionLayers.Images.RemoveAt(currentIndex);
                for (int i = 0; i < imageComboBoxEditHighlightText.Properties.Items.Count; i++)
                {
                    imageComboBoxEditHighlightText.Properties.Items[i].ImageIndex = i;
                    // The layers after the deleted one have moved down by one.
                    if ((int)imageComboBoxEditHighlightText.Properties.Items[i].Value > LayerIndex)
                        imageComboBoxEditHighlightText.Properties.Items[i].Value = (int)imageComboBoxEditHighlightText.Properties.Items[i].Value - 1;
                }

                // After a delete, the item now at the same position is selected, or the previous
                // one if the last item was removed. For example, with 3 items and index 2 deleted,
                // the count becomes 2, which equals currentIndex, so index 1 is selected. Changing
                // SelectedIndex raises SelectedIndexChanged, which resets LayerIndex and rebuilds
                // the form. The value is cleared first, because the item now at the same position
                // may hold the deleted layer's index, and selecting it would then change nothing.
                imageComboBoxEditHighlightText.EditValue = null;
                if (imageComboBoxEditHighlightText.Properties.Items.Count == 0)
                    imageComboBoxEditHighlightText.SelectedIndex = currentIndex = -1;
                else if (imageComboBoxEditHighlightText.Properties.Items.Count == currentIndex)
                    imageComboBoxEditHighlightText.SelectedIndex = currentIndex - 1;
                else if (imageComboBoxEditHighlightText.Properties.Items.Count > currentIndex)
                    imageComboBoxEditHighlightText.SelectedIndex = currentIndex;
                else
                    imageComboBoxEditHighlightText.SelectedIndex = imageComboBoxEditHighlightText.Properties.Items.Count - 1;

                // An empty combo leaves nothing to edit, so the form hides.
                if (imageComboBoxEditHighlightText.SelectedIndex == -1)
                    this.Hide();
            }
        }

        /// <summary>
        /// Sets LayerIndex from the selected item's Value, which rebuilds the form for that layer.
        /// With no item selected, reading Value throws and the catch leaves LayerIndex unchanged.
        /// </summary>
        private void imageComboBoxEditHighlightText_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem imageComboBoxItem = imageComboBoxEditHighlightText.SelectedItem as DevExpress.XtraEditors.Controls.ImageComboBoxItem;
                LayerIndex = (int)imageComboBoxItem.Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The form is hidden in every case. A user close is cancelled unless isRealClose is set,
        /// so the form and its state remain for the next showing; any other close releases the
        /// document and view.
        /// </summary>
        private void FormHighlightingStyleSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            if (e.CloseReason == CloseReason.UserClosing && !isRealClose)
            {
                e.Cancel = true;
            }
            else
            {
                Document = null;
                SelectedView = null;
            }
        }
    }
}
