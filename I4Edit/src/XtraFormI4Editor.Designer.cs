namespace I4Edit {
    partial class XtraFormI4Editor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormI4Editor));
            this.i4Edit = new SyneTro.I4EditComponent(this.components);
            this.SuspendLayout();
            // 
            // i4Edit
            // 
            this.i4Edit.AllowDrop = true;
            this.i4Edit.BracketHighlightingInclusive = true;
            this.i4Edit.BracketHighlightingVisible = true;
            this.i4Edit.ColumnMode = false;
            this.i4Edit.ColumnModeFont = null;
            this.i4Edit.CurrentLineHighlightingVisible = true;
            this.i4Edit.DefaultContextMenuEnabled = false;
            this.i4Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.i4Edit.Document = document1;
            this.i4Edit.FileName = null;
            this.i4Edit.Font = new System.Drawing.Font("Tahoma", 9F);
            this.i4Edit.LineNumberMarginVisible = true;
            this.i4Edit.LineTerminator = ActiproSoftware.SyntaxEditor.LineTerminator.CarriageReturnNewline;
            this.i4Edit.Location = new System.Drawing.Point(0, 0);
            this.i4Edit.Margin = new System.Windows.Forms.Padding(0);
            this.i4Edit.Modified = false;
            this.i4Edit.Name = "i4Edit";
            this.i4Edit.NormalModeFont = null;
            this.i4Edit.ReadOnly = false;
            this.i4Edit.SelectionModesEnabled = ActiproSoftware.SyntaxEditor.SelectionModes.ContinuousStream;
            this.i4Edit.Size = new System.Drawing.Size(708, 445);
            this.i4Edit.TabIndex = 0;
            this.i4Edit.WhitespaceLineEndsVisible = true;
            this.i4Edit.WhitespaceSpacesVisible = true;
            this.i4Edit.WhitespaceTabsVisible = true;
            this.i4Edit.I4EditShowPopupMenu += new System.EventHandler(this.i4Edit_Editor_ShowPopupMenu);
            this.i4Edit.I4EditSaved += new SyneTro.I4EditComponent.EditorSavedHandler(this.i4Edit_Saved);
            this.i4Edit.I4EditOpened += new SyneTro.I4EditComponent.EditorOpenedHandler(this.i4Edit_Editor_Opened);
            this.i4Edit.I4EditMessage += new SyneTro.I4EditComponent.EditorMessageHandler(this.i4Edit_Editor_Message);
            this.i4Edit.I4EditApplyFindOptionAllFiles += new SyneTro.I4EditComponent.EditorApplyFindOptionAllFilesHandler(this.i4Edit_Editor_ApplyFindOptionAllFiles);
            this.i4Edit.I4EditEditorChangedFontSize += new SyneTro.I4EditComponent.EditorChangedFontSizeHandler(this.i4Edit_Editor_EditorChangedFontSize);
            this.i4Edit.I4EditFileDrop += new SyneTro.I4EditComponent.EditorFileDropHandler(this.i4Edit_Editor_FileDrop);
            this.i4Edit.DocumentModifiedChanged += new System.EventHandler(this.i4Edit_Editor_DocumentModifiedChanged);
            this.i4Edit.DocumentUndoRedoStateChanged += new ActiproSoftware.SyntaxEditor.UndoRedoStateChangedEventHandler(this.i4Edit_Editor_DocumentUndoRedoStateChanged);
            this.i4Edit.MacroRecordingStateChanged += new System.EventHandler(this.i4Edit_Editor_MacroRecordingStateChanged);
            this.i4Edit.OverwriteModeChanged += new System.EventHandler(this.i4Edit_Editor_OverwriteModeChanged);
            this.i4Edit.SelectionChanged += new ActiproSoftware.SyntaxEditor.SelectionEventHandler(this.i4Edit_Editor_SelectionChanged);
            this.i4Edit.Enter += new System.EventHandler(this.i4Edit_Editor_Enter);
            this.i4Edit.Leave += new System.EventHandler(this.i4Edit_Editor_Leave);
            // 
            // XtraFormI4Editor
            // 
            this.AccessibleName = "I4Editor";
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 445);
            this.Controls.Add(this.i4Edit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XtraFormI4Editor";
            this.Text = "I4Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFormI4Editor_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFormI4Editor_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private SyneTro.I4EditComponent i4Edit;
    }
}
