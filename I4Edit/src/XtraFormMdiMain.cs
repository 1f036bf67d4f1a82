namespace I4Edit
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.Text;
	using System.Timers;

	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraTabbedMdi;
	using DevExpress.Utils;
	
	using ActiproSoftware.SyntaxEditor;

	using I4Edit.Properties;
	using SyneTro;
	using SyneTro.Setup;
	using GarneZo;

	#region MDIメインフォームクラス
	/// <summary>
	///  エディタのMDIメインフォームクラス
	/// </summary>
	public partial class XtraFormMdiMain : 
		XtraForm
	{
		#region プロパティ
		/// <summary>
		/// 現在選択中の編集フォームを取得します。
		/// </summary>
		private XtraFormI4Editor CurrentEditor
		{
			get
			{		
				XtraFormI4Editor editor = this.ActiveMdiChild as XtraFormI4Editor;
				
				// An editor is only returned once its I4Edit component and document both exist, so
				// callers may use the document directly.
				if (
					null != editor && 
					null != editor.I4Edit && 
					null != editor.I4Edit.Document) 
					return editor;
				
				return null;
			}
		}
		#endregion

	
		#region メンバ
		private EditOptions editOptions = null;
		private RecentFileCollection RecentFiles = null;
		private FtpServerCollection FtpServers = null;
		private System.Timers.Timer saveTimer = new System.Timers.Timer();

		private IntPtr _ClipboardViewerNext;
		private uint beforEditorKey = 0;
		private uint currentEditorKey = 0;
		private uint tabPressCount = 0;
		private string saveTitle = string.Empty;
		private CopyDataCollection CopyDatas;
		private bool IsCopyMe = false;

		private I4EditFindReplaceOptions GlobalFindOption = new I4EditFindReplaceOptions();
		private bool isFirst = true;
		private bool isClosing = false;

		#endregion

		#region コントロール
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraBars.BarManager barManagerMain;
		private DevExpress.XtraBars.Bar barManu;
		private DevExpress.XtraBars.Bar barStatus;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarSubItem barSubItemFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOpenFile;
		private DevExpress.XtraBars.BarSubItem barSubItemRecentFiles;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCloseFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCloseAllFiles;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFtpOpenFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSaveFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSaveAsFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSaveAllFiles;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrintFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExit;
		private DevExpress.XtraBars.BarSubItem barSubItemEdit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
		private DevExpress.XtraBars.BarButtonItem barButtonItemUndo;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRedo;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPaste;
		private DevExpress.XtraBars.BarSubItem barSubItemSearch;
		private DevExpress.XtraBars.BarSubItem barSubItemColumn;
		private DevExpress.XtraBars.BarSubItem barSubItemWindow;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTabMdi;
		private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManagerMain;
		private DevExpress.XtraBars.BarButtonItem barButtonItemColumnMode;
		private DevExpress.XtraBars.BarButtonItem barButtonItemInsertFillColumns;
		private DevExpress.XtraBars.BarButtonItem barButtonItemInsertNumber;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSumColumns;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSelectWord;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCut;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFind;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFineNext;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFindPrev;
		private DevExpress.XtraBars.BarButtonItem barButtonItemReplace;
		private DevExpress.XtraBars.BarButtonItem barButtonItemGotoLine;
		private DevExpress.XtraBars.BarButtonItem barButtonItemToggleBookmark;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrevBookmark;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNextBookmark;
		private DevExpress.XtraBars.BarSubItem barSubItemView;
		private DevExpress.XtraBars.BarSubItem barSubItemFormat;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTabToSpace;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSpaceToTab;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTrimTailingSpace;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDeleteBlankLine;
		private DevExpress.XtraBars.BarButtonItem barButtonItemIndent;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOutdent;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFont;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSetColumnGuideLine;
		private DevExpress.XtraBars.BarSubItem barSubItemMarco;
		private DevExpress.XtraBars.BarStaticItem barStaticItemStatus;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEditorMacroRun;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEditorMacroRecord;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEditorMacroPause;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEditorMacroCancel;
		private DevExpress.XtraBars.BarStaticItem barStaticItemEditorInfo;
		private DevExpress.XtraBars.BarStaticItem barStaticItemFileInfo;
		private DevExpress.XtraBars.BarStaticItem barStaticItemOverwriteMode;
		private DevExpress.Utils.ImageCollection imageCollectionTab;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLeftJustify;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRightJustify;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCenterJustify;
		private DevExpress.XtraBars.BarButtonItem barButtonItemToUpperCase;
		private DevExpress.XtraBars.BarButtonItem barButtonItemToLowerCase;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCapitalize;
		private DevExpress.XtraBars.BarButtonItem barButtonItemInvertCase;
		private DevExpress.XtraBars.BarButtonItem barButtonItemClearBookmark;
		private DevExpress.XtraBars.BarSubItem barSubItemLanguage;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageAssembly;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageBatch;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageC;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageCSharp;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageCpp;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageCSS;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageHTML;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageINIFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageJava;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageJScript;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageJson;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageLua;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageMsil;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguagePascal;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguagePerl;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguagePHP;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguagePowerShell;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguagePython;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageRtf;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageRuby;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageSQL;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageVBDotNet;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageVBScript;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageXAML;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageXML;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageCustom;
		private DevExpress.XtraBars.BarButtonItem barButtonItemLanguageNone;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowLineNumber;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowTab;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowSpace;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowEndOfLine;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAutoConvertTabsToSpaces;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSelectToMatchingBracket;
		private DevExpress.XtraBars.BarButtonItem barButtonItemVirtualSpaceAtDocumentEnd;
		private DevExpress.XtraBars.BarButtonItem barButtonItemVirtualSpaceAtLineEnd;
		private DevExpress.XtraBars.BarSubItem barSubItemTool;
		private DevExpress.XtraBars.BarButtonItem barButtonItemOpenInWindowsPopupMenu;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFileDiffWithTC;
		private DevExpress.XtraBars.BarButtonItem barButtonItemViewInTotalCommanderLeft;
		private DevExpress.XtraBars.BarButtonItem barButtonItemViewInTotalCommanderRight;
		private DevExpress.XtraBars.BarButtonItem barButtonItemViewInExplorer;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExecSort;
		private DevExpress.XtraBars.BarSubItem barSubItemConversionFile;
		private DevExpress.XtraBars.BarButtonItem barButtonItemConversionUNIXMAC2DOS;
		private DevExpress.XtraBars.BarButtonItem barButtonItemConversionDOS2UNIX;
		private DevExpress.XtraBars.BarButtonItem barButtonItemConversionDOS2MAC;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrintPreview;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrintPageSetup;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowColumnGuideLine;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNoSplits;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSplitHorizontally;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSplitVertically;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSplitFourWay;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHelp;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAbout;
		private DevExpress.XtraBars.BarButtonItem barButtonItemIncrementalSearch;
		private DevExpress.XtraBars.BarButtonItem barButtonItemReverseIncrementalSearch;
		private DevExpress.XtraBars.BarSubItem barSubItemFileType;
		private DevExpress.XtraBars.BarStaticItem barStaticItemSpace;
		private DevExpress.XtraBars.BarButtonItem barButtonItemReopen;
		private DevExpress.XtraBars.BarSubItem barSubItemEncoding;
		private DevExpress.XtraBars.BarSubItem barSubItemCharEncoding;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowIndentationGuides;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAutoIndenting;
		private DevExpress.XtraBars.BarEditItem barEditItemIndentGuideLineColor;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEditIndentGuideLineColor;
		private DevExpress.XtraBars.BarEditItem barEditItemTabSize;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEditTabSize;
		private DevExpress.XtraEditors.PanelControl panelControlDrop;
		private DevExpress.XtraBars.BarButtonItem barButtonItemInsertDataTime;
		private DevExpress.XtraBars.BarButtonItem barButtonItemClipboardHistory;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCopyFullFileName;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCopyFileName;
		private DevExpress.XtraBars.BarButtonItem barButtonItemReadOnly;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCascadeWindow;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTileHorizontalWindow;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTileVerticalWindow;
		private DevExpress.XtraBars.BarButtonItem barButtonItemArrangeIconsWindow;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCaptureClipboard;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDec;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHex;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFtpSaveFile;
		private DevExpress.XtraBars.PopupMenu popupMenuEditor;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAppendGuidLine;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemComment;
		private DevExpress.XtraBars.BarButtonItem barButtonItemUncomment;
		private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditColorEditor;
		private DevExpress.XtraBars.BarEditItem barEditItemCopyColor;
		private DevExpress.XtraEditors.Repository.RepositoryItemColorEdit repositoryItemColorEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCopyLastClipboardHistory;
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowHighlightingSetup;
		#endregion

		#region コンストラクタ・デストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public XtraFormMdiMain()
		{

			// Options are loaded before InitializeComponent because the lines after it copy them
			// into the bar items. A missing or unreadable setup file falls back to default
			// EditOptions.
			this.editOptions = ClassFile.OpenClass(SyneTro.Setup.File.EditorSetupFileShortName) as EditOptions;
			if( null == this.editOptions)
				this.editOptions = new EditOptions();

			InitializeComponent();

			this.barButtonItemVirtualSpaceAtLineEnd.Down = editOptions.VirtualSpaceAtLineEndEnabled;
			this.barButtonItemVirtualSpaceAtDocumentEnd.Down = editOptions.VirtualSpaceAtDocumentEndEnabled;

			this.barButtonItemAutoIndenting.Down = (ActiproSoftware.SyntaxEditor.IndentType.Smart == editOptions.IndentType);

			this.barEditItemTabSize.EditValue = editOptions.TabSize;
			this.barButtonItemAutoConvertTabsToSpaces.Down = editOptions.AutoConvertTabsToSpaces;
			this.barButtonItemShowLineNumber.Down = editOptions.LineNumberMarginVisible;
			this.barButtonItemShowSpace.Down = editOptions.WhitespaceSpacesVisible;
			this.barButtonItemShowTab.Down = editOptions.WhitespaceTabsVisible;
			this.barButtonItemShowEndOfLine.Down = editOptions.WhitespaceLineEndsVisible;
			this.barButtonItemShowColumnGuideLine.Down = editOptions.ShowColumnGuide;
			this.barButtonItemShowIndentationGuides.Down = editOptions.IndentationGuidesVisible;
			this.barEditItemIndentGuideLineColor.EditValue = editOptions.IndentationGuideColor;

			this.saveTitle = this.Text;

			#region 既定値取得
			// 履歴
			this.RecentFiles = ClassFile.OpenClass("RecentFiles") as RecentFileCollection;
			// Each saved entry also rebuilds its recent-files menu item. A missing history file
			// starts an empty collection.
			if (null != this.RecentFiles)
			{
				// Each replay moves its entry to the top, so the last (oldest) entry goes first and
				// the saved order comes back.
				for (int iloop = this.RecentFiles.Count - 1; iloop >= 0; iloop--)
				{
					RecentFile last = this.RecentFiles[this.RecentFiles.Count - 1];
					MakeRecentFilesMenu(last.Server, last.DocumentFilename, last.RemoteFilename);
				}
			}
			else
				this.RecentFiles = new RecentFileCollection();
			// FTPサーバー
			this.FtpServers = ClassFile.OpenClass("FtpServers") as FtpServerCollection;
			if (null == this.FtpServers)
				this.FtpServers = new FtpServerCollection();
			else
			{
				for (int iloop = 0; iloop < this.FtpServers.Count; iloop++)
				{
					// FtpServerCollection.ID is raised to the largest ID among the loaded servers,
					// so IDs handed out for new servers continue past the saved ones instead of
					// colliding with them. A server with ID 7 loaded after one with ID 3 leaves
					// the counter at 7. Convert.ToInt32 throws if a stored ID is not numeric,
					// which aborts the constructor.
					if (FtpServerCollection.ID < Convert.ToInt32(this.FtpServers[iloop].ID))
						FtpServerCollection.ID = Convert.ToInt32(this.FtpServers[iloop].ID);
				}
			}
			// クリップボード
			this.CopyDatas = ClassFile.OpenClass("Clipboards") as CopyDataCollection;
			if (null == this.CopyDatas)
				this.CopyDatas = new CopyDataCollection();
			#endregion

			#region フォームサイズと位置
			this.WindowState = FormWindowState.Normal;
			this.StartPosition = FormStartPosition.WindowsDefaultBounds;
			// Saved bounds are only used when they overlap the working area of some screen, so a
			// position on a monitor that is no longer attached falls back to the default layout.
			// Rectangle.Empty means nothing has been saved yet.
			if (Settings.Default.WindowPosition != Rectangle.Empty && 
				this.IsVisibleOnAnyScreen(Settings.Default.WindowPosition))
			{
				this.StartPosition = FormStartPosition.Manual;
				this.DesktopBounds = Settings.Default.WindowPosition;
				this.WindowState = Settings.Default.WindowState;
			
			}
			else
			{
				// Default layout: the window sits against the right edge of the primary working
				// area with full working-area height. For a working area 1920 wide and a window
				// 800 wide, Left becomes 1120.
				this.Left = Screen.PrimaryScreen.WorkingArea.Right - this.Width;
				this.Top = 0;
				this.Height = Screen.PrimaryScreen.WorkingArea.Height;
			}
			#endregion

			// 1000 * 60 * 10 = 600000 ms. Elapsed is marshalled onto the window's thread, so the
			// handler walks MdiChildren on the UI thread.
			saveTimer.SynchronizingObject = this;
			saveTimer.Interval = 1000 * 60 * 10; // 10分
			saveTimer.Elapsed += new ElapsedEventHandler(saveTimer_Elapsed);
			saveTimer.Start();
		}

		/// <summary>
		/// 指定された矩形が画面内に表示されているかを返します。
		/// </summary>
		/// <param name="rect"></param>
		/// <returns></returns>
		private bool IsVisibleOnAnyScreen(Rectangle rect)
		{
			foreach (Screen screen in Screen.AllScreens)
			{
				if (screen.WorkingArea.IntersectsWith(rect))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// クローズイベント発行
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			#region 最大化になっていない状態で位置情報を保存
			// Minimized is stored as Normal, so the next start never opens minimized. Restoring to
			// Normal before reading DesktopBounds stores the restored bounds rather than the
			// maximized or minimized ones.
			if (WindowState == FormWindowState.Normal
				|| WindowState == FormWindowState.Maximized)
			{

				Settings.Default.WindowState = this.WindowState;
			}
			else
			{
				Settings.Default.WindowState = FormWindowState.Normal;
			}
			this.WindowState = FormWindowState.Normal;
			Settings.Default.WindowPosition = this.DesktopBounds;
			Settings.Default.Save();
			#endregion
		}

		/// <summary>
		/// オートセーブイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void saveTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			SaveLastOpenFiles();
			FormI4Editor_Editor_Message(SyneTro.StringLib.AutoSaveOpenFiles);
		}

		/// <summary>
		/// ウィンドウメッセージ
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			try
			{
				switch ((WinMessageStruct)m.Msg)
				{
					case WinMessageStruct.COPYDATA:
						// The lParam of WM_COPYDATA is read as a MessageStruct whose lpData is
						// treated as a file path. Paths that do not exist are dropped without a
						// message.
						MessageStruct mc = (MessageStruct)m.GetLParam(typeof(MessageStruct));
						if (!System.IO.File.Exists(mc.lpData))
							return;

						this.OpenEditor(mc.lpData);
						break;

					case WinMessageStruct.WM_DRAWCLIPBOARD:
						if (!this.IsCopyMe)
						{
							try
							{
								// The flag is set before the clipboard is read and cleared in
								// finally, so a WM_DRAWCLIPBOARD that arrives while this block is
								// running skips the capture and is only forwarded down the chain.
								this.IsCopyMe = true; // 他のプロセスからのクリップボード監視を無効に

								IDataObject ob = Clipboard.GetDataObject();

								CopyData data = new CopyData();
								if (ob.GetDataPresent(DataFormats.Html))
								{
									string str = ob.GetData(DataFormats.Html) as string;
									if (!String.IsNullOrEmpty(str))
									{
										byte[] mbytes = System.Text.Encoding.Default.GetBytes(str);
										str = System.Text.Encoding.UTF8.GetString(mbytes);
									}
								}
								if (ob.GetDataPresent(DataFormats.Rtf))
								{
									data.Rtf = ob.GetData(DataFormats.Rtf) as string;
								}
								if (ob.GetDataPresent(DataFormats.Text))
								{
									data.Text = ob.GetData(DataFormats.Text) as string;
								}
								if (ob.GetDataPresent(DataFormats.UnicodeText))
								{
									data.UnicodeText = ob.GetData(DataFormats.UnicodeText) as string;
								}

								// An entry is only added to the history when at least one format
								// has content. Html and XMLSpreadsheet are tested here but never
								// filled in this method, so in practice Rtf, Text or UnicodeText
								// decides.
								if (!String.IsNullOrEmpty(data.Html) || !String.IsNullOrEmpty(data.Rtf) || !String.IsNullOrEmpty(data.Text) || !String.IsNullOrEmpty(data.UnicodeText) || !String.IsNullOrEmpty(data.XMLSpreadsheet))
								{
									CopyDatas.Add(data);
								}
							}
							catch (ExternalException exte)
							{
								Debug.WriteLine("InteropServices.ExternalException: {0}", exte.Message);
								Util.SendMessage(this._ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
								return;
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.ToString());
								Util.SendMessage(this._ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
								return;
							}
							finally
							{
								this.IsCopyMe = false;
							}
						}
						// The message is forwarded to the next viewer even when capture was
						// skipped, so other clipboard viewers in the chain keep receiving
						// notifications. The catch blocks forward it before their early returns.
						Util.SendMessage(this._ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
						break;

					case WinMessageStruct.WM_CHANGECBCHAIN:
						Debug.WriteLine("WM_CHANGECBCHAIN: lParam: " + m.LParam.ToString(), "WndProc");
						// クリップボードビューアチェーン： 次のウィンドウがこのウィンドウだったら、
						// アプリケーションは、次のクリップボードビューア ウィンドウのハンドルと
						// して、wParam パラメータ内でメッセージを渡されたハンドルを保存しなくては
						// なりません。それ以外の場合は、パラメータ lParam で渡されたハンドルに、
						// メッセージが送られるべきです。

						if (m.WParam == this._ClipboardViewerNext)
						{
							_ClipboardViewerNext = m.LParam;
						}
						else
						{
							Util.SendMessage(_ClipboardViewerNext, m.Msg, m.WParam, m.LParam);
						}
						break;
					case WinMessageStruct.WM_QUERYENDSESSION:
					case WinMessageStruct.WM_ENDSESSION:
					case WinMessageStruct.WM_DESTROY:
						base.WndProc(ref m);
						break;
					default:
						base.WndProc(ref m);
						break;
				}
			}
			catch(Exception ex) { MessageBox.Show(ex.Message); }
		}

		private void RegisterClipboardViewer()
		{
			_ClipboardViewerNext = Util.SetClipboardViewer(this.Handle);
		}

		private void UnregisterClipboardViewer()
		{
			Util.ChangeClipboardChain(this.Handle, _ClipboardViewerNext);
		}

		/// <summary>
		/// 以前編集していたファイルを保存します。
		/// </summary>
		private void SaveLastOpenFiles()
		{
			try
			{
				LastOpenFileCollection lastOpenFiles = new LastOpenFileCollection();
				for (int iLoop = 0; iLoop < this.MdiChildren.Length; iLoop++)
				{
					// Only children whose AccessibleName is "I4Editor" are treated as editors;
					// other MDI children are skipped.
					if (this.MdiChildren[iLoop].AccessibleName == "I4Editor")
					{
						XtraFormI4Editor xfrmi4ed = this.MdiChildren[iLoop] as XtraFormI4Editor;
						// Files opened over FTP are left out of the list, as are new documents
						// with no changes. A new document that has been modified is still saved.
						if (!String.IsNullOrEmpty(xfrmi4ed.RemoteFileName) || (xfrmi4ed.I4Edit.NewFile && !xfrmi4ed.I4Edit.Modified))
							continue;
						lastOpenFiles.Add(xfrmi4ed.I4Edit);
					}
				}
				ClassFile.SaveClass("LastOpenFiles", lastOpenFiles);
			}
			catch
			{}
		}


		private void XtraFormMdiMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			System.Diagnostics.Debug.WriteLine("FormClosing");
			// A save prompt cancelled in an editor cancels the exit: nothing is saved or cleaned up.
			if (e.Cancel) return;
			isClosing = true;
			// The window leaves the clipboard viewer chain first so the chain is relinked before
			// the handle goes away.
			this.UnregisterClipboardViewer();

			SaveSetup();
			SaveLastOpenFiles();

			ClassFile.SaveClass("RecentFiles", this.RecentFiles);
			ClassFile.SaveClass("Clipboards", this.CopyDatas);
			// 作業フォルダを掃除します。
			if (!String.IsNullOrEmpty(editOptions.FtpTempFolder))
			{
				try
				{
					// Only files directly inside the FTP work folder are deleted; subfolders are
					// not touched. The first failure stops the remaining deletions and is ignored.
					foreach (string file in System.IO.Directory.GetFiles(editOptions.FtpTempFolder))
					{
						System.IO.File.Delete(file);
					}
				}
				catch { }

			}
		}
	
		/// <summary>
		/// フォイルの保存
		/// </summary>
		private void SaveSetup()
		{
			ClassFile.SaveClass(SyneTro.Setup.File.EditorSetupFileShortName, this.editOptions);
		}
		#endregion

		#region ファイルメニューバー＆ボタン
		private void barButtonItemTabMdi_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Setting MdiParent to null turns off the tabbed view and returns the children to
			// normal MDI windows.
			this.xtraTabbedMdiManagerMain.MdiParent = (this.barButtonItemTabMdi.Down ? this : null);
		}

		/// <summary>
		/// 新規作成
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barButtonItemNewFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.OpenEditor();
		}

		/// <summary>
		/// ファイルを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void barButtonItemOpenFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.DefaultExt = "";
				dialog.Filter = "All files (*.*)|*.*|Text files (*.txt)|*.txt";
				dialog.Multiselect = true;
				dialog.InitialDirectory = EditOptions.LastOpenFolder;
				if (dialog.ShowDialog() == DialogResult.OK)
					if (dialog.FileName.Length > 0)
					{
						for (int iLoop = 0; iLoop < dialog.FileNames.Length; iLoop++)
						{
							this.OpenEditor(dialog.FileNames[iLoop]);
						}
						EditOptions.LastOpenFolder = Path.GetDirectoryName(dialog.FileName);
						SaveSetup();
					}
			}
		}
		#endregion

		#region エディタ非公開処理
		/// <summary> 
		/// ## エディタを開きます。
		/// </summary>
		/// <returns>開いたエディタ</returns>
		public XtraFormI4Editor OpenEditor()
		{
			return this.OpenEditor(String.Empty);
		}

		/// <summary>
		/// ## 指定したファイルを開きます。
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public XtraFormI4Editor OpenEditor(string fileName)
		{
			return OpenEditor(null, fileName, String.Empty);
		}

		/// <summary>
		/// ## エディタを開きます。
		/// </summary>
		/// <param name="server">サーバー設定</param>
		/// <param name="fileName">エディタのファイル名</param>
		/// <param name="remoteFileName">リモートファイル名</param>
		/// <returns>エディタ</returns>
		public XtraFormI4Editor OpenEditor(FtpServer server, string fileName, string remoteFileName)
		{
			XtraFormI4Editor xfrmi4ed = null;
			try
			{
				// An empty file name creates a new blank document. A non-empty name that is
				// already open returns null without opening a second editor.
				if (fileName.Length != 0)
				{
					if (this.CheckOpened(server, fileName, remoteFileName))
						return null;

					// Only local files are checked for existence; with a server set, fileName is
					// not checked here.
					if(null == server)
					{
						if (!System.IO.File.Exists(fileName))
						{
							DevExpress.XtraEditors.XtraMessageBox.Show(
								this,
								String.Format(SyneTro.StringLib.Error_File_Not_Found, fileName),
								this.Text,
								MessageBoxButtons.OK,
								MessageBoxIcon.Hand);
							return null;
						}
					}
				}
				// フォーム生成
				xfrmi4ed = new XtraFormI4Editor();

				#region ＩＦ定義
				// マクロ記録
				xfrmi4ed.Editor_MacroRecordingStateChanged += new EventHandler(FormI4Editor_Editor_MacroRecordingStateChanged);
				// 実行取消
				xfrmi4ed.Editor_DocumentUndoRedoStateChanged += new UndoRedoStateChangedEventHandler(FormI4Editor_Editor_DocumentUndoRedoStateChanged);
				// 選択範囲の変更
				xfrmi4ed.Editor_SelectionChanged += new SelectionEventHandler(FormI4Editor_Editor_SelectionChanged);
				// ポップアップメニューを表示
				xfrmi4ed.Editor_ShowPopupMenu += new EventHandler(FormI4Editor_Editor_ShowPopupMenu);
				// 上書きモードが変更されたとき
				xfrmi4ed.Editor_OverwriteModeChanged += new EventHandler(FormI4Editor_Editor_OverwriteModeChanged);
				// ドキュメント保存
				xfrmi4ed.Editor_Saved += new SyneTro.I4EditComponent.EditorSavedHandler(FormI4Editor_Editor_Saved);
				// ドキュメントオープン
				xfrmi4ed.Editor_Opened += new SyneTro.I4EditComponent.EditorOpenedHandler(FormI4Editor_Editor_Opened);
				// ドキュメントクローズ
				xfrmi4ed.Editor_Closed += new XtraFormI4Editor.EditorClosedEventHandler(FormI4Editor_Editor_Closed);
				// メッセージ
				xfrmi4ed.Editor_Message += new SyneTro.I4EditComponent.EditorMessageHandler(FormI4Editor_Editor_Message);
				// ドキュメント変更
				xfrmi4ed.Editor_DocumentModifiedChanged += new EventHandler(FormI4Editor_Editor_DocumentModifiedChanged);
				// エディタ取得フォーカス
				xfrmi4ed.Editor_Enter += new EventHandler(FormI4Editor_Editor_Enter);
				// エディタフォーカス失う
				xfrmi4ed.Editor_Leave += new EventHandler(FormI4Editor_Editor_Leave);
				// ファイルドロップ
				xfrmi4ed.Editor_FileDrop += new SyneTro.I4EditComponent.EditorFileDropHandler(FormI4Editor_Editor_FileDrop);
				// 検索オプションを全ファイルに適用
				xfrmi4ed.Editor_ApplyFindOptionAllFiles += new SyneTro.I4EditComponent.EditorApplyFindOptionAllFilesHandler(FormI4Editor_Editor_ApplyFindOptionAllFiles);
				// フォントサイズ変更
				xfrmi4ed.Editor_EditorChangedFontSize += new SyneTro.I4EditComponent.EditorChangedFontSizeHandler(FormI4Editor_Editor_EditorChangedFontSize);
				#endregion

				// The editor is initialised with the shared options before it is opened, so a new
				// document starts with the current settings.
				xfrmi4ed.I4Edit.EditorInit(this.editOptions);
				// MDIフォーム設定
				xfrmi4ed.MdiParent = this;
				if (fileName.Length == 0)
					xfrmi4ed.New();
				else
				{
					// A file that cannot be read has been reported by Open; its editor is dropped
					// and the file only goes into recent files after Open succeeds.
					if (!xfrmi4ed.Open(server, fileName, remoteFileName, false))
					{
						xfrmi4ed.Dispose();
						return null;
					}
					this.MakeRecentFilesMenu(server, fileName, remoteFileName);
				}
				// 表示
				xfrmi4ed.Show();
				xfrmi4ed.I4Edit.Focus();
				SetMdiTabIcon();

				return xfrmi4ed;
			}
			catch (Exception ex)
			{
				// Any failure while creating or opening the editor is shown, the partly built
				// editor is dropped and null is returned, so callers must handle a null result.
				if (null != xfrmi4ed) xfrmi4ed.Dispose();
				DevExpress.XtraEditors.XtraMessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
		}

		private void FormI4Editor_Editor_Closed(uint key)
		{
			// Mono raises no MdiChildActivate when a child closes: the window follows the child
			// that is active now, or shows that none is open. Not while the window itself closes:
			// its FTP work folder is cleared by then, and the refresh would ask about those files.
			if (!isClosing) XtraFormMdiMain_MdiChildActivate(this, EventArgs.Empty);
		}

		private void FormI4Editor_Editor_EditorChangedFontSize(float size)
		{
			// This assumes an active editor. CurrentEditor returns null when the active child is
			// not an XtraFormI4Editor or has no document.
			if (this.CurrentEditor.ColumnMode)
				this.editOptions.ColumnModeFont = new Font(editOptions.ColumnModeFont.FontFamily, size);
			else
				this.editOptions.NormalModeFont = new Font(editOptions.NormalModeFont.FontFamily, size);
		}
		#endregion
	}
	#endregion
}
