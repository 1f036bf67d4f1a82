/*
 * Wraps one I4EditComponent in a DevExpress form so a host can treat each open document as a
 * window. Most properties and methods forward straight to the component, and every component event
 * wired in the designer is caught by a private handler that re-raises it under an Editor_ name.
 * Before re-raising, some handlers first update the title, icon or last message. Each instance
 * draws a key from a static counter and hands it back through Editor_Closed, so the host can match
 * a closed window to its own records. Closing is guarded: FormClosing asks to save modified text,
 * and FormClosed tears down the component's popups.
 */
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraEditors;
using SyneTro;
using GarneZo;
using System;
using System.Windows.Forms;

namespace I4Edit {
    public partial class XtraFormI4Editor : XtraForm {
        /// <summary>
        /// Carries only the key of the closed editor, not the form itself.
        /// </summary>
        public delegate void EditorClosedEventHandler(uint key);
        /// <summary>
        /// Shared by every instance and incremented in the constructor; without overflow checking
        /// it wraps to 0 after uint.MaxValue forms.
        /// </summary>
        private static uint editKey = 0;
        public uint EditorKey { get; private set; }
        public XtraFormI4Editor() {
            InitializeComponent();
            // Pre-increment, so the first form gets key 1, the second 2, and so on.
            EditorKey = ++editKey;
            // Set after InitializeComponent, so it replaces the icon the designer loaded from
            // resources.
            Icon = FormIcon.NewFile;
        }

        #region Private
        /// <summary>
        /// Starts empty rather than null, so LastMessage is safe to read before any message
        /// arrives.
        /// </summary>
        private string lastMessage = string.Empty;
        #endregion

        #region Public 송수신.
        /// <summary>
        /// Alias for the form caption; i4Edit_Editor_DocumentModifiedChanged writes Text directly,
        /// so a title set here is replaced on the next modified-state change.
        /// </summary>
        public string Title {
            get {
                return Text;
            }
            set {
                Text = value;
            }
        }
        public string LastMessage {
            get {
                return lastMessage;
            }

            // Private so that only i4Edit_Editor_Message updates it.
            private set {
                lastMessage = value;
            }
        }
        public I4EditComponent I4Edit {
            get {
                return i4Edit;
            }
        }
        public string FileName {
            get {
                return i4Edit.FileName;
            }
        }
        public string RemoteFileName {
            get {
                return i4Edit.RemoteFileName;
            }
        }
        public FtpServer Server {
            get {
                return i4Edit.Server;
            }
        }
        public bool NewFile {
            get {
                return i4Edit.NewFile;
            }
        }

        public bool Modified {
            get {
                return i4Edit.Modified;
            }
        }

        public bool OverwriteMode {
            get {
                return i4Edit.OverwriteMode;
            }
        }
        public int UndoCount {
            get {
                return I4Edit.UndoStackCount;
            }
        }
        public int RedoCount {
            get {
                return I4Edit.RedoStackCount;
            }
        }
        public int DocumentLength {
            get {
                return I4Edit.Document.Length;
            }
        }
        /// <summary>
        /// Writable pass-through; the designer starts the component with column mode off.
        /// </summary>
        public bool ColumnMode {
            get {
                return I4Edit.ColumnMode;
            }
            set {
                I4Edit.ColumnMode = value;
            }
        }
        #endregion

        #region Public events
        public event EventHandler Editor_MacroRecordingStateChanged;
        public event UndoRedoStateChangedEventHandler Editor_DocumentUndoRedoStateChanged;
        public event SelectionEventHandler Editor_SelectionChanged;
        public event EventHandler Editor_ShowPopupMenu;
        public event EventHandler Editor_OverwriteModeChanged;
        public event I4EditComponent.EditorSavedHandler Editor_Saved;
        public event I4EditComponent.EditorOpenedHandler Editor_Opened;
        public event EditorClosedEventHandler Editor_Closed;
        public event I4EditComponent.EditorMessageHandler Editor_Message;
        public event I4EditComponent.EditorApplyFindOptionAllFilesHandler Editor_ApplyFindOptionAllFiles;
        public event I4EditComponent.EditorChangedFontSizeHandler Editor_EditorChangedFontSize;
        public event EventHandler Editor_DocumentModifiedChanged;
        public event EventHandler Editor_Enter;
        public event EventHandler Editor_Leave;
        public event I4EditComponent.EditorFileDropHandler Editor_FileDrop;
        #endregion

