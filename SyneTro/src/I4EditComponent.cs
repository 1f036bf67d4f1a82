/*
 * Wraps one SyntaxEditor document as an editor that opens and saves local files or FTP copies,
 * watches the saved file on disk, zooms with Ctrl+wheel, edits box (column) selections, colours
 * every match of a held selection, and drives find/replace popups, bookmarks, printing and line
 * sorting. Open detects the encoding, loads the text, picks a language from the extension and
 * starts the FileSystemWatcher. The watcher callback only sets flags, and nothing reacts until the
 * host calls CheckModifedFromWatcher. Three timers debounce the UI: a held selection makes
 * autoSelectTimer add a new coloured span indicator layer, hovering such a layer makes
 * highlightingStyleTimer show the setup form, and wheel steps make mouseWheelTimer apply the font.
 * Saves, opens, messages, drops and font changes reach the host only through the I4Edit events.
 */
using ActiproSoftware.SyntaxEditor;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using SyneTro.Highlighting;
using SyneTro.Properties;
using SyneTro.Sort;
using GarneZo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace SyneTro
{
    public partial class I4EditComponent : SyntaxEditor
    {
        /// <summary>
        /// Static, so the counter is shared by every editor in the process; New pre-increments it,
        /// so the first new document is numbered 1, the next 2, and so on.
        /// </summary>
        public static int NewFileSequence = 0;
        /// <summary>
        /// True from construction, after OpenWithText, and after a delete or rename reported by the
        /// watcher; while true, Save always shows the file dialog and the finally blocks of the
        /// save methods do not restart the watcher. A successful Open or Save sets it to false.
        /// </summary>
        public bool NewFile { get; private set; }
        /// <summary>
        /// Handed to the highlighting setup form by CloseHighlightingStyleSetup just before that
        /// form is closed.
        /// </summary>
        public bool isRealClose { get; set; } = false;
        /// <summary>
        /// Set by FileOnChanged on the watcher's thread and cleared only by
        /// CheckModifedFromWatcher, which reads it on the UI thread.
        /// </summary>
        public bool IsModifedFromWatcher { get; private set; }
        /// <summary>
        /// Reading Document can throw while the control is being torn down; the getter then returns
        /// a fixed message instead of a path, and the setter drops the failure.
        /// </summary>
        public string FileName
        {
            get
            {
                try { return this.Document.Filename; }
                catch { return "Closing document."; }
            }
            set { try { this.Document.Filename = value; } catch { } }
        }
        /// <summary>
        /// The getter falls back to false when the document cannot be read, but the setter writes
        /// straight through and can throw.
        /// </summary>
        public bool AutoConvertTabsToSpaces
        {
            get
            {
                try { return this.Document.AutoConvertTabsToSpaces; }
                catch { return false; }
            }
            set { this.Document.AutoConvertTabsToSpaces = value; }
        }
        /// <summary>
        /// Reports 0 instead of throwing when the document or its undo stack cannot be reached;
        /// RedoStackCount below follows the same rule.
        /// </summary>
        public int UndoStackCount
        {
            get
            {
                try { return this.Document.UndoRedo.UndoStack.Count; }
                catch { return 0; }
            }
        }
        public int RedoStackCount
        {
            get
            {
                try { return this.Document.UndoRedo.RedoStack.Count; }
                catch { return 0; }
            }
        }
        /// <summary>
        /// Both constructors run InitializeComponent before FirstInit, so the designer components
        /// exist before the timers and event handlers are wired up.
        /// </summary>
        public I4EditComponent()
        {
            this.InitializeComponent();
            this.FirstInit();
        }
        public I4EditComponent(IContainer container)
        {
            // Registering with the container lets the container dispose this control along with
            // its other components.
            container.Add(this);
            this.InitializeComponent();
            this.FirstInit();
        }
        /// <summary>
        /// Puts the view into its normal, non-column state and wires the timers and editor events.
        /// It must run once per instance, because each call adds another subscription to every
        /// handler.
        /// </summary>
        void FirstInit()
        {
            this.AllowDrag = true;
            this.AllowDrop = true;
            this.BracketHighlightingInclusive = true;
            this.BracketHighlightingVisible = true;
            this.CurrentLineHighlightingVisible = true;
            this.DefaultContextMenuEnabled = false;
            this.LineNumberMarginVisible = true;
            this.Location = new Point(0, 0);
            this.Margin = new Padding(0);
            this.Name = "SynEditor";
            this.SelectionModesEnabled = SelectionModes.Normal;
            this.WhitespaceLineEndsVisible = true;
            this.WhitespaceSpacesVisible = true;
            this.WhitespaceTabsVisible = true;
            // These two characters are drawn as the hard and soft line-end marks while
            // WhitespaceLineEndsVisible is on.
            this.WhitespaceHardLineEndCharacter = '\u0011';
            this.WhitespaceSoftLineEndCharacter = '\u0014';

            IsModifedFromWatcher = false;
            NewFile = true;

            // With SynchronizingObject set to this control, Elapsed for the 1.5 s auto-select
            // timer is raised on the UI thread.
            autoSelectTimer.Interval = 1500.0;
            autoSelectTimer.Elapsed += new ElapsedEventHandler(this.autoSelectTimer_Elapsed);
            autoSelectTimer.SynchronizingObject = this;

            // This timer and highlightingStyleTimer have no synchronizing object, so their Elapsed
            // handlers run on a thread-pool thread; that is why FontResize and
            // HighlightingStyleSetup marshal themselves back with Invoke.
            mouseWheelTimer.Interval = 250.0;
            mouseWheelTimer.Elapsed += new ElapsedEventHandler(this.mouseWheelTimer_Elapsed);

            // A 2 s hover over a coloured span must pass before the setup form appears.
            highlightingStyleTimer.Interval = 2000.0;
            highlightingStyleTimer.Elapsed += new ElapsedEventHandler(this.highlightingStyleTimer_Elapsed);
            // The fonts are still null here unless something assigned them earlier, in which case
            // the 10-point defaults of the size fields stay in place.
            if (normalModeFont != null) Normal_Font_Size = normalModeFont.Size;
            if (columnModeFont != null) Column_Font_Size = columnModeFont.Size;

            this.MouseUp += new System.Windows.Forms.MouseEventHandler(SynEditor_MouseUp);
            this.ViewMouseDown += new EditorViewMouseEventHandler(SynEditor_ViewMouseDown);
            this.MouseWheel += new MouseEventHandler(this.SynEditor_MouseWheel);
            this.MouseMove += new MouseEventHandler(this.SynEditor_MouseMove);
            this.DocumentPreTextChanging += new ActiproSoftware.SyntaxEditor.DocumentModificationEventHandler(SynEditor_DocumentPreTextChanging);
            this.SelectionChanged += new ActiproSoftware.SyntaxEditor.SelectionEventHandler(SynEditor_SelectionChanged);
            this.KeyDown += new KeyEventHandler(SynEditor_KeyDown);
            this.PasteDragDrop += new PasteDragDropEventHandler(SynEditor_PasteDragDrop);
        }

        /// <summary>
        /// The host subscribes to these to learn about saves, opens, status text, find options to
        /// apply to all files, zoom changes and dropped files; none is required, and each is raised
        /// only when it has a subscriber.
        /// </summary>
        public event EventHandler I4EditShowPopupMenu;
        public event EditorSavedHandler I4EditSaved;
        public event EditorOpenedHandler I4EditOpened;
        public event EditorMessageHandler I4EditMessage;
        public event EditorApplyFindOptionAllFilesHandler I4EditApplyFindOptionAllFiles;
        public event EditorChangedFontSizeHandler I4EditEditorChangedFontSize;
        public event EditorFileDropHandler I4EditFileDrop;

        public delegate void EditorSavedHandler(bool saveAs, string fileName, string remoteFileName);
        public delegate void EditorMessageHandler(string text);
        public delegate void EditorOpenedHandler(string fileName, string remoteFileName);
        public delegate void EditorApplyFindOptionAllFilesHandler(I4EditFindReplaceOptions FindOption);
        public delegate void EditorChangedFontSizeHandler(float size);
        public delegate void EditorFileDropHandler(string fileName);

        /// <summary>
        /// When false, both SetLanguageFromFileExtension and LoadLanguageDefinition return at once,
        /// leaving the current language untouched.
        /// </summary>
        public bool IsCanLoadLanguage { get; set; } = true;
        /// <summary>
        /// True while Open, OpenWithText or SetText replace the whole text, so other code can tell
        /// a load from a user edit. Open sets it back to false only on success.
        /// </summary>
        public bool DocumentLoading = false;
        /// <summary>
        /// Serves as the fallback for encoding detection on first open, is then replaced by the
        /// detected encoding, and is used for every later save.
        /// </summary>
        public System.Text.Encoding CurrentEncoding = System.Text.Encoding.Default;
        /// <summary>
        /// Holds the terminator reported by Document.LoadFile; saves write it back, and Sort joins
        /// lines with it.
        /// </summary>
        private ActiproSoftware.SyntaxEditor.LineTerminator lineTerminator = ActiproSoftware.SyntaxEditor.LineTerminator.CrLf;
        public ActiproSoftware.SyntaxEditor.LineTerminator LineTerminator
        {
            get { return lineTerminator; }
            set { lineTerminator = value; }
        }
        /// <summary>
        /// Any terminator other than CrLf and Lf is reported as MAC.
        /// </summary>
        public string FileType
        {
            get
            {
                if (this.LineTerminator == ActiproSoftware.SyntaxEditor.LineTerminator.CrLf) return "DOS";
                else if (this.LineTerminator == ActiproSoftware.SyntaxEditor.LineTerminator.Lf) return "UNIX";
                else return "MAC";
            }
        }

        public System.IO.WatcherChangeTypes ChangeTypesFromWatcher { get; private set; }
        /// <summary>
        /// One watcher per editor, retargeted by SetFileWatcher each time a file is opened or
        /// saved.
        /// </summary>
        private FileSystemWatcher FileWatcher = new FileSystemWatcher();
        private Font columnModeFont, normalModeFont;
        /// <summary>
        /// Zoom changes only these stored sizes; FontResize later builds a new font from the mode's
        /// family at the stored size.
        /// </summary>
        private float Normal_Font_Size = 10f, Column_Font_Size = 10f;
        /// <summary>
        /// The fixed corner of a box selection. It is set by a left mouse-down in column mode, or
        /// by any selection change made without Shift and without the left button held, and is used
        /// by Shift+click and left-drag in column mode.
        /// </summary>
        private EditPosition StartEditPosition;
        private bool IsMouseLeftButtonDown = false;
        /// <summary>
        /// One options object shared with the find and replace popups and passed to them by
        /// reference; FindText and ReplaceText rewrite its FindText and ReplaceText in place.
        /// </summary>
        public I4EditFindReplaceOptions FindOptions = new I4EditFindReplaceOptions();
        /// <summary>
        /// Prefix of every auto-highlight layer key. The layers are recognised by StartsWith in the
        /// selection, Escape and mouse-move handlers, so other layers keyed with a different prefix
        /// are left alone.
        /// </summary>
        private readonly string highlightingName = "CustomHighLighting";
        /// <summary>
        /// Cycled by layer count: the first auto-highlight layer uses index 0 (Orange), the eighth
        /// index 7, and the ninth wraps back to Orange.
        /// </summary>
        private Color[] highlightingColors = {
            Color.Orange,
            Color.Green,
            Color.Red,
            Color.DarkGoldenrod,
            Color.Blue,
            Color.Navy,
            Color.Purple,
            Color.DarkKhaki,
        };
        /// <summary>
        /// layerCount only ever grows and also sets layer priority. The two OnMouse indexes are -1
        /// when the pointer is over no coloured span, otherwise the layer and span under it as
        /// found by SynEditor_MouseMove.
        /// </summary>
        private int layerCount = 0, spanIndicatorLayerIndexOnMouse = -1, highlightingStyleIndexOnMouse = -1;
        private Timer autoSelectTimer = new Timer(), mouseWheelTimer = new Timer(), highlightingStyleTimer = new Timer();
        /// <summary>
        /// A single setup form per editor, shown and hidden rather than recreated for each layer.
        /// </summary>
        private FormHighlightingStyleSetup formHighlightingStyleSetup = new FormHighlightingStyleSetup();
        /// <summary>
        /// With no document, reads as unmodified and ignores writes.
        /// </summary>
        public bool Modified
        {
            get
            {
                if (this.Document == null) return false;
                return this.Document.Modified;
            }
            set
            {
                if (this.Document != null)
                    this.Document.Modified = value;
            }
        }
        /// <summary>
        /// Set by Open and FtpDirectSave and cleared by Save As. While RemoteFileName is non-empty,
        /// Save uploads the local file to Server after writing it.
        /// </summary>
        public string RemoteFileName { get; private set; }
        public FtpServer Server { get; private set; }
        /// <summary>
        /// Combines the encoding's display name and body name, e.g. UTF-8 gives "Unicode
        /// (UTF-8)[utf-8]".
        /// </summary>
        public string CurrentEncodingDisplayName { get { return string.Format("{0}[{1}]", CurrentEncoding.EncodingName, CurrentEncoding.BodyName); } }

        #region Font
        /// <summary>
        /// Storing a new font also resets the zoom size to that font's size, but the visible font
        /// changes only while the editor is in normal mode; ColumnModeFont mirrors this for column
        /// mode.
        /// </summary>
        public Font NormalModeFont
        {
            get { return normalModeFont; }
            set
            {
                normalModeFont = value;
                if (value != null) Normal_Font_Size = value.Size;
                if (!column_mode) this.Font = value;
            }
        }
        public Font ColumnModeFont
        {
            get { return columnModeFont; }
            set
            {
                columnModeFont = value;
                if (value != null) Column_Font_Size = value.Size;
                if (column_mode) this.Font = value;
            }
        }
        /// <summary>
        /// Stopped first so each burst of wheel steps applies the font exactly once.
        /// </summary>
        private void mouseWheelTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            mouseWheelTimer.Stop();
            FontResize();
        }
        private delegate void FontResizeCallback();
        /// <summary>
        /// Runs from the timer's thread-pool thread and re-enters itself through Invoke, so the
        /// Font is set only on the UI thread; then it reports the applied size to the host.
        /// </summary>
        private void FontResize()
        {
            if (this.InvokeRequired)
            {
                FontResizeCallback d = new FontResizeCallback(FontResize);
                this.Invoke(d);
            }
            else
            {
                if (ColumnMode) this.Font = new Font(columnModeFont.FontFamily, Column_Font_Size);
                else this.Font = new Font(normalModeFont.FontFamily, Normal_Font_Size);
                this.I4EditEditorChangedFontSize?.Invoke(this.Font.Size);
            }
        }
        private void SynEditor_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only Ctrl+wheel zooms; a plain wheel scroll is left to the editor.
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control) return;
            mouseWheelTimer.Stop();
            // Each step changes the stored size by 1 point up to 20 and by 2 above it, clamped to
            // 5..100; e.g. 20 becomes 21 and 21 becomes 23. The guard reads the applied font, so
            // several steps can pile up before the timer applies them.
            if (e.Delta > 0)
            {
                if (this.Font.Size < 100f)
                {
                    if (ColumnMode) Column_Font_Size = Math.Min(100f, Column_Font_Size + (Column_Font_Size > 20f ? 2f : 1f));
                    else Normal_Font_Size = Math.Min(100f, Normal_Font_Size + (Normal_Font_Size > 20f ? 2f : 1f));
                }
            }
            else
            {
                if (this.Font.Size > 5f)
                {
                    if (ColumnMode) Column_Font_Size = Math.Max(5f, Column_Font_Size - (Column_Font_Size > 20f ? 2f : 1f));
                    else Normal_Font_Size = Math.Max(5f, Normal_Font_Size - (Normal_Font_Size > 20f ? 2f : 1f));
                }
            }
            // Restarting the timer on every step delays the font change until 250 ms after the
            // last step.
            mouseWheelTimer.Start();
        }
        #endregion

        /// <summary>
        /// Walks up the Parent chain to the first Form; a control with no Form above it falls back
        /// to the first open form of the application.
        /// </summary>
        private Form ParentForm
        {
            get
            {
                Control control = this;
                do
                {
                    control = control.Parent;
                } while (control != null && !(control is Form));
                if (control == null) return Application.OpenForms[0];
                return control as Form;
            }
        }

        #region Options
        /// <summary>
        /// Copies editor options onto the view. A font is replaced only when the options supply
        /// one, and both sizes are then reset from the fonts, discarding any zoom. Both fonts must
        /// be non-null after the merge, because their sizes are read.
        /// </summary>
        public void EditorInit(EditOptions options)
        {
            if (options.NormalModeFont != null) normalModeFont = options.NormalModeFont;
            if (options.ColumnModeFont != null) columnModeFont = options.ColumnModeFont;
            this.Font = column_mode ? columnModeFont : normalModeFont;
            Normal_Font_Size = normalModeFont.Size;
            Column_Font_Size = columnModeFont.Size;
            this.Document.LineModificationMarkingEnabled = options.LineModificationMarkingEnabled;
            this.RendererResolved.LineModificationMarkingUnsavedColor = options.LineModificationMarkingUnsavedColor;
            this.RendererResolved.LineModificationMarkingSavedColor = options.LineModificationMarkingSavedColor;
            this.VirtualSpaceAtDocumentEndEnabled = options.VirtualSpaceAtDocumentEndEnabled;
            this.VirtualSpaceAtLineEndEnabled = options.VirtualSpaceAtLineEndEnabled;
            this.CurrentLineHighlightingVisible = options.CurrentLineHighlightingVisible;
            this.RendererResolved.CurrentLineHighlightBackColor = options.CurrentLineHighlightBackColor;
            this.RendererResolved.CurrentLineHighlightBorderColor = options.CurrentLineHighlightBorderColor;
            this.RendererResolved.CurrentLineHighlightExtendsToMargins = options.CurrentLineHighlightExtendsToMargins;
            this.CutCopyBlankLineWhenNoSelection = options.CutCopyBlankLineWhenNoSelection;
            this.WordWrap = options.WordWrap;
            // A tab size of 0 or less falls back to 4.
            this.Document.TabSize = options.TabSize > 0 ? options.TabSize : 4;
            ShowColumnGuides(options);
            this.BracketHighlightingVisible = options.BracketHighlightingVisible;
            this.ScrollBarType = options.ScrollBarType;
            this.VerticalScrollBarHintEnabled = options.VerticalScrollBarHintEnabled;
            this.LineNumberMarginVisible = options.LineNumberMarginVisible;
            this.LineNumberMarginWidth = options.LineNumberMarginWidth;
            this.SelectionMarginWidth = options.SelectionMarginWidth;
            this.IndicatorMarginWidth = options.IndicatorMarginWidth;
            this.IndentationGuidesVisible = options.IndentationGuidesVisible;
            this.IndentType = options.IndentType;
            this.RendererResolved.IndentationGuideColor = options.IndentationGuideColor;
            this.Document.AutoConvertTabsToSpaces = options.AutoConvertTabsToSpaces;
            this.WhitespaceTabsVisible = options.WhitespaceTabsVisible;
            this.WhitespaceSpacesVisible = options.WhitespaceSpacesVisible;
            this.WhitespaceLineEndsVisible = options.WhitespaceLineEndsVisible;
        }
        /// <summary>
        /// Clears first so repeated calls never accumulate guides; with the option off, the editor
        /// is left with no guides.
        /// </summary>
        public void ShowColumnGuides(EditOptions options)
        {
            this.ColumnGuides.Clear();
            if (!options.ShowColumnGuide) return;
            foreach (ColumnGuide guide in options.ColumnGuides)
            {
                this.ColumnGuides.Add(new ActiproSoftware.SyntaxEditor.ColumnGuide(guide.ValueType, guide.Value, guide.Color, guide.DashStyle));
            }
        }
        public bool ReadOnly
        {
            get { return this.Document.ReadOnly; }
            set { this.Document.ReadOnly = value; }
        }
        #endregion

        #region Column Mode
        /// <summary>
        /// Adds up the numbers in a box selection; any other selection mode, or an empty box,
        /// yields 0. Commas and line feeds are dropped and tabs and carriage returns become spaces
        /// before splitting, so the box "1,200\r\n3.5" becomes "1200 3.5" and sums to 1203.5.
        /// Tokens that Convert.ToDecimal rejects under the current culture are skipped.
        /// </summary>
        public decimal SumColumns()
        {
            decimal value;

            value = 0;
            if (this.SelectionModesEnabled == SelectionModes.Box)
            {
                int i;
                if (this.SelectedView.Selection.Length == 0) return value;

                var builder = new System.Text.StringBuilder(this.SelectedView.SelectedText);
                for (i = builder.Length - 1; i >= 0; i--)
                {
                    if (builder[i] == ',' || builder[i] == '\n') builder.Remove(i, 1);
                    else if (builder[i] == '\t' || builder[i] == '\r') builder[i] = ' ';
                }

                char[] separators = { ' ' };
                string[] numbers = builder.ToString().Split(separators, StringSplitOptions.RemoveEmptyEntries);

                for (i = 0; i < numbers.Length; i++)
                {
                    try
                    {
                        value += Convert.ToDecimal(numbers[i]);
                    }
                    catch { }
                }
            }
            return value;
        }
        public void InsertDateTime()
        {
            // DateTime.Now is formatted with the current culture's default date and time pattern.
            this.SelectedView.ReplaceSelectedText(DocumentModificationType.Remove, string.Format("{0}", DateTime.Now));
        }
        public void InsertText(string text)
        {
            this.SelectedView.ReplaceSelectedText(DocumentModificationType.Remove, text);
        }
        /// <summary>
        /// Returns the absolute distance in character columns between the two positions, whichever
        /// of them comes first.
        /// </summary>
        private int SelectedCharacterColumnLength(EditPosition StartEditPosition, EditPosition EndEditPosition)
        {
            int BoxSelectionStartLine = StartEditPosition.Line < EndEditPosition.Line ? StartEditPosition.Line : EndEditPosition.Line, BoxSelectionEndLine = StartEditPosition.Line > EndEditPosition.Line ? StartEditPosition.Line : EndEditPosition.Line;
            int firstCharacterColumn = this.SelectedView.GetCharacterColumn(StartEditPosition);
            int lastCharacterColumn = this.SelectedView.GetCharacterColumn(EndEditPosition);
            int BoxSelectionStartCharacterColumn = firstCharacterColumn < lastCharacterColumn ? firstCharacterColumn : lastCharacterColumn, BoxSelectionEndCharacterColumn = firstCharacterColumn > lastCharacterColumn ? firstCharacterColumn : lastCharacterColumn;
            int BoxSelectionCharacterCount = BoxSelectionEndCharacterColumn - BoxSelectionStartCharacterColumn;

            return BoxSelectionCharacterCount;
        }
        /// <summary>
        /// Fills each line of the box with FirstNumber + Increment*i. The width comes from the
        /// value one step past the last line; e.g. 3 lines from 8 by 1 use 11, so width 2:
        /// "08,09,10" with leading zeros, or " 8"," 9","10" right-aligned without. In hex, 2 lines
        /// from 250 by 3 use 256 = "100", giving "0FA","0FD". Values pass through Convert.ToInt64,
        /// so fractions are rounded.
        /// </summary>
        public void InsertNumber(decimal FirstNumber, decimal Increment, bool LeandingZeros, bool IsHex)
        {
            EditPosition StartEditPosition = this.SelectedView.Selection.StartEditPosition, EndEditPosition = this.SelectedView.Selection.EndEditPosition;
            int BoxSelectionStartLine = StartEditPosition.Line < EndEditPosition.Line ? StartEditPosition.Line : EndEditPosition.Line, BoxSelectionEndLine = StartEditPosition.Line > EndEditPosition.Line ? StartEditPosition.Line : EndEditPosition.Line;
            int BoxSelectionCharacterCount = SelectedCharacterColumnLength(StartEditPosition, EndEditPosition);

            StringBuilder builder = new StringBuilder();
            int numberLineCount = BoxSelectionEndLine - BoxSelectionStartLine + 1;
            string format = string.Empty;
            int maxWidth = 0;
            if (!IsHex)
            {
                string s = string.Format("{0}", (FirstNumber + Increment * numberLineCount));
                maxWidth = s.Length;
                if (LeandingZeros)
                {
                    for (int i = 0; i < s.Length; i++)
                        format += "0";
                    format = "{0:" + format + "}";
                }
                else
                {
                    format = "{0," + s.Length + "}";
                }
            }
            else
            {
                string s = string.Format("{0:X}", Convert.ToInt64(FirstNumber + Increment * numberLineCount));
                maxWidth = s.Length;
                if (LeandingZeros)
                {
                    format = "{0:X" + s.Length + "}";
                }
                else
                {
                    format = "{0," + s.Length + ":X}";
                }
            }

            for (int i = 0; i < numberLineCount; i++)
            {
                decimal number = FirstNumber + Increment * i;
                if (i != 0)
                    builder.AppendLine();

                builder.AppendFormat(format, Convert.ToInt64(number));
            }
            // TrimToBoxSelection puts each generated line into its own row of the box; the
            // original box is then selected again.
            this.SelectedView.ReplaceSelectedText(DocumentModificationType.Replace, builder.ToString(), DocumentModificationOptions.TrimToBoxSelection);
            this.SelectedView.Selection.SelectRange(StartEditPosition, EndEditPosition, SelectionModes.Box);
        }
        /// <summary>
        /// A box spanning several lines is recased as one string and written back trimmed to the
        /// box, then reselected. Title case lowercases first, because TextInfo.ToTitleCase leaves
        /// all-uppercase words as they are. A single-line or normal selection uses the view's own
        /// casing command.
        /// </summary>
        public void ChangeCharacterCasing(CharacterCasing casing)
        {
            EditPosition StartEditPosition = this.SelectedView.Selection.StartEditPosition, EndEditPosition = this.SelectedView.Selection.EndEditPosition;
            if (ColumnMode && StartEditPosition.Line != EndEditPosition.Line)
            {
                int BoxSelectionCharacterCount = SelectedCharacterColumnLength(StartEditPosition, EndEditPosition);

                string result = string.Empty;
                if (casing == CharacterCasing.Lower) result = this.SelectedView.SelectedText.ToLower();
                else if (casing == CharacterCasing.Upper) result = this.SelectedView.SelectedText.ToUpper();
                else result = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(this.SelectedView.SelectedText.ToLower());

                this.SelectedView.ReplaceSelectedText(DocumentModificationType.Replace, result, DocumentModificationOptions.TrimToBoxSelection);
                this.SelectedView.Selection.SelectRange(StartEditPosition, EndEditPosition, SelectionModes.Box);
            }
            else
            {
                this.SelectedView.ChangeCharacterCasing(casing);
            }
        }
        /// <summary>
        /// In column mode the mode is switched to Normal just long enough to get the word's bounds,
        /// then back to Box. If the old box started on a different line, the box keeps that start
        /// and stretches to the word's end; otherwise the word alone becomes the box.
        /// </summary>
        public void SelectWord()
        {
            if (!ColumnMode)
            {
                this.SelectedView.Selection.SelectWord();
            }
            else
            {
                EditPosition boxSelectionStart = this.SelectedView.Selection.FirstEditPosition, boxSelectionEnd = this.SelectedView.Selection.LastEditPosition;
                this.SelectionModesEnabled = SelectionModes.Normal;
                this.SelectedView.Selection.SelectWord();
                EditPosition flowSelectionStart = this.SelectedView.Selection.FirstEditPosition, flowSelectionEnd = this.SelectedView.Selection.LastEditPosition;
                this.SelectionModesEnabled = SelectionModes.Box;
                if (boxSelectionStart.Line != flowSelectionStart.Line)
                {
                    this.SelectedView.Selection.SelectRange(boxSelectionStart, flowSelectionEnd, this.SelectionModesEnabled);
                }
                else
                {
                    this.SelectedView.Selection.SelectRange(flowSelectionStart, flowSelectionEnd, this.SelectionModesEnabled);
                }
            }
        }
        public void SelectToMatchingBracket()
        {
            this.SelectedView.Selection.SelectToMatchingBracket();
        }
        public void SelectAll()
        {
            if (!ColumnMode)
            {
                this.SelectedView.Selection.SelectAll();
            }
            else
            {
                // In column mode the whole document, offsets 0 to Length, is selected as a box
                // rather than as a stream.
                this.SelectedView.Selection.SelectRange(0, this.Document.Length, SelectionModes.Box);
            }
        }
        public void CopyToClipboard()
        {
            this.SelectedView.CopyToClipboard();
        }
        public void PasteFromClipboard()
        {
            this.SelectedView.PasteFromClipboard();
        }
        /// <summary>
        /// Returns the caret's 1-based display column, counting a tab as 4 columns, an OtherLetter
        /// character such as a CJK ideograph as 2, and adding virtual space past the line end. The
        /// line is walked in chunks of at most TabSize characters; e.g. with tab size 4, "ab中d" and
        /// the caret at character 3 gives 1+1+2 = 4, so the result is 5.
        /// </summary>
        public int RealDisplayDocumentCharacter
        {
            get
            {
                int line = this.Caret.DisplayDocumentPosition.Line;
                int displayColumn = this.Caret.DisplayCharacterColumn;
                int caretCharacter = this.Caret.DocumentPosition.Character;
                int virtualSpace = this.Caret.EditPosition.Character - this.Caret.DocumentPosition.Character;

                // Past the last line, or with the caret in the first display column, the editor's
                // own value is returned unchanged.
                if (line > this.Document.Lines.Count) return this.Caret.DisplayDocumentPosition.Character;
                if (displayColumn < 2) return displayColumn;

                int tabSize = this.Document.TabSize;
                string lineText = this.Document.Lines[line - 1].Text;
                int width = 0;
                int index = 0;
                while (index < lineText.Length)
                {
                    int blockWidth = 0;
                    int step = 0;
                    for (; step < tabSize; step++)
                    {
                        char c = lineText[index + step];
                        if (c == '\t')
                        {
                            blockWidth = 4;
                            break;
                        }
                        blockWidth += char.GetUnicodeCategory(c) == UnicodeCategory.OtherLetter ? 2 : 1;
                        if (index + step + 1 >= caretCharacter || step + 1 >= tabSize) break;
                    }
                    width += blockWidth;
                    index += step + 1;
                    if (index >= caretCharacter) break;
                }
                return width + 1 + virtualSpace;
            }
        }
        #endregion
        /// <summary>
        /// Every selection change restarts the debounce: both timers stop, and auto-select is
        /// re-armed only when the new selection qualifies.
        /// </summary>
        private void SynEditor_SelectionChanged(object sender, SelectionEventArgs e)
        {
            autoSelectTimer.Stop();
            highlightingStyleTimer.Stop();
            if (!IsMouseLeftButtonDown && Control.ModifierKeys != Keys.Shift)
                StartEditPosition = e.Selection.StartEditPosition;

            string selectedText = this.SelectedView.SelectedText;
            // No highlight is made when the selection equals the current find text (ignoring
            // case), is empty, spans lines, or is blank or contains tab, CR or LF after trimming.
            if (string.Equals(FindOptions.FindText, selectedText, StringComparison.OrdinalIgnoreCase)) return;
            if (string.IsNullOrEmpty(selectedText) || e.Selection.StartEditPosition.Line != e.Selection.EndEditPosition.Line) return;
            selectedText = selectedText.Trim();
            if (string.IsNullOrEmpty(selectedText) || selectedText.IndexOfAny(new char[] { '\r', '\n', '\t' }) >= 0) return;

            // 已在標示範圍內則不再自動標示
            for (int i = 0; i < this.Document.SpanIndicatorLayers.Count; i++)
            {
                SpanIndicatorLayer layer = this.Document.SpanIndicatorLayers[i];
                if (!layer.Key.StartsWith(highlightingName)) continue;
                for (int j = 0; j < layer.Count; j++)
                {
                    if (layer[j].TextRange.FirstOffset <= e.Selection.FirstOffset && layer[j].TextRange.LastOffset >= e.Selection.LastOffset) return;
                }
            }
            // Auto-highlighting therefore runs only after the selection has stayed unchanged for
            // 1.5 s.
            autoSelectTimer.Start();
            highlightingStyleTimer.Stop();
        }
        /// <summary>
        /// Runs on the UI thread, as the timer's synchronizing object is this control, so the
        /// selection, search and layers are read and changed there.
        /// </summary>
        private void autoSelectTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopped first so one held selection produces exactly one new layer.
            autoSelectTimer.Stop();
            highlightingStyleTimer.Stop();
            string selectTxt = this.SelectedView.SelectedText;
            if (selectTxt.Trim().Length == 0) return;

            // 自動尋找選中的文字
            // 設定尋找文字
            FindReplaceOptions FindTemp = new FindReplaceOptions();
            // A lone brace or parenthesis becomes a regex character class, so selecting "{"
            // colours every { and every }. Any other text is searched literally, honouring the
            // user's match-case and whole-word options.
            if (selectTxt.Length == 1 && selectTxt.IndexOfAny(new char[] { '{', '}' }) == 0)
            {
                FindTemp.SearchType = FindReplaceSearchType.RegularExpression;
                FindTemp.FindText = "[{}]";
            }
            else if (selectTxt.Length == 1 && selectTxt.IndexOfAny(new char[] { '(', ')' }) == 0)
            {
                FindTemp.SearchType = FindReplaceSearchType.RegularExpression;
                FindTemp.FindText = "[()]";
            }
            else
            {
                FindTemp.FindText = selectTxt;
                FindTemp.MatchCase = FindOptions.MatchCase;
                FindTemp.MatchWholeWord = FindOptions.MatchWholeWord;
                FindTemp.SearchType = FindReplaceSearchType.Normal;
            }

            // 搜尋
            FindReplaceResultSet foundMatches;

            // 取得 SpanIndicatorLayers
            SpanIndicatorLayerCollection spanIndicatorLayers = this.Document.SpanIndicatorLayers;

            // 建立 SpanIndicatorLayer
            int indexLight = (layerCount + highlightingColors.Length) % highlightingColors.Length;
            // The colour index uses the count before this increment, while key and priority use
            // the count after it; e.g. the first layer is "CustomHighLighting1" with priority 1001
            // and Orange borders.
            SpanIndicatorLayer layer = new SpanIndicatorLayer(string.Format("{0}{1}", highlightingName, ++layerCount), 1000 + layerCount);
            // The index returned by Add is what the setup form uses to find this layer.
            int indexLayer = this.Document.SpanIndicatorLayers.Add(layer);

            // 建立 HighlightingStyle
            HighlightingStyle highlightingStyle = new HighlightingStyle("H1", null, Color.Empty, Color.Empty)
            {
                BorderColor = this.highlightingColors[indexLight],
                BorderCornerStyle = HighlightingStyleBorderCornerStyle.Rounded,
                BorderStyle = HighlightingStyleLineStyle.Solid,
                BackColor = Color.WhiteSmoke
            };

            // Searches the whole document and gives every match its own span with the same style;
            // when nothing matches, the empty layer still stays in the collection.
            foundMatches = this.Document.FindReplace.FindAll(FindTemp);
            foreach (FindReplaceResult foundMatch in foundMatches)
            {
                layer.Add(new HighlightingStyleSpanIndicator("H1", highlightingStyle), foundMatch.StartOffset, foundMatch.Length);
            }

            // The setup form is pointed at the new layer when it is already open, or when the last
            // mouse position lies within the current selection.
            if (formHighlightingStyleSetup.Visible)
            {
                HighlightingStyleSetup(indexLayer);
            }
            else if (this.SelectedView.Selection.FirstOffset <= this.hitTestResult.Offset && !(this.SelectedView.Selection.LastOffset < this.hitTestResult.Offset))
            {
                HighlightingStyleSetup(indexLayer);
            }

            // Reports the match count as a status message.
            this.I4EditMessage?.Invoke(string.Format(StringLib.Find_result, foundMatches.Count));
        }

        #region Highlighting
        /// <summary>
        /// While true, moving the mouse off a coloured span does not hide the setup form;
        /// ShowHighlightingStyleSetup sets it.
        /// </summary>
        private bool HighlightingStyleSetupHold
        {
            get
            {
                if (this.formHighlightingStyleSetup == null) return false;
                return this.formHighlightingStyleSetup.Hold;
            }
            set
            {
                if (this.formHighlightingStyleSetup == null) return;
                this.formHighlightingStyleSetup.Hold = value;
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread after the 2 s hover and uses the layer index that
        /// SynEditor_MouseMove found; HighlightingStyleSetup marshals the work to the UI thread.
        /// </summary>
        private void highlightingStyleTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            highlightingStyleTimer.Stop();
            if (highlightingStyleIndexOnMouse >= 0)
            {
                HighlightingStyleSetup(spanIndicatorLayerIndexOnMouse);
            }
        }
        private delegate void HighlightingStyleSetupCallback(int layerIndex);
        /// <summary>
        /// Document, view and layer index are refreshed on every call, so a form that is already
        /// visible switches to the new layer. Only a form being shown is given the column font and
        /// placed at the mouse position.
        /// </summary>
        public void HighlightingStyleSetup(int layerIndex)
        {
            if (this.InvokeRequired)
            {
                HighlightingStyleSetupCallback d = new HighlightingStyleSetupCallback(HighlightingStyleSetup);
                this.Invoke(d, new object[] { layerIndex });
            }
            else
            {
                this.formHighlightingStyleSetup.Document = this.Document;
                this.formHighlightingStyleSetup.SelectedView = this.SelectedView;
                this.formHighlightingStyleSetup.LayerIndex = layerIndex;
                if (!formHighlightingStyleSetup.Visible)
                {
                    this.formHighlightingStyleSetup.ResultFont = this.ColumnModeFont;
                    this.formHighlightingStyleSetup.StartPosition = FormStartPosition.Manual;
                    this.formHighlightingStyleSetup.Location = Control.MousePosition;
                    this.formHighlightingStyleSetup.Show(this.ParentForm);
                }
            }
        }
        /// <summary>
        /// Stopping all three timers keeps a pending tick from reopening the form right after it is
        /// hidden.
        /// </summary>
        public void HideHighlightingStyleSetup()
        {
            this.autoSelectTimer.Stop();
            this.mouseWheelTimer.Stop();
            this.highlightingStyleTimer.Stop();
            this.formHighlightingStyleSetup.Hide();
        }

        /// <summary>
        /// Sets the hold first so hovering away does not hide the form; a form that is already
        /// visible is only activated.
        /// </summary>
        public void ShowHighlightingStyleSetup()
        {
            this.HighlightingStyleSetupHold = true;
            if (!formHighlightingStyleSetup.Visible)
            {
                this.formHighlightingStyleSetup.StartPosition = FormStartPosition.CenterParent;
                this.formHighlightingStyleSetup.Show(this.ParentForm);
            }
            else
            {
                formHighlightingStyleSetup.Activate();
            }
        }
        public void CloseHighlightingStyleSetup()
        {
            this.formHighlightingStyleSetup.isRealClose = this.isRealClose;
            this.formHighlightingStyleSetup.Close();
        }
        #endregion

        #region ColumnMode

        private bool column_mode = false;
        private bool oldVirtualSpaceAtLineEndEnabled = false;
        /// <summary>
        /// The selection is captured before the mode switch and reapplied in the new mode, so it
        /// survives the change. Entering column mode remembers the user's virtual-space setting and
        /// turns virtual space on so a box can reach past short lines; leaving restores the
        /// remembered value. The font follows the mode.
        /// </summary>
        public bool ColumnMode
        {
            get { return column_mode; }
            set
            {
                column_mode = value;
                EditPosition selectionStart = this.SelectedView.Selection.FirstEditPosition, selectionEnd = this.SelectedView.Selection.LastEditPosition;
                if (value)
                {
                    oldVirtualSpaceAtLineEndEnabled = VirtualSpaceAtLineEndEnabled;
                    this.SelectionModesEnabled = SelectionModes.Box;
                    VirtualSpaceAtLineEndEnabled = value;
                }
                else
                {
                    this.SelectionModesEnabled = SelectionModes.Normal;
                    VirtualSpaceAtLineEndEnabled = oldVirtualSpaceAtLineEndEnabled;
                }
                this.SelectedView.Selection.SelectRange(selectionStart, selectionEnd, this.SelectionModesEnabled);
                if (value) this.Font = this.columnModeFont;
                else this.Font = this.normalModeFont;
            }
        }
        /// <summary>
        /// In column mode, pressing Shift alone without Alt reasserts the current selection as a
        /// box.
        /// </summary>
        private void SynEditor_KeyDown(object sender, KeyEventArgs e)
        {
            if (ColumnMode)
            {
                if (!e.Alt && e.Shift)
                {
                    if (e.Shift && e.KeyCode == Keys.ShiftKey)
                    {
                        this.SelectedView.Selection.SelectRange(this.SelectedView.Selection.StartEditPosition, this.SelectedView.Selection.EndEditPosition, SelectionModes.Box);
                    }
                }
            }
            // Escape without Alt or Ctrl, and with nothing selected, clears find marks. Plain
            // Escape looks only at the last layer and removes it if it is an auto-highlight layer;
            // Shift+Escape walks back over every layer and removes all of them. The setup form is
            // hidden either way.
            if (e.KeyCode == Keys.Escape && !e.Alt && !e.Control)
            {
                if (this.Document != null && this.SelectedView.SelectedText.Length <= 0)
                {
                    this.Document.FindReplace.ClearSpanIndicatorMarks();
                    for (int i = this.Document.SpanIndicatorLayers.Count - 1; i >= 0; i--)
                    {
                        SpanIndicatorLayer TempLayer = this.Document.SpanIndicatorLayers[i];
                        if (TempLayer.Key.StartsWith(highlightingName))
                        {
                            TempLayer.Clear();
                            this.Document.SpanIndicatorLayers.Remove(TempLayer);
                        }
                        if (!e.Shift) break;
                    }
                    this.formHighlightingStyleSetup.Hide();
                }
            }
        }
        #endregion

        #region Find / Replace
        #region Find
        /// <summary>
        /// Null when no find popup exists; the FormClosed handler sets it back to null so the next
        /// OpenFindPopup builds a fresh one.
        /// </summary>
        private XtraFormEditorFind xtraFormEditorFind = null;
        /// <summary>
        /// Stops the timers so no auto-highlight or setup form pops up over the dialog. Find and
        /// replace popups never coexist: opening one closes the other. An existing popup is shown
        /// again if hidden, reloads its search text, and is activated.
        /// </summary>
        public void OpenFindPopup()
        {
            this.autoSelectTimer.Stop();
            this.mouseWheelTimer.Stop();
            this.highlightingStyleTimer.Stop();
            CloseReplacePopup();
            if (xtraFormEditorFind == null)
            {
                xtraFormEditorFind = new XtraFormEditorFind(this, FindOptions, new XtraFormEditorFind.FindTextHandler(this.FindText));
                xtraFormEditorFind.FormClosed += XtraFormEditorFind_FormClosed;
                xtraFormEditorFind.Show(this.ParentForm);
            }
            else
            {
                if (!xtraFormEditorFind.Visible) xtraFormEditorFind.Show(this.ParentForm);
                xtraFormEditorFind.ReSetSearchText();
                xtraFormEditorFind.Activate();
            }
        }
        public void CloseFindPopup()
        {
            if (xtraFormEditorFind != null) xtraFormEditorFind.Close();
        }

        public void HideFindPopup()
        {
            if (xtraFormEditorFind != null) xtraFormEditorFind.Hide();
        }

        public void ShowFindPopup()
        {
            if (xtraFormEditorFind != null)
            {
                xtraFormEditorFind.Show(this.ParentForm);
            }
        }
        private void XtraFormEditorFind_FormClosed(object sender, FormClosedEventArgs e)
        {
            xtraFormEditorFind = null;
        }
        /// <summary>
        /// Searches forward. A non-empty selection becomes the new find text; with no selection the
        /// previous find text is reused, and with none at all the find popup opens instead.
        /// FindPrev is the same, searching backward.
        /// </summary>
        public void FindNext()
        {
            FindOptions.SearchUp = false;
            if (this.SelectedView.SelectedText.Length == 0)
            {
                if (FindOptions.FindText != null && FindOptions.FindText.Length > 0)
                {
                    FindText();
                }
                else
                {
                    OpenFindPopup();
                }
            }
            else
            {
                FindOptions.FindText = this.SelectedView.SelectedText;
                FindText();
            }
        }
        public void FindPrev()
        {
            FindOptions.SearchUp = true;
            if (this.SelectedView.SelectedText.Length == 0)
            {
                if (FindOptions.FindText != null && FindOptions.FindText.Length > 0)
                {
                    FindText();
                }
                else
                {
                    OpenFindPopup();
                }
            }
            else
            {
                FindOptions.FindText = this.SelectedView.SelectedText;
                FindText();
            }
        }
        #endregion
        #region Replace
        private XtraFormEditorReplace xtraFormEditorReplace = null;
        /// <summary>
        /// Does nothing on a read-only document; otherwise it mirrors OpenFindPopup, closing the
        /// find popup and giving the dialog both the find and replace callbacks.
        /// </summary>
        public void OpenReplacePopup()
        {
            if (this.Document.ReadOnly) return;
            this.autoSelectTimer.Stop();
            this.mouseWheelTimer.Stop();
            this.highlightingStyleTimer.Stop();
            CloseFindPopup();
            if (xtraFormEditorReplace == null)
            {
                xtraFormEditorReplace = new XtraFormEditorReplace(this, FindOptions, new XtraFormEditorReplace.FindTextHandler(this.FindText), new XtraFormEditorReplace.ReplaceTextHandler(this.ReplaceText));
                xtraFormEditorReplace.FormClosed += XtraFormEditorReplace_FormClosed;
                xtraFormEditorReplace.Show(this.ParentForm);
            }
            else
            {
                if (!xtraFormEditorReplace.Visible) xtraFormEditorReplace.Show(this.ParentForm);
                xtraFormEditorReplace.ReSetSearchText();
                xtraFormEditorReplace.Activate();
            }
        }
        public void CloseReplacePopup()
        {
            if (xtraFormEditorReplace != null) xtraFormEditorReplace.Close();
        }

        public void HideReplacePopup()
        {
            if (xtraFormEditorReplace != null) xtraFormEditorReplace.Hide();
        }

        public void ShowReplacePopup()
        {
            if (xtraFormEditorReplace != null)
            {
                xtraFormEditorReplace.Show(this.ParentForm);
            }
        }

        private void XtraFormEditorReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            xtraFormEditorReplace = null;
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns whether the editor may close. An unmodified document closes at once; otherwise
        /// the user chooses Cancel (stay open), No (discard) or Yes, which closes only if a normal
        /// save succeeds.
        /// </summary>
        public bool Close()
        {
            if (this.Document.Modified)
            {
                switch (XtraMessageBox.Show(
                    this, string.Format(StringLib.Ask_Save, this.Document.Filename), ParentForm == null ? Application.ProductName : ParentForm.Text,
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    // Cancel
                    case DialogResult.Cancel:
                        return false;
                    // No
                    case DialogResult.No:
                        return true;
                    // Yes
                    default:
                        if (!Save(false)) return false;
                        break;
                }
            }
            return true;
        }
        /// <summary>
        /// Retargets the document to the given local and remote names and server, writes the local
        /// file, then uploads it. On a server error it shows the message and returns false with
        /// Modified unchanged; on success it clears Modified and NewFile and raises I4EditSaved as
        /// a plain save.
        /// </summary>
        public bool FtpDirectSave(FtpServer server, string localFilename, string remoteFilename)
        {
            try
            {
                this.Document.Filename = localFilename;
                this.RemoteFileName = remoteFilename;
                this.Server = server;
                this.Document.SaveFile(Document.Filename, this.CurrentEncoding, this.LineTerminator);
                Ftp ftp = new Ftp(this, Server);
                ftp.UploadFile(RemoteFileName, FileName);
                if (Server.HasError)
                {
                    XtraMessageBox.Show(this, Server.LastErrorMessage, RemoteFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                this.Document.Modified = false;
                this.NewFile = false;
                if (I4EditSaved != null)
                {
                    I4EditSaved(false, FileName, RemoteFileName);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success and failure alike, restarting the watcher whenever the document
                // is no longer a new file.
                if (!NewFile) SetFileWatcher(this.Document.Filename);
            }
            return true;
        }
        /// <summary>
        /// Asks for confirmation before any FTP upload.
        /// </summary>
        public bool Save(bool SaveAs)
        {
            return Save(SaveAs, true);
        }
        /// <summary>
        /// Turns the watcher off first so this editor's own write does not report the file as
        /// changed from outside.
        /// </summary>
        public bool Save(bool SaveAs, bool isFtpAsk)
        {
            FileWatcher.EnableRaisingEvents = false;
            try
            {
                using (SaveFileDialog sfg = new SaveFileDialog())
                {
                    sfg.DefaultExt = "";
                    sfg.InitialDirectory = EditOptions.LastOpenFolder;
                    sfg.Filter = "All files (*.*)|*.*|Text files (*.txt)|*.txt";
                    sfg.FileName = this.Document.Filename;
                    // A new file or Save As always goes through the dialog, and Cancel returns
                    // false. Saving to a chosen path switches the language by extension and drops
                    // the FTP link, so the copy is purely local.
                    if (NewFile | SaveAs)
                    {
                        if (sfg.ShowDialog(this) == DialogResult.Cancel) return false;
                        this.Document.SaveFile(sfg.FileName, this.CurrentEncoding, this.LineTerminator);
                        this.Document.Filename = sfg.FileName;
                        SetLanguageFromFileExtension(sfg.FileName);
                        EditOptions.LastOpenFolder = sfg.FileName;
                        this.RemoteFileName = string.Empty;
                        this.Server = null;
                    }
                    else
                    {
                        // An unmodified known file is not written. A modified one is written and,
                        // when it has a remote name, uploaded, with a prompt first if isFtpAsk is
                        // true. A declined prompt, an upload error or an exception each returns
                        // false.
                        if (this.Document.Modified)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(RemoteFileName) & isFtpAsk)
                                {
                                    if (XtraMessageBox.Show(this, string.Format(StringLib.Ask_Save, RemoteFileName), string.Format("FTP : {0} [{1}:{2}]", Server.Caption, Server.Host, Server.Port), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                                    {
                                        return false;
                                    }
                                }
                                this.Document.SaveFile(this.Document.Filename, this.CurrentEncoding, this.LineTerminator);
                                if (!string.IsNullOrEmpty(RemoteFileName))
                                {
                                    Ftp ftp = new Ftp(this, Server);
                                    ftp.UploadFile(RemoteFileName, FileName);
                                    if (Server.HasError)
                                    {
                                        XtraMessageBox.Show(this, Server.LastErrorMessage, RemoteFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return false;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                XtraMessageBox.Show(this, ex.Message, FileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }
                }
                // Reached after every successful path, including a skipped write of an unmodified
                // file.
                this.Document.Modified = false;
                this.NewFile = false;
                // The parent form's caption and icon are updated only when some handler is
                // subscribed to I4EditSaved. The short name comes from the local path, or from the
                // remote path when the file is linked to FTP.
                if (I4EditSaved != null)
                {
                    string path, shortFileName;
                    if (string.IsNullOrEmpty(RemoteFileName))
                    {
                        Util.GetFileInfo(FileName, out path, out shortFileName);
                        if (ParentForm != null)
                        {
                            ParentForm.Text = shortFileName;
                            ParentForm.Icon = FormIcon.Save;
                        }

                    }
                    else
                    {
                        Util.GetServerFileInfo(RemoteFileName, out path, out shortFileName);
                        if (ParentForm != null)
                        {
                            ParentForm.Text = shortFileName;
                            ParentForm.Icon = FormIcon.Netwok;
                        }
                    }
                    I4EditSaved(SaveAs, FileName, RemoteFileName);
                }
            }
            finally
            {
                // The finally block re-enables watching for any document that is no longer new,
                // even when the save was cancelled or failed.
                if (!NewFile) SetFileWatcher(this.Document.Filename);
            }
            return true;
        }
        /// <summary>
        /// Watches the folder and file name of Document.Filename for renames, size, write,
        /// attribute and security changes. Handlers are removed before being added, so repeated
        /// calls leave exactly one subscription each; removing a delegate that is not subscribed
        /// has no effect.
        /// </summary>
        private void SetFileWatcher(string file_name)
        {
            string path, shortFileName;
            Util.GetFileInfo(this.Document.Filename, out path, out shortFileName);
            FileWatcher.Path = path;
            FileWatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.Security;
            FileWatcher.Filter = shortFileName;

            //Add event handlers.
            try
            {
                FileWatcher.Changed -= FileOnChanged;
                FileWatcher.Created -= FileOnChanged;
                FileWatcher.Deleted -= FileOnChanged;
                FileWatcher.Renamed -= FileOnChanged;
            }
            catch { }
            FileWatcher.Changed += FileOnChanged;
            FileWatcher.Created += FileOnChanged;
            FileWatcher.Deleted += FileOnChanged;
            FileWatcher.Renamed += FileOnChanged;
            //Begin watching.
            FileWatcher.EnableRaisingEvents = true;
        }
        /// <summary>
        /// Runs on the watcher's thread and only records the event; a later event overwrites the
        /// type, so a delete followed by a create is seen as Created.
        /// </summary>
        private void FileOnChanged(object source, FileSystemEventArgs e)
        {
            IsModifedFromWatcher = true;
            ChangeTypesFromWatcher = e.ChangeType;
        }

        /// <summary>
        /// The host must call this on the UI thread, because it shows dialogs. It clears the flag
        /// and stops watching before asking, so repeated notices during the dialog are not queued.
        /// </summary>
        public void CheckModifedFromWatcher()
        {
            if (IsModifedFromWatcher)
            {
                FileWatcher.EnableRaisingEvents = false;
                IsModifedFromWatcher = false;
                // After a delete or rename, the document is marked new and modified, so the next
                // save asks for a path and Close asks to save. Answering No closes through Close,
                // and the watcher stays off in this branch.
                if (ChangeTypesFromWatcher == System.IO.WatcherChangeTypes.Deleted || ChangeTypesFromWatcher == System.IO.WatcherChangeTypes.Renamed)
                {
                    this.NewFile = true;
                    this.Document.Modified = true;
                    if (XtraMessageBox.Show(ParentForm, string.Format(StringLib.Ask_File_Deleted_Relod, this.Document.Filename), ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.No)
                    {
                        this.Close();
                    }
                }
                else
                {
                    // For any other change, Yes reloads from disk keeping the current encoding. A
                    // failed reload returns with the watcher still off; otherwise watching
                    // resumes, including when the user chose No.
                    if (XtraMessageBox.Show(ParentForm, string.Format(StringLib.Ask_File_Changed_Relod, this.Document.Filename), ParentForm.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        if (!Reopen(false)) return;
                    }
                    FileWatcher.EnableRaisingEvents = true;
                }
            }
        }
        /// <summary>
        /// Only assigns a numbered placeholder name, e.g. the third call names the document with
        /// the localized new-file title followed by " 3"; the text is left as it is.
        /// </summary>
        public void New()
        {
            this.Document.Filename = string.Concat(StringLib.New_File_Title, " ", ++NewFileSequence);
        }
        private void SetLanguageFromFileExtension(string fileName)
        {
            if (!IsCanLoadLanguage) return;
            string path, shortFileName;
            Language language = Language.None;
            Util.GetFileInfo(fileName, out path, out shortFileName);
            // The extension is compared upper-cased, so "x.Cs" maps like "x.CS". An extension that
            // is not listed leaves Language.None, which resets the document to plain text.
            switch (Util.GetFileExtension(shortFileName).ToUpper())
            {
                case "S":
                case "ASM":
                    language = Language.Assembly;
                    break;
                case "BAT":
                case "CMD":
                    language = Language.BatchFile;
                    break;
                case "PC":
                case "C":
                case "H":
                    language = Language.C;
                    break;
                case "CPP":
                    language = Language.Cpp;
                    break;
                case "CS":
                    language = Language.CSharp;
                    break;
                case "CSS":
                    language = Language.CSS;
                    break;
                case "HTM":
                case "HTML":
                    language = Language.HTML;
                    break;
                case "INI":
                    language = Language.INIFile;
                    break;
                case "JAVA":
                    language = Language.Java;
                    break;
                case "JS":
                    language = Language.JScript;
                    break;
                case "JSON":
                    language = Language.Json;
                    break;
                case "LUA":
                    language = Language.Lua;
                    break;
                case "MSIL":
                    language = Language.MSIL;
                    break;
                case "PAS":
                    language = Language.Pascal;
                    break;
                case "PL":
                    language = Language.Perl;
                    break;
                case "PHP":
                    language = Language.PHP;
                    break;
                case "PS1":
                    language = Language.PowerShell;
                    break;
                case "PY":
                    language = Language.Python;
                    break;
                case "RTF":
                    language = Language.Rtf;
                    break;
                case "RUBY":
                    language = Language.Ruby;
                    break;
                case "SQL":
                    language = Language.SQL;
                    break;
                case "VB":
                    language = Language.VBDotNet;
                    break;
                case "VBS":
                    language = Language.VBScript;
                    break;
                case "XAML":
                    language = Language.XAML;
                    break;
                case "XML":
                    language = Language.XML;
                    break;
            }
            LoadLanguageDefinition(language);
        }

        /// <summary>
        /// With isRedownload and a remote name, the local copy is first downloaded from the server
        /// while watching is paused. The file is then reloaded with isReopen true, so encoding
        /// detection is skipped. Caret offset and scroll position are restored when the old first
        /// visible line still fits, and failures while restoring, e.g. an offset past the new end,
        /// are ignored.
        /// </summary>
        public bool Reopen(bool isRedownload)
        {
            if (isRedownload && !string.IsNullOrEmpty(RemoteFileName))
            {
                FileWatcher.EnableRaisingEvents = false;
                Ftp ftp = new Ftp(this, Server);
                ftp.DownloadFile(RemoteFileName, FileName);
                FileWatcher.EnableRaisingEvents = true;
                if (Server.HasError)
                {
                    XtraMessageBox.Show(ParentForm, Server.LastErrorMessage, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            int oldFirstVisibleDisplayLineIndex = this.SelectedView.FirstVisibleDisplayLineIndex, oldOffset = this.Caret.Offset;
            bool result = Open(this.Server, this.FileName, this.RemoteFileName, true);
            try
            {
                if (oldFirstVisibleDisplayLineIndex <= this.SelectedView.DisplayLines.Count)
                {
                    this.Caret.Offset = oldOffset;
                    this.SelectedView.FirstVisibleDisplayLineIndex = oldFirstVisibleDisplayLineIndex;
                }
            }
            catch { }
            return result;
        }
        public bool Open(string fileName)
        {
            return Open(null, fileName, string.Empty, false);
        }
        /// <summary>
        /// Records the remote name and server before loading, so they stay set even if loading
        /// fails. On a first open, encoding is detected; a reopen keeps CurrentEncoding. Any
        /// exception is shown as a warning and returns false.
        /// </summary>
        public bool Open(FtpServer server, string fileName, string remoteFileName, bool isReopen)
        {
            DocumentLoading = true;
            this.RemoteFileName = remoteFileName;
            this.Server = server;
            try
            {
                if (!isReopen)
                {
                    // StreamReader checks for a byte order mark only once it reads, so Peek forces
                    // that read; without a BOM the reader keeps the CurrentEncoding passed in.
                    using (StreamReader reader = new StreamReader(fileName, this.CurrentEncoding, true))
                    {
                        reader.Peek();
                        this.CurrentEncoding = reader.CurrentEncoding;
                    }
                }
                this.LineTerminator = this.Document.LoadFile(fileName, this.CurrentEncoding);
                FileAttributes fileAttributes = File.GetAttributes(fileName);
                // A read-only file attribute makes the document read-only; a writable file does
                // not clear a read-only flag set earlier.
                if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) ReadOnly = true;
                SetLanguageFromFileExtension(fileName);
                SetFileWatcher(fileName);
                if (I4EditOpened != null) I4EditOpened(fileName, remoteFileName);
            }
            catch (OutOfMemoryException)
            {
                XtraMessageBox.Show(ParentForm, StringLib.Error_Not_Enough_Memory, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ParentForm, ex.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            DocumentLoading = false;
            this.NewFile = false;
            return true;
        }
        /// <summary>
        /// Fills the editor from a string under the given name without touching disk or the
        /// watcher; NewFile is set, so the first Save asks for a path.
        /// </summary>
        public void OpenWithText(string file_name, string text)
        {
            DocumentLoading = true;
            this.Document.Filename = file_name;
            this.Document.Text = text;
            DocumentLoading = false;
            this.NewFile = true;
        }
        /// <summary>
        /// Replaces the text and marks it unmodified, keeping the file name, the watcher and the
        /// NewFile state.
        /// </summary>
        public void SetText(string text)
        {
            DocumentLoading = true;
            this.Document.Text = text;
            this.Document.Modified = false;
            DocumentLoading = false;
        }

        public FindReplaceResultSet FindText()
        {
            return FindText(false, false);
        }
        /// <summary>
        /// With mark, every match is marked through MarkAll. With count, matches are counted in the
        /// selection (when search-in-selection is on and something is selected) or in the whole
        /// document, and returned with no message. Otherwise the view searches next or previous and
        /// may broadcast the options to all files.
        /// </summary>
        public FindReplaceResultSet FindText(bool mark, bool count)
        {
            FindReplaceResultSet result;
            try
            {
                // In regex mode the user's pattern is rewritten and stored back: CR is removed,
                // literal newline, tab, bell, vertical tab and form feed become escapes, and each
                // space becomes \s; e.g. "a b" followed by a newline becomes "a\sb\n".
                if (FindOptions.SearchType == FindReplaceSearchType.RegularExpression)
                {
                    var builder = new StringBuilder(FindOptions.FindText);
                    builder.Replace("\r", string.Empty);
                    builder.Replace("\n", @"\n");
                    builder.Replace("\t", @"\t");
                    builder.Replace("\a", @"\a");
                    builder.Replace("\v", @"\v");
                    builder.Replace("\f", @"\f");
                    builder.Replace(" ", @"\s");
                    FindOptions.FindText = builder.ToString();
                }
                if (mark)
                {
                    result = this.SelectedView.FindReplace.MarkAll(FindOptions);
                }
                else
                {
                    if (count)
                    {
                        if (this.FindOptions.SearchInSelection && this.SelectedView.Selection.Length > 0)
                        {
                            result = this.Document.FindReplace.FindAll(FindOptions, SelectedView.Selection.TextRange);
                        }
                        else
                        {
                            result = this.Document.FindReplace.FindAll(FindOptions);
                        }
                        return result;
                    }
                    result = this.SelectedView.FindReplace.Find(FindOptions);
                    if (I4EditFindReplaceOptions.ApplyFindOptionAllFiles)
                    {
                        this.I4EditApplyFindOptionAllFiles?.Invoke(FindOptions);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any search failure, such as an invalid pattern, shows the editor's standard find
                // error text plus the exception message and returns null.
                XtraMessageBox.Show(this, ActiproSoftware.Products.SyntaxEditor.SR.GetString("FindReplaceForm_Error_Message") + "\r\n" + ex.Message, ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // A search that wrapped past its start only posts a status message; zero matches shows
            // a dialog; otherwise the count is reported.
            if (result.PastSearchStartOffset)
            {
                this.I4EditMessage?.Invoke(StringLib.Find_End_Of_Point);
            }
            else if (result.Count == 0)
            {
                XtraMessageBox.Show(this, string.Format(StringLib.Error_Not_Found_String, FindOptions.FindText), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.I4EditMessage?.Invoke(string.Format(StringLib.Find_result, result.Count));
            }
            return result;
        }
        public FindReplaceResultSet ReplaceText()
        {
            return ReplaceText(false);
        }
        /// <summary>
        /// Returns null at once on a read-only document. isReplaceing is set for the whole
        /// operation, so SynEditor_DocumentPreTextChanging applies preserve-case, and the finally
        /// block always clears it. Regex mode escapes the pattern and the replacement like
        /// FindText, except that spaces are kept.
        /// </summary>
        public FindReplaceResultSet ReplaceText(bool All)
        {
            if (this.Document.ReadOnly) return null;
            FindReplaceResultSet result;
            try
            {
                I4EditFindReplaceOptions.isReplaceing = true;
                if (FindOptions.SearchType == FindReplaceSearchType.RegularExpression)
                {
                    var builder = new StringBuilder(FindOptions.FindText);
                    builder.Replace("\r", string.Empty);
                    builder.Replace("\n", @"\n");
                    builder.Replace("\t", @"\t");
                    builder.Replace("\a", @"\a");
                    builder.Replace("\v", @"\v");
                    builder.Replace("\f", @"\f");
                    FindOptions.FindText = builder.ToString();
                    builder = new StringBuilder(FindOptions.ReplaceText);
                    builder.Replace("\r", string.Empty);
                    builder.Replace("\n", @"\n");
                    builder.Replace("\t", @"\t");
                    builder.Replace("\a", @"\a");
                    builder.Replace("\v", @"\v");
                    builder.Replace("\f", @"\f");
                    FindOptions.ReplaceText = builder.ToString();
                }
                if (!All)
                    result = this.SelectedView.FindReplace.Replace(FindOptions);
                else
                    result = this.SelectedView.FindReplace.ReplaceAll(FindOptions);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, string.Format("{0}\r\n{1}", ActiproSoftware.Products.SyntaxEditor.SR.GetString("FindReplaceForm_Error_Message"), ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                I4EditFindReplaceOptions.isReplaceing = false;
            }
            // After wrapping past the start, the search runs again, marking all matches for a
            // replace-all or finding the next match for a single replace.
            if (result.PastSearchStartOffset)
            {
                // 處理搜尋到文末的狀況
                result = FindText(All, false);
                this.I4EditMessage?.Invoke(StringLib.Find_End_Of_Point);
            }
            else if (result.Count == 0)
            {
                XtraMessageBox.Show(this, string.Format(StringLib.Error_Not_Found_String, FindOptions.FindText), ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                this.I4EditMessage?.Invoke(string.Format(StringLib.Replace_Result, result.Count));
            }
            return result;
        }
        /// <summary>
        /// Trims trailing whitespace in the selection when there is one, otherwise in the whole
        /// document, then returns to the caret's old line and scroll position.
        /// </summary>
        public void TrimTrailingWhitespace()
        {
            int oldFirstVisibleDisplayLineIndex = this.SelectedView.FirstVisibleDisplayLineIndex, oldLine = this.Document.Lines.IndexOf(this.Caret.Offset);
            if (this.SelectedView.Selection.Length > 0) this.SelectedView.TrimTrailingWhitespace();
            else this.Document.TrimTrailingWhitespace();
            this.SelectedView.GoToLine(oldLine);
            this.SelectedView.FirstVisibleDisplayLineIndex = oldFirstVisibleDisplayLineIndex;
        }
        public void CommentBlock()
        {
            // A language without a line comment (plain text) falls back to "--".
            if (string.IsNullOrEmpty(Document.Language.LineCommentDelimiter)) Document.Language.LineCommentDelimiter = "--";
            // Comment block
            if (string.IsNullOrEmpty(this.Document.Language.LineCommentDelimiter))
                this.SelectedView.CommentLines();
            else
                this.SelectedView.CommentLines(this.Document.Language.LineCommentDelimiter);
        }
        public void UncommentBlock()
        {
            // Removes comments using the view's own rules for the current language.
            this.SelectedView.UncommentLines();
        }
        /// <summary>
        /// Toggles the default bookmark on the caret's line: it is removed if present, otherwise
        /// added.
        /// </summary>
        public void EditToggleBookmark()
        {
            if (this.SelectedView.CurrentDocumentLine.LineIndicators.Contains(BookmarkLineIndicator.DefaultName))
            {
                this.SelectedView.CurrentDocumentLine.LineIndicators.Clear(BookmarkLineIndicator.DefaultName);
            }
            else
            {
                this.Document.LineIndicators.Add(new BookmarkLineIndicator(), this.Caret.DocumentPosition.Line);
            }
        }
        public void NextBookmark()
        {
            this.SelectedView.GotoNextLineIndicator(BookmarkLineIndicator.DefaultName);
        }
        public void PreviousBookmark()
        {
            this.SelectedView.GotoPreviousLineIndicator(BookmarkLineIndicator.DefaultName);
        }
        /// <summary>
        /// Clears every line indicator in the document, not only bookmarks.
        /// </summary>
        public void ClearBookmark()
        {
            this.Document.LineIndicators.Clear();
        }
        private PopupMenu popupMenuUndo, popupMenuRedo;

        /// <summary>
        /// Returns the undo popup menu with all its links removed; GetRedoMenu does the same for
        /// redo.
        /// </summary>
        public PopupMenu GetUndoMenu()
        {
            int count = this.Document.UndoRedo.UndoStack.Count;

            popupMenuUndo.ClearLinks();
            return popupMenuUndo;
        }

        public PopupMenu GetRedoMenu()
        {
            int count = this.Document.UndoRedo.RedoStack.Count;

            popupMenuRedo.ClearLinks();
            return popupMenuRedo;
        }
        /// <summary>
        /// Only column mode is customised. Shift+click selects a box from the anchor to the click
        /// and cancels the default stream selection. A left click without Shift records the anchor
        /// and starts a drag for SynEditor_MouseMove. A double click selects a word as a box
        /// through SelectWord.
        /// </summary>
        private void SynEditor_ViewMouseDown(object sender, EditorViewMouseEventArgs e)
        {
            if (this.column_mode)
            {
                if (e.Clicks == 1)
                {
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        this.SelectedView.Selection.SelectRange(StartEditPosition, e.HitTestResult.EditPosition, SelectionModes.Box);
                        e.Cancel = true;
                    }
                    else
                    {
                        if (e.Button == System.Windows.Forms.MouseButtons.Left)
                        {
                            IsMouseLeftButtonDown = true;
                            StartEditPosition = e.HitTestResult.EditPosition;
                        }
                    }
                }
                else if (e.Clicks == 2)
                {
                    SelectWord();
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Releasing the left button ends a column drag. A right-click inside the client area
        /// raises I4EditShowPopupMenu, since FirstInit disables the default context menu.
        /// </summary>
        private void SynEditor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (IsMouseLeftButtonDown && e.Button == System.Windows.Forms.MouseButtons.Left) IsMouseLeftButtonDown = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Right && this.ClientRectangle.Contains(e.X, e.Y) && this.I4EditShowPopupMenu != null)
            {
                I4EditShowPopupMenu(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Refreshed on every mouse move and read by autoSelectTimer_Elapsed.
        /// </summary>
        private SyntaxEditorHitTestResult hitTestResult;
        /// <summary>
        /// With no button held, scans the auto-highlight layers whose first span is a
        /// highlighting-style span for a span under the pointer. The break only leaves the inner
        /// loop, so the last matching layer wins. Moving between spans does not restart a running
        /// timer, so the form appears 2 s after first reaching one.
        /// </summary>
        private void SynEditor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            hitTestResult = this.HitTest(e.Location);
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Middle && e.Button != MouseButtons.Right)
            {
                spanIndicatorLayerIndexOnMouse = -1;
                highlightingStyleIndexOnMouse = -1;
                for (int i = 0; i < this.Document.SpanIndicatorLayers.Count; i++)
                {
                    SpanIndicatorLayer layer = this.Document.SpanIndicatorLayers[i];
                    if (layer.Count < 1) continue;
                    if (!(layer[0] is HighlightingStyleSpanIndicator)) continue;
                    for (int j = 0; j < layer.Count; j++)
                    {
                        if (!layer.Key.StartsWith(highlightingName)) continue;
                        if (layer[j].TextRange.FirstOffset <= hitTestResult.Offset && !(layer[j].TextRange.LastOffset < hitTestResult.Offset))
                        {
                            spanIndicatorLayerIndexOnMouse = i;
                            highlightingStyleIndexOnMouse = j;
                            break;
                        }
                    }
                }
                if (highlightingStyleIndexOnMouse >= 0)
                {
                    if (!highlightingStyleTimer.Enabled)
                    {
                        if (!HighlightingStyleSetupHold) this.formHighlightingStyleSetup.Hide();
                        highlightingStyleTimer.Start();
                    }
                }
                else
                {
                    if (!HighlightingStyleSetupHold) this.formHighlightingStyleSetup.Hide();
                    highlightingStyleTimer.Stop();
                }
            }
            else
            {
                // A held button hides an unheld setup form and cancels the pending show.
                if (!HighlightingStyleSetupHold) this.formHighlightingStyleSetup.Hide();
                highlightingStyleTimer.Stop();
            }
            {
                // In column mode a left-button drag keeps the anchor fixed and stretches the box
                // to the pointer, skipping hit results with a negative line or character.
                if (this.column_mode)
                {
                    if (IsMouseLeftButtonDown && e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
                        if (hitTestResult.EditPosition.Character >= 0 && hitTestResult.EditPosition.Line >= 0)
                            this.SelectedView.Selection.SelectRange(StartEditPosition, hitTestResult.EditPosition, SelectionModes.Box);
                    }
                }
            }
        }

        /// <summary>
        /// The Debug.WriteLine calls are compiled only in builds that define DEBUG.
        /// </summary>
        private void SynEditor_DocumentPreTextChanging(object sender, DocumentModificationEventArgs e)
        {
            EditPosition StartEditPosition = this.SelectedView.Selection.StartEditPosition, EndEditPosition = this.SelectedView.Selection.EndEditPosition;

            Debug.WriteLine(string.Format("start line={0}, column={1}", StartEditPosition.Line, StartEditPosition.Character));
            Debug.WriteLine(string.Format("end   line={0}, column={1}", EndEditPosition.Line, EndEditPosition.Character));
            Debug.WriteLine(string.Format("commad={0}", e.Modification.Type));

            // During a replace with PreserveCase, the text being replaced is scanned for ASCII
            // letters. All lowercase reissues the change with the new text lowercased, and all
            // uppercase uppercased, and the original change is cancelled; e.g. replacing with
            // "Bar" writes "bar" over "foo" and "BAR" over "FOO", but "Bar" over "Foo".
            if (I4EditFindReplaceOptions.isReplaceing)
            {
                if (!I4EditFindReplaceOptions.isAutoReplaceing)
                {
                    if (this.FindOptions.PreserveCase)
                    {
                        bool lower = false, upper = false;
                        for (int i = 0; i < e.Modification.DeletedText.Length; i++)
                        {
                            if (!lower && e.Modification.DeletedText[i] >= 'a' && e.Modification.DeletedText[i] <= 'z') lower = true;
                            if (!upper && e.Modification.DeletedText[i] >= 'A' && e.Modification.DeletedText[i] <= 'Z') upper = true;
                        }
                        if (lower && !upper)
                        {
                            // The reissued ReplaceText fires this handler again; isAutoReplaceing
                            // lets that nested call pass through unchanged and clears the flag in
                            // the else branch below.
                            I4EditFindReplaceOptions.isAutoReplaceing = true;
                            e.Document.ReplaceText(e.Modification.Type, e.Modification.StartOffset, e.Modification.DeletedText.Length, e.Modification.InsertedText.ToLower());
                            e.Cancel = true;
                        }
                        else if (!lower && upper)
                        {
                            I4EditFindReplaceOptions.isAutoReplaceing = true;
                            e.Document.ReplaceText(e.Modification.Type, e.Modification.StartOffset, e.Modification.DeletedText.Length, e.Modification.InsertedText.ToUpper());
                            e.Cancel = true;
                        }
                    }
                }
                else
                {
                    I4EditFindReplaceOptions.isAutoReplaceing = false;
                }
            }
        }

        private void SynEditor_PasteDragDrop(object sender, PasteDragDropEventArgs e)
        {
            // Dropped file lists are handled first. A mouse drop inserts the paths one per line; a
            // file-drop source raises I4EditFileDrop once for each path that is an existing file.
            if (e.DataObject.GetDataPresent(DataFormats.FileDrop))
            {
                object obj = e.DataObject.GetData(DataFormats.FileDrop);
                if (obj is string[] && ((string[])obj).Length > 0)
                {
                    string[] pathList = (string[])obj;
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < pathList.Length; i++)
                    {
                        if (i != 0) builder.AppendLine();
                        builder.AppendFormat("{0}", pathList[i]);
                    }
                    switch (e.Source)
                    {
                        case PasteDragDropSource.MouseDrop:
                            e.Text = builder.ToString();
                            break;
                        case PasteDragDropSource.FileDrop:
                            for(int i=0;i< pathList.Length;i++)
                            {
                                if (this.I4EditFileDrop != null && System.IO.File.Exists(pathList[i])) I4EditFileDrop(pathList[i]);
                            }
                            break;
                    }
                }
            }
            else if (e.Source == PasteDragDropSource.Paste)
            {
                object obj = e.DataObject.GetData("ActiproSoftware.SyntaxEditor.Commands.ClipboardDataObject");
                if ((column_mode && obj != null) || (!column_mode && obj == null)) return;

                EditPosition selectionFirstEditPosition = this.SelectedView.Selection.StartEditPosition, selectionLastEditPosition = this.SelectedView.Selection.EndEditPosition;
                int selectionFirstLine = selectionFirstEditPosition.Line < selectionLastEditPosition.Line ? selectionFirstEditPosition.Line : selectionLastEditPosition.Line, selectionLastLine = selectionFirstEditPosition.Line > selectionLastEditPosition.Line ? selectionFirstEditPosition.Line : selectionLastEditPosition.Line;
                int selectionFirstCharacterColumn = selectionFirstEditPosition.Character < selectionLastEditPosition.Character ? selectionFirstEditPosition.Character : selectionLastEditPosition.Character, selectionLastCharacterColumn = selectionFirstEditPosition.Character > selectionLastEditPosition.Character ? selectionFirstEditPosition.Character : selectionLastEditPosition.Character;


                if (column_mode)
                {
                    int selectionLength = selectionLastCharacterColumn - selectionFirstCharacterColumn;
                    this.SelectedView.DeleteSelectedText(DocumentModificationType.Remove, DocumentModificationOptions.TrimToBoxSelection);
                    char[] separatorsLine = { '\r' };
                    char[] separatorsRow = { '\n' };
                    string[] insertedTextLine = e.Text.Split(separatorsLine);
                    int addLines = selectionFirstLine + insertedTextLine.Length - this.Document.Lines.Count;
                    StringBuilder builder = new StringBuilder();
                    for (int i = 0; i < addLines; i++) builder.AppendLine();
                    if (builder.Length > 0) this.Document.AppendText(builder.ToString());
                    // Collapses the selection to a zero-width box at the top-left corner, extends
                    // it down once per appended line, then replaces it with TrimToBoxSelection so
                    // each pasted row lands in the same columns.
                    this.SelectedView.Selection.SelectRange(new EditPosition(selectionFirstLine, selectionFirstCharacterColumn), new EditPosition(selectionFirstLine, selectionFirstCharacterColumn), SelectionModes.Box);
                    for(int i=0;i<addLines;i++) this.SelectedView.Selection.SelectBlockDown();
                    this.SelectedView.ReplaceSelectedText(DocumentModificationType.Remove, e.Text, DocumentModificationOptions.TrimToBoxSelection);
                }
                else
                {
                    // The insertion offset is taken from the top-left corner before the selection
                    // is deleted, and the text is then inserted there.
                    EditPosition startEditPosition = new EditPosition(selectionFirstLine, selectionFirstCharacterColumn);
                    int startOffset = this.SelectedView.PositionToOffset(startEditPosition);
                    this.SelectedView.DeleteSelectedText(DocumentModificationType.Remove, DocumentModificationOptions.None);
                    this.Document.InsertText(DocumentModificationType.Remove, startOffset, e.Text, DocumentModificationOptions.TrimToBoxSelection);
                }
                // Clearing the text stops the default paste from inserting the clipboard a second
                // time.
                e.Text = "";
            }
        }

        /// <summary>
        /// CurrentLanguage is recorded first, so it is set even when loading is cancelled or fails.
        /// Built-in languages load Languages\Dynamic\I4Edit.&lt;name&gt;.xml under the startup
        /// folder; CustomDynamic asks for an XML file, and Cancel leaves the current language
        /// loaded. Failures reset to plain text and show the message.
        /// </summary>
        public void LoadLanguageDefinition(Language language)
        {
            if (!IsCanLoadLanguage) return;
            try
            {
                CurrentLanguage = language;
                switch (language)
                {
                    case Language.Assembly:
                    case Language.BatchFile:
                    case Language.C:
                    case Language.Cpp:
                    case Language.CSharp:
                    case Language.CSS:
                    case Language.HTML:
                    case Language.INIFile:
                    case Language.Java:
                    case Language.JScript:
                    case Language.Json:
                    case Language.Lua:
                    case Language.MSIL:
                    case Language.Pascal:
                    case Language.Perl:
                    case Language.PHP:
                    case Language.PowerShell:
                    case Language.Python:
                    case Language.Rtf:
                    case Language.Ruby:
                    case Language.SQL:
                    case Language.VBDotNet:
                    case Language.VBScript:
                    case Language.XAML:
                    case Language.XML:
                    case Language.CustomDynamic:
                        {
                            string path;
                            if (language == Language.CustomDynamic)
                            {
                                openFileDialog.Filter = "XML Language Definitions (*.xml)|*.xml";
                                if (openFileDialog.ShowDialog() == DialogResult.Cancel) break;
                                // The last four characters of the chosen name are dropped and
                                // ".xml" is appended again when loading.
                                path = openFileDialog.FileName.Substring(0, openFileDialog.FileName.Length - 4);
                            }
                            else
                            {
                                path = string.Format(@"{0}\Languages\Dynamic\I4Edit.{1}", Application.StartupPath, language.ToString());
                            }
                            this.Document.LoadLanguageFromXml(path + ".xml", 0);
                        }
                        break;
                    case Language.None:
                        this.Document.ResetLanguage();
                        break;
                    default:
                        this.Document.ResetLanguage();
                        break;
                }
                // Plain text turns outlining off; switching from plain text to a language turns
                // manual outlining back on. Lexical and semantic parsing run only while a language
                // is set.
                if (language == Language.None) this.Document.Outlining.Mode = OutliningMode.None;
                else
                {
                    if (lastLanguageWasPlainText) this.Document.Outlining.Mode = OutliningMode.Manual;
                }
                this.Document.SemanticParsingEnabled = language != Language.None;
                this.Document.LexicalParsingEnabled = language != Language.None;

                this.lastLanguageWasPlainText = (language == Language.None);
            }
            catch (Exception ex)
            {
                this.Document.ResetLanguage();
                XtraMessageBox.Show(this, ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Records whether the previous LoadLanguageDefinition call chose plain text, for the
        /// outlining switch above.
        /// </summary>
        private bool lastLanguageWasPlainText = false;
        public Language CurrentLanguage = Language.None;

        #region Print

        /// <summary>
        /// Titles printouts with the file's short name and the application's product and company
        /// names, and prints line numbers, expanded outlining and selection-margin marks.
        /// </summary>
        public void InitPrintSetting()
        {
            string path, shortFileName;
            Util.GetFileInfo(FileName, out path, out shortFileName);
            this.PrintSettings.DocumentTitle = string.Format("{0} [Printed by {1}({2})]", shortFileName, Application.ProductName, Application.CompanyName);
            this.PrintSettings.LineNumberMarginVisible = true;
            this.PrintSettings.ExpandOutliningNodes = true;
            this.PrintSettings.OutliningIndicatorsVisible = true;
            this.PrintSettings.SelectionMarginMarksVisible = true;
        }
        /// <summary>
        /// Passing false reuses whatever print settings were set before.
        /// </summary>
        public void PrintPreview(bool isInit)
        {
            if (isInit) InitPrintSetting();
            this.PrintPreview();
        }
        public void Print()
        {
            InitPrintSetting();
            this.Print(true, true);
        }
        public void ShowPageSetupForm()
        {
            // The parent control is passed as the owner of the page-setup dialog.
            this.ShowPageSetupForm(this.Parent);
        }

        #endregion

        #region Sort
        /// <summary>
        /// Sorts every document line as one element and rewrites the whole text in one replacement,
        /// joining lines with the document's own terminator. Cancelling the dialog changes nothing.
        /// </summary>
        public void Sort()
        {
            SortOptions sortOptions = new SortOptions();
            using (XtraFormSort form = new XtraFormSort(sortOptions))
            {
                if (form.ShowDialog() != DialogResult.OK) return;

                string[] elements = new string[this.Document.Lines.Count];
                for (int i = 0; i < elements.Length; i++) elements[i] = this.Document.Lines[i].Text;

                QSortEdit(elements, 0, elements.Length - 1, sortOptions);

                StringBuilder text = new StringBuilder();
                string newLine = lineTerminator == ActiproSoftware.SyntaxEditor.LineTerminator.CrLf ? "\r\n" : lineTerminator == ActiproSoftware.SyntaxEditor.LineTerminator.Lf ? "\n" : "\r";
                for (int i = 0; i < elements.Length; i++)
                {
                    // Duplicates are dropped only when equal to the line just before them in
                    // sorted order, optionally ignoring case; e.g. "b","a","B" ascending, ignoring
                    // case, with duplicate removal gives "a" followed by one of "b"/"B".
                    if (sortOptions.IsRemoveDuplicates && i != 0)
                    {
                        if (sortOptions.IsIgnoreCase && (elements[i - 1].ToUpper() == elements[i].ToUpper())) continue;
                        if (!sortOptions.IsIgnoreCase && (elements[i - 1] == elements[i])) continue;

                    }
                    text.AppendFormat("{0}{1}", i != 0 ? newLine : string.Empty, elements[i]);
                }
                this.Document.ReplaceText(DocumentModificationType.ReplaceAll, 0, this.Document.Length, text.ToString(), DocumentModificationOptions.None);
            }
        }
        /// <summary>
        /// Quicksort around the middle element. Both scans stop at elements equal to the pivot, and
        /// the swap then moves both indexes past them. Ignore-case compares upper-cased strings,
        /// and descending reverses both scans. E.g. ["c","a","b"] ascending, pivot "a": swap gives
        /// ["a","c","b"], then ["c","b"] is sorted on the right, giving a,b,c.
        /// </summary>
        private void QSortEdit(string[] elements, int left, int right, SortOptions sortOptions)
        {
            int i = left, j = right;
            string center = elements[(left + right) / 2];

            while (i <= j)
            {
                // string.CompareTo compares with the current culture.
                if (sortOptions.IsAsceding)
                {
                    if (!sortOptions.IsIgnoreCase)
                    {
                        while (elements[i].CompareTo(center) < 0) i++;
                        while (elements[j].CompareTo(center) > 0) j--;
                    }
                    else
                    {
                        while (elements[i].ToUpper().CompareTo(center.ToUpper()) < 0) i++;
                        while (elements[j].ToUpper().CompareTo(center.ToUpper()) > 0) j--;
                    }
                }
                else
                {
                    if (!sortOptions.IsIgnoreCase)
                    {
                        while (elements[i].CompareTo(center) > 0) i++;
                        while (elements[j].CompareTo(center) < 0) j--;
                    }
                    else
                    {
                        while (elements[i].ToUpper().CompareTo(center.ToUpper()) > 0) i++;
                        while (elements[j].ToUpper().CompareTo(center.ToUpper()) < 0) j--;
                    }
                }
                if (i <= j)
                {
                    string temp = elements[i];
                    elements[i] = elements[j];
                    elements[j] = temp;
                    i++;
                    j--;
                }
            }
            // Each side is recursed only when it holds at least two elements.
            if (left < j) QSortEdit(elements, left, j, sortOptions);
            if (i < right) QSortEdit(elements, i, right, sortOptions);
        }
        #endregion

        #region Designer
        /// <summary>
        /// 成分更需要存取的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created by InitializeComponent: openFileDialog is used by LoadLanguageDefinition for
        /// custom languages, and Save creates its own dialog instead of using saveFileDialog.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        private DynamicSyntaxLanguage dynamicSyntaxLanguage;
        private OpenFileDialog openFileDialog;

        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The watcher and the three timers are not in the components container, so they are
            // disposed here explicitly.
            if (disposing) { FileWatcher.Dispose(); autoSelectTimer.Dispose(); mouseWheelTimer.Dispose(); highlightingStyleTimer.Dispose(); }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(I4EditComponent));
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dynamicSyntaxLanguage = new ActiproSoftware.SyntaxEditor.Addons.Dynamic.DynamicSyntaxLanguage(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.popupMenuUndo = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuRedo = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRedo)).BeginInit();
            this.SuspendLayout();
            // 
            // dynamicSyntaxLanguage
            // 
            this.dynamicSyntaxLanguage.DefinitionXml = resources.GetString("dynamicSyntaxLanguage.DefinitionXml");
            // 
            // popupMenuUndo
            // 
            this.popupMenuUndo.Name = "popupMenuUndo";
            // 
            // popupMenuRedo
            // 
            this.popupMenuRedo.Name = "popupMenuRedo";
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuRedo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