        #region Public Methods
        /// <summary>
        /// Takes the title from the FileName the component assigns on New and restores the new-file
        /// icon that the open and modified handlers may have replaced.
        /// </summary>
        public void New() {
            I4Edit.New();
            Title = I4Edit.FileName;
            Icon = FormIcon.NewFile;
        }
        /// <summary>
        /// A new file has nothing to reload from, so it is refused; a modified file needs a Yes,
        /// and the default button is No, so pressing Enter keeps the edits.
        /// </summary>
        public void Reopen(bool isRedownload) {
            if (I4Edit.NewFile) {
                XtraMessageBox.Show(
                    this,
                    StringLib.Error_Can_Not_Reload_New_File,
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Question);
                return;
            }
            if (I4Edit.Modified)
            {
                if (XtraMessageBox.Show(
                        this,
                        StringLib.Ask_File_Reload,
                        Text,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            }

            // isRedownload is passed to the component unchanged.
            I4Edit.Reopen(isRedownload);
        }

        public void Open() {
            Open(string.Empty);
        }

        /// <summary>
        /// Opens as a local file: null server, empty remote name, not a reopen; Open() passes an
        /// empty file name.
        /// </summary>
        public void Open(string fileName) {
            I4Edit.Open(null, fileName, string.Empty, false);
        }
        /// <summary>
        /// Returns the component's result unchanged.
        /// </summary>
        public bool Open(FtpServer server, string fileName, string remoteFileName, bool isReopen) {
            return I4Edit.Open(server, fileName, remoteFileName, isReopen);
        }
        public bool Save(bool SaveAs) {
            return I4Edit.Save(SaveAs);
        }
        #region Macro methods
        public MacroRecordingState MacroState {
            get {
                return I4Edit.MacroRecording.State;
            }
        }
        /// <summary>
        /// Each macro method raises one command on the component's selected view; the resulting
        /// state is read back through MacroState.
        /// </summary>
        public void MacroRun() {
            I4Edit.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.RunMacroCommand());
        }
        public void MacroRecording() {
            I4Edit.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.ToggleMacroRecordingCommand());
        }
        public void MacroPauseResume() {
            I4Edit.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.PauseResumeMacroRecordingCommand());
        }
        public void MacroCancel() {
            I4Edit.SelectedView.RaiseEditCommand(new ActiproSoftware.SyntaxEditor.Commands.CancelMacroRecordingCommand());
        }
        #endregion
        #endregion

        #region i4Edit FormEvent
        /// <summary>
        /// isRealClose is set first so it is already true while the highlighting setup and find and
        /// replace popups are closed; the host hears Editor_Closed only after that cleanup.
        /// </summary>
        private void XtraFormI4Editor_FormClosed(object sender, FormClosedEventArgs e) {
            i4Edit.isRealClose = true;
            i4Edit.CloseHighlightingStyleSetup();
            i4Edit.CloseFindPopup();
            i4Edit.CloseReplacePopup();
            if (Editor_Closed != null) Editor_Closed(EditorKey);
        }
        /// <summary>
        /// Runs before FormClosed and may veto the close through e.Cancel; nothing is asked when
        /// the document is unmodified, or when an earlier MDI child has already cancelled the close.
        /// </summary>
        private void XtraFormI4Editor_FormClosing(object sender, FormClosingEventArgs e) {
            if (i4Edit.Modified && !e.Cancel) {
                // A local document shows the form caption and file name; a remote one shows the
                // server's caption, host and port, e.g. "FTP : Main [host:21]", and the remote
                // name.
                String caption = Text;
                String msg = String.Format(StringLib.Ask_Save, i4Edit.FileName);
                if (!String.IsNullOrEmpty(i4Edit.RemoteFileName)) {
                    caption = string.Format("FTP : {0} [{1}:{2}]", i4Edit.Server.Caption, i4Edit.Server.Host, i4Edit.Server.Port);
                    msg = String.Format(StringLib.Ask_Save, i4Edit.RemoteFileName);
                }
 
                // Only a user-initiated close gets the three-button box: Yes saves, No closes
                // without saving, Cancel keeps the form open.
                if (e.CloseReason == CloseReason.UserClosing) {
                    switch (XtraMessageBox.Show(this, msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                        case DialogResult.Yes:
                            // A failed save jumps to the Cancel branch, so the form stays open and
                            // the edits are kept.
                            if (!i4Edit.Save(false, false)) goto case DialogResult.Cancel; //remoteSave false
                            break;
                        case DialogResult.Cancel:
                            // Records the cancellation in the static Ask state as well as in
                            // e.Cancel, so code outside this form can read that the exit was
                            // cancelled.
                            Ask.SkipSaveQuestion = false;
                            Ask.CancelExit = true;
                            e.Cancel = true;
                            break;
                    }
                }
                else {
                    // Other close reasons, such as an MDI parent or application close, use the
                    // XtraFormAskSave dialog instead; when Ask.SkipSaveQuestion is set the form
                    // closes with no prompt and no save.
                    if (!Ask.SkipSaveQuestion) {
                        using (XtraFormAskSave f = new XtraFormAskSave(msg)) {
                            switch (f.ShowDialog()) {
                                case DialogResult.Yes:
                                    // The result of Save is not checked here, so any answer but
                                    // Cancel lets the close go on.
                                    i4Edit.Save(false);
                                    break;
                                case DialogResult.Cancel:
                                    Ask.CancelExit = true;
                                    Ask.SkipSaveQuestion = false;
                                    e.Cancel = true;
                                    break;
                            }
                        }
                    }
                }
            }
        }
        private void i4Edit_Saved(bool saveAs, string fileName, string remoteFileName) {
            if (Editor_Saved != null) Editor_Saved(saveAs, fileName, remoteFileName);
        }
        /// <summary>
        /// Local paths are split by Util.GetFileInfo and remote ones by Util.GetServerFileInfo;
        /// only the name part becomes the title, and the icon marks local versus network files
        /// before the host is notified.
        /// </summary>
        private void i4Edit_Editor_Opened(string fileName, string remoteFileName) {
            String path, name;
            //update title
            if (String.IsNullOrEmpty(remoteFileName)) {
                Util.GetFileInfo(fileName, out path, out name);
                Title = name;
                Icon = FormIcon.Save;

            }
            else {
                Util.GetServerFileInfo(remoteFileName, out path, out name);
                Title = name;
                Icon = FormIcon.Netwok;
            }
            if (Editor_Opened != null) Editor_Opened(fileName, remoteFileName);
        }
        /// <summary>
        /// Rebuilds the caption as the file name plus an asterisk while modified, e.g. "a.txt*"
        /// after an edit and "a.txt" once the flag clears.
        /// </summary>
        private void i4Edit_Editor_DocumentModifiedChanged(object sender, EventArgs e) {
            String path, name;
            if (String.IsNullOrEmpty(RemoteFileName))
            {
                Util.GetFileInfo(FileName, out path, out name);
            }
            else {
                Util.GetFileInfo(RemoteFileName, out path, out name);
            }
            Text = string.Format("{0}{1}", name, I4Edit.Modified ? "*" : "");
            // The icon is chosen by file kind only: it becomes a modify icon whether Modified
            // turned true or false.
            if (I4Edit.NewFile) {
                Icon = FormIcon.ModifyFile;
            }
            else {
                if (String.IsNullOrEmpty(RemoteFileName)) Icon = FormIcon.SaveModifyFile;
                else Icon = FormIcon.NetwokModify;
            }
            if (Editor_DocumentModifiedChanged != null) Editor_DocumentModifiedChanged(sender, e);
        }

        /// <summary>
        /// This and the handlers below forward the component's event unchanged; each checks for
        /// null because the host may subscribe to only some events.
        /// </summary>
        private void i4Edit_Editor_SelectionChanged(object sender, SelectionEventArgs e) {
            if (Editor_SelectionChanged != null) Editor_SelectionChanged(sender, e);
        }
        private void i4Edit_Editor_DocumentUndoRedoStateChanged(object sender, UndoRedoStateChangedEventArgs e) {
            if (Editor_DocumentUndoRedoStateChanged != null) Editor_DocumentUndoRedoStateChanged(sender, e);
        }
        private void i4Edit_Editor_Enter(object sender, EventArgs e) {
            if (Editor_Enter != null) Editor_Enter(sender, e);
        }
        private void i4Edit_Editor_Leave(object sender, EventArgs e) {
            if (Editor_Leave != null) Editor_Leave(sender, e);
        }

        /// <summary>
        /// Recording and paused states go through the message handler so they also land in
        /// LastMessage; any other state produces no message.
        /// </summary>
        private void i4Edit_Editor_MacroRecordingStateChanged(object sender, EventArgs e) {
            switch (MacroState) {
                case MacroRecordingState.Recording:
                    i4Edit_Editor_Message("Macro recording is active");
                    break;
                case MacroRecordingState.Paused:
                    i4Edit_Editor_Message("Macro recording is paused");
                    break;
            }
            if (Editor_MacroRecordingStateChanged != null) Editor_MacroRecordingStateChanged(sender, e);
        }

        /// <summary>
        /// Stores the text before notifying, so a host reading LastMessage inside its
        /// Editor_Message handler already sees the new text.
        /// </summary>
        private void i4Edit_Editor_Message(string text) {
            LastMessage = text;
            if (Editor_Message != null) Editor_Message(text);
        }

        private void i4Edit_Editor_FileDrop(string fileName) {
            if (Editor_FileDrop != null) Editor_FileDrop(fileName);
        }

        private void i4Edit_Editor_ApplyFindOptionAllFiles(I4EditFindReplaceOptions FindOption) {
            if (Editor_ApplyFindOptionAllFiles != null) Editor_ApplyFindOptionAllFiles(FindOption);
        }

        private void i4Edit_Editor_EditorChangedFontSize(float size) {
            if (Editor_EditorChangedFontSize != null) Editor_EditorChangedFontSize(size);
        }

        private void i4Edit_Editor_ShowPopupMenu(object sender, EventArgs e) {
            if (Editor_ShowPopupMenu != null) Editor_ShowPopupMenu(sender, e);
        }
        private void i4Edit_Editor_OverwriteModeChanged(object sender, EventArgs e) {
            if (Editor_OverwriteModeChanged != null) Editor_OverwriteModeChanged(sender, e);
        }
        #endregion
    }
}
