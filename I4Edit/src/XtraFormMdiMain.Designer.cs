namespace I4Edit
{
    partial class XtraFormMdiMain
    {
        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormMdiMain));
            this.barManagerMain = new DevExpress.XtraBars.BarManager(this.components);
            this.barManu = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemNewFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemRecentFiles = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemCloseFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCloseAllFiles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReopen = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveAsFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveAllFiles = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFtpOpenFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFtpSaveFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExecSort = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemConversionFile = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemConversionUNIXMAC2DOS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConversionDOS2UNIX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemConversionDOS2MAC = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemCharEncoding = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemPrintFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintPreview = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintPageSetup = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemExit = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemEdit = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemUndo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRedo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectWord = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSelectToMatchingBracket = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCut = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVirtualSpaceAtLineEnd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemVirtualSpaceAtDocumentEnd = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInsertDataTime = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemComment = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemUncomment = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemSearch = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemFind = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFindPrev = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFineNext = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReplace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemGotoLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemToggleBookmark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrevBookmark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNextBookmark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClearBookmark = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemIncrementalSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemReverseIncrementalSearch = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemFormat = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemTabToSpace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSpaceToTab = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTrimTailingSpace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDeleteBlankLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemIndent = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOutdent = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAutoIndenting = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemToUpperCase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemToLowerCase = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCapitalize = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInvertCase = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemTabSize = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemSpinEditTabSize = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.barButtonItemAutoConvertTabsToSpaces = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemColumn = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemColumnMode = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInsertFillColumns = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemInsertNumber = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSumColumns = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLeftJustify = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCenterJustify = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRightJustify = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemMarco = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemEditorMacroRun = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditorMacroRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditorMacroPause = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEditorMacroCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemFont = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowLineNumber = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowSpace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowTab = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowEndOfLine = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemLanguage = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemLanguageNone = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageAssembly = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageBatch = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageC = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageCSharp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageCpp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageCSS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageHTML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageINIFile = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageJava = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageJScript = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageJson = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageLua = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageMsil = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguagePascal = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguagePerl = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguagePHP = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguagePowerShell = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguagePython = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageRtf = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageRuby = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageSQL = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageVBDotNet = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageVBScript = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageXAML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageXML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemLanguageCustom = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSetColumnGuideLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowColumnGuideLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAppendGuidLine = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemShowIndentationGuides = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemIndentGuideLineColor = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEditIndentGuideLineColor = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.barButtonItemShowHighlightingSetup = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemTool = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemCaptureClipboard = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyLastClipboardHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClipboardHistory = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyFileName = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCopyFullFileName = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemViewInExplorer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemViewInTotalCommanderLeft = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemViewInTotalCommanderRight = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFileDiffWithTC = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemOpenInWindowsPopupMenu = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemCopyColor = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemColorEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemColorEdit();
            this.barSubItemWindow = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemTabMdi = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNoSplits = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSplitHorizontally = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSplitVertically = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSplitFourWay = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCascadeWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTileHorizontalWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTileVerticalWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemArrangeIconsWindow = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.Bar();
            this.barStaticItemEditorInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemDec = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHex = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItemFileInfo = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItemStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barSubItemEncoding = new DevExpress.XtraBars.BarSubItem();
            this.barSubItemFileType = new DevExpress.XtraBars.BarSubItem();
            this.barStaticItemOverwriteMode = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItemReadOnly = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barStaticItemSpace = new DevExpress.XtraBars.BarStaticItem();
            this.repositoryItemPopupContainerEditColorEditor = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.xtraTabbedMdiManagerMain = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager(this.components);
            this.imageCollectionTab = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControlDrop = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuEditor = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditTabSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEditIndentGuideLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditColorEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManagerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDrop)).BeginInit();
            this.panelControlDrop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // barManagerMain
            // 
            this.barManagerMain.AllowCustomization = false;
            this.barManagerMain.AllowMoveBarOnToolbar = false;
            this.barManagerMain.AllowQuickCustomization = false;
            this.barManagerMain.AllowShowToolbarsPopup = false;
            this.barManagerMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barManu,
            this.barStatus});
            this.barManagerMain.DockControls.Add(this.barDockControlTop);
            this.barManagerMain.DockControls.Add(this.barDockControlBottom);
            this.barManagerMain.DockControls.Add(this.barDockControlLeft);
            this.barManagerMain.DockControls.Add(this.barDockControlRight);
            this.barManagerMain.Form = this;
            this.barManagerMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemFile,
            this.barButtonItemNewFile,
            this.barButtonItemOpenFile,
            this.barButtonItemCloseFile,
            this.barButtonItemCloseAllFiles,
            this.barButtonItemFtpOpenFile,
            this.barButtonItemSaveFile,
            this.barButtonItemSaveAsFile,
            this.barButtonItemSaveAllFiles,
            this.barButtonItemPrintFile,
            this.barSubItemRecentFiles,
            this.barButtonItemExit,
            this.barSubItemEdit,
            this.barSubItemSearch,
            this.barSubItemColumn,
            this.barButtonItemCopy,
            this.barButtonItemUndo,
            this.barButtonItemRedo,
            this.barButtonItemPaste,
            this.barSubItemWindow,
            this.barButtonItemTabMdi,
            this.barButtonItemColumnMode,
            this.barButtonItemInsertFillColumns,
            this.barButtonItemInsertNumber,
            this.barButtonItemSumColumns,
            this.barButtonItemSelectAll,
            this.barButtonItemSelectWord,
            this.barButtonItemFind,
            this.barButtonItemReplace,
            this.barButtonItemFineNext,
            this.barButtonItemFindPrev,
            this.barButtonItemGotoLine,
            this.barButtonItemCut,
            this.barButtonItemToggleBookmark,
            this.barButtonItemPrevBookmark,
            this.barButtonItemNextBookmark,
            this.barSubItemView,
            this.barButtonItemFont,
            this.barButtonItemSetColumnGuideLine,
            this.barButtonItemTabToSpace,
            this.barButtonItemSpaceToTab,
            this.barButtonItemIndent,
            this.barButtonItemOutdent,
            this.barButtonItemTrimTailingSpace,
            this.barSubItemFormat,
            this.barButtonItemDeleteBlankLine,
            this.barSubItemMarco,
            this.barStaticItemStatus,
            this.barButtonItemEditorMacroRun,
            this.barButtonItemEditorMacroRecord,
            this.barButtonItemEditorMacroPause,
            this.barButtonItemEditorMacroCancel,
            this.barStaticItemOverwriteMode,
            this.barStaticItemFileInfo,
            this.barStaticItemEditorInfo,
            this.barButtonItemLeftJustify,
            this.barButtonItemRightJustify,
            this.barButtonItemCenterJustify,
            this.barButtonItemToUpperCase,
            this.barButtonItemToLowerCase,
            this.barButtonItemCapitalize,
            this.barButtonItemInvertCase,
            this.barButtonItemClearBookmark,
            this.barSubItemLanguage,
            this.barButtonItemLanguageAssembly,
            this.barButtonItemLanguageBatch,
            this.barButtonItemLanguageC,
            this.barButtonItemLanguageCSharp,
            this.barButtonItemLanguageCpp,
            this.barButtonItemLanguageCSS,
            this.barButtonItemLanguageHTML,
            this.barButtonItemLanguageINIFile,
            this.barButtonItemLanguageJava,
            this.barButtonItemLanguageJScript,
            this.barButtonItemLanguageJson,
            this.barButtonItemLanguageLua,
            this.barButtonItemLanguageMsil,
            this.barButtonItemLanguagePascal,
            this.barButtonItemLanguagePerl,
            this.barButtonItemLanguagePHP,
            this.barButtonItemLanguagePowerShell,
            this.barButtonItemLanguagePython,
            this.barButtonItemLanguageRtf,
            this.barButtonItemLanguageRuby,
            this.barButtonItemLanguageSQL,
            this.barButtonItemLanguageVBDotNet,
            this.barButtonItemLanguageVBScript,
            this.barButtonItemLanguageXAML,
            this.barButtonItemLanguageXML,
            this.barButtonItemLanguageCustom,
            this.barButtonItemLanguageNone,
            this.barButtonItemShowLineNumber,
            this.barButtonItemShowTab,
            this.barButtonItemShowSpace,
            this.barButtonItemShowEndOfLine,
            this.barButtonItemAutoConvertTabsToSpaces,
            this.barButtonItemSelectToMatchingBracket,
            this.barButtonItemVirtualSpaceAtDocumentEnd,
            this.barButtonItemVirtualSpaceAtLineEnd,
            this.barSubItemTool,
            this.barButtonItemOpenInWindowsPopupMenu,
            this.barButtonItemFileDiffWithTC,
            this.barButtonItemViewInTotalCommanderLeft,
            this.barButtonItemViewInTotalCommanderRight,
            this.barButtonItemViewInExplorer,
            this.barButtonItemExecSort,
            this.barSubItemConversionFile,
            this.barButtonItemConversionDOS2UNIX,
            this.barButtonItemConversionUNIXMAC2DOS,
            this.barButtonItemConversionDOS2MAC,
            this.barButtonItemPrintPreview,
            this.barButtonItemPrintPageSetup,
            this.barButtonItemShowColumnGuideLine,
            this.barButtonItemSplitHorizontally,
            this.barButtonItemSplitVertically,
            this.barButtonItemSplitFourWay,
            this.barButtonItemNoSplits,
            this.barButtonItemAbout,
            this.barButtonItemHelp,
            this.barButtonItemIncrementalSearch,
            this.barButtonItemReverseIncrementalSearch,
            this.barSubItemFileType,
            this.barStaticItemSpace,
            this.barButtonItemReopen,
            this.barSubItemEncoding,
            this.barSubItemCharEncoding,
            this.barButtonItemShowIndentationGuides,
            this.barButtonItemAutoIndenting,
            this.barEditItemIndentGuideLineColor,
            this.barEditItemTabSize,
            this.barButtonItemInsertDataTime,
            this.barButtonItemClipboardHistory,
            this.barButtonItemCopyFullFileName,
            this.barButtonItemCopyFileName,
            this.barButtonItemReadOnly,
            this.barButtonItemCascadeWindow,
            this.barButtonItemTileHorizontalWindow,
            this.barButtonItemTileVerticalWindow,
            this.barButtonItemArrangeIconsWindow,
            this.barButtonItemCaptureClipboard,
            this.barButtonItemHex,
            this.barButtonItemDec,
            this.barButtonItemFtpSaveFile,
            this.barButtonItemAppendGuidLine,
            this.barButtonItemComment,
            this.barButtonItemUncomment,
            this.barEditItemCopyColor,
            this.barButtonItemCopyLastClipboardHistory,
            this.barButtonItemShowHighlightingSetup});
            this.barManagerMain.MainMenu = this.barManu;
            this.barManagerMain.MaxItemId = 182;
            this.barManagerMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEditIndentGuideLineColor,
            this.repositoryItemSpinEditTabSize,
            this.repositoryItemPopupContainerEditColorEditor,
            this.repositoryItemLookUpEdit1,
            this.repositoryItemColorEdit1});
            this.barManagerMain.StatusBar = this.barStatus;
            this.barManagerMain.UseF10KeyForMenu = false;
            // 
            // barManu
            // 
            this.barManu.BarName = "Main menu";
            this.barManu.DockCol = 0;
            this.barManu.DockRow = 0;
            this.barManu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barManu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemSearch),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFormat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemColumn),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemMarco),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemTool),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCaptureClipboard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClipboardHistory)});
            this.barManu.OptionsBar.AllowQuickCustomization = false;
            this.barManu.OptionsBar.DrawDragBorder = false;
            this.barManu.OptionsBar.MultiLine = true;
            this.barManu.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barManu, "barManu");
            // 
            // barSubItemFile
            // 
            resources.ApplyResources(this.barSubItemFile, "barSubItemFile");
            this.barSubItemFile.Id = 0;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemRecentFiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseAllFiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReopen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveAsFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveAllFiles),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFtpOpenFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFtpSaveFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExecSort, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemConversionFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCharEncoding),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintFile, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintPreview),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintPageSetup),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExit, true)});
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barButtonItemNewFile
            // 
            resources.ApplyResources(this.barButtonItemNewFile, "barButtonItemNewFile");
            this.barButtonItemNewFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewFile.Glyph")));
            this.barButtonItemNewFile.Id = 1;
            this.barButtonItemNewFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.barButtonItemNewFile.Name = "barButtonItemNewFile";
            this.barButtonItemNewFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewFile_ItemClick);
            // 
            // barButtonItemOpenFile
            // 
            resources.ApplyResources(this.barButtonItemOpenFile, "barButtonItemOpenFile");
            this.barButtonItemOpenFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemOpenFile.Glyph")));
            this.barButtonItemOpenFile.Id = 2;
            this.barButtonItemOpenFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.barButtonItemOpenFile.Name = "barButtonItemOpenFile";
            this.barButtonItemOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenFile_ItemClick);
            // 
            // barSubItemRecentFiles
            // 
            resources.ApplyResources(this.barSubItemRecentFiles, "barSubItemRecentFiles");
            this.barSubItemRecentFiles.Id = 12;
            this.barSubItemRecentFiles.Name = "barSubItemRecentFiles";
            // 
            // barButtonItemCloseFile
            // 
            resources.ApplyResources(this.barButtonItemCloseFile, "barButtonItemCloseFile");
            this.barButtonItemCloseFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCloseFile.Glyph")));
            this.barButtonItemCloseFile.Id = 3;
            this.barButtonItemCloseFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4));
            this.barButtonItemCloseFile.Name = "barButtonItemCloseFile";
            this.barButtonItemCloseFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseFile_ItemClick);
            // 
            // barButtonItemCloseAllFiles
            // 
            resources.ApplyResources(this.barButtonItemCloseAllFiles, "barButtonItemCloseAllFiles");
            this.barButtonItemCloseAllFiles.Id = 4;
            this.barButtonItemCloseAllFiles.Name = "barButtonItemCloseAllFiles";
            this.barButtonItemCloseAllFiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCloseAllFiles_ItemClick);
            // 
            // barButtonItemReopen
            // 
            resources.ApplyResources(this.barButtonItemReopen, "barButtonItemReopen");
            this.barButtonItemReopen.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemReopen.Glyph")));
            this.barButtonItemReopen.Id = 144;
            this.barButtonItemReopen.Name = "barButtonItemReopen";
            this.barButtonItemReopen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReopen_ItemClick);
            // 
            // barButtonItemSaveFile
            // 
            resources.ApplyResources(this.barButtonItemSaveFile, "barButtonItemSaveFile");
            this.barButtonItemSaveFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSaveFile.Glyph")));
            this.barButtonItemSaveFile.Id = 6;
            this.barButtonItemSaveFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.barButtonItemSaveFile.Name = "barButtonItemSaveFile";
            this.barButtonItemSaveFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveFile_ItemClick);
            // 
            // barButtonItemSaveAsFile
            // 
            resources.ApplyResources(this.barButtonItemSaveAsFile, "barButtonItemSaveAsFile");
            this.barButtonItemSaveAsFile.Id = 7;
            this.barButtonItemSaveAsFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F12);
            this.barButtonItemSaveAsFile.Name = "barButtonItemSaveAsFile";
            this.barButtonItemSaveAsFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveAsFile_ItemClick);
            // 
            // barButtonItemSaveAllFiles
            // 
            resources.ApplyResources(this.barButtonItemSaveAllFiles, "barButtonItemSaveAllFiles");
            this.barButtonItemSaveAllFiles.Id = 8;
            this.barButtonItemSaveAllFiles.Name = "barButtonItemSaveAllFiles";
            this.barButtonItemSaveAllFiles.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveAllFiles_ItemClick);
            // 
            // barButtonItemFtpOpenFile
            // 
            resources.ApplyResources(this.barButtonItemFtpOpenFile, "barButtonItemFtpOpenFile");
            this.barButtonItemFtpOpenFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFtpOpenFile.Glyph")));
            this.barButtonItemFtpOpenFile.Id = 5;
            this.barButtonItemFtpOpenFile.Name = "barButtonItemFtpOpenFile";
            this.barButtonItemFtpOpenFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFtpOpenFile_ItemClick);
            // 
            // barButtonItemFtpSaveFile
            // 
            resources.ApplyResources(this.barButtonItemFtpSaveFile, "barButtonItemFtpSaveFile");
            this.barButtonItemFtpSaveFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFtpSaveFile.Glyph")));
            this.barButtonItemFtpSaveFile.Id = 170;
            this.barButtonItemFtpSaveFile.Name = "barButtonItemFtpSaveFile";
            this.barButtonItemFtpSaveFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFtpSaveFile_ItemClick);
            // 
            // barButtonItemExecSort
            // 
            resources.ApplyResources(this.barButtonItemExecSort, "barButtonItemExecSort");
            this.barButtonItemExecSort.Id = 121;
            this.barButtonItemExecSort.Name = "barButtonItemExecSort";
            this.barButtonItemExecSort.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExecSort_ItemClick);
            // 
            // barSubItemConversionFile
            // 
            resources.ApplyResources(this.barSubItemConversionFile, "barSubItemConversionFile");
            this.barSubItemConversionFile.Id = 123;
            this.barSubItemConversionFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConversionUNIXMAC2DOS),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConversionDOS2UNIX),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConversionDOS2MAC)});
            this.barSubItemConversionFile.Name = "barSubItemConversionFile";
            // 
            // barButtonItemConversionUNIXMAC2DOS
            // 
            resources.ApplyResources(this.barButtonItemConversionUNIXMAC2DOS, "barButtonItemConversionUNIXMAC2DOS");
            this.barButtonItemConversionUNIXMAC2DOS.Id = 125;
            this.barButtonItemConversionUNIXMAC2DOS.Name = "barButtonItemConversionUNIXMAC2DOS";
            this.barButtonItemConversionUNIXMAC2DOS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConversionUNIXMAC2DOS_ItemClick);
            // 
            // barButtonItemConversionDOS2UNIX
            // 
            resources.ApplyResources(this.barButtonItemConversionDOS2UNIX, "barButtonItemConversionDOS2UNIX");
            this.barButtonItemConversionDOS2UNIX.Id = 124;
            this.barButtonItemConversionDOS2UNIX.Name = "barButtonItemConversionDOS2UNIX";
            this.barButtonItemConversionDOS2UNIX.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConversionDOS2UNIX_ItemClick);
            // 
            // barButtonItemConversionDOS2MAC
            // 
            resources.ApplyResources(this.barButtonItemConversionDOS2MAC, "barButtonItemConversionDOS2MAC");
            this.barButtonItemConversionDOS2MAC.Id = 126;
            this.barButtonItemConversionDOS2MAC.Name = "barButtonItemConversionDOS2MAC";
            this.barButtonItemConversionDOS2MAC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemConversionDOS2MAC_ItemClick);
            // 
            // barSubItemCharEncoding
            // 
            resources.ApplyResources(this.barSubItemCharEncoding, "barSubItemCharEncoding");
            this.barSubItemCharEncoding.Id = 146;
            this.barSubItemCharEncoding.Name = "barSubItemCharEncoding";
            // 
            // barButtonItemPrintFile
            // 
            resources.ApplyResources(this.barButtonItemPrintFile, "barButtonItemPrintFile");
            this.barButtonItemPrintFile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrintFile.Glyph")));
            this.barButtonItemPrintFile.Id = 11;
            this.barButtonItemPrintFile.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.barButtonItemPrintFile.Name = "barButtonItemPrintFile";
            this.barButtonItemPrintFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintFile_ItemClick);
            // 
            // barButtonItemPrintPreview
            // 
            resources.ApplyResources(this.barButtonItemPrintPreview, "barButtonItemPrintPreview");
            this.barButtonItemPrintPreview.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrintPreview.Glyph")));
            this.barButtonItemPrintPreview.Id = 127;
            this.barButtonItemPrintPreview.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.barButtonItemPrintPreview.Name = "barButtonItemPrintPreview";
            this.barButtonItemPrintPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintPreview_ItemClick);
            // 
            // barButtonItemPrintPageSetup
            // 
            resources.ApplyResources(this.barButtonItemPrintPageSetup, "barButtonItemPrintPageSetup");
            this.barButtonItemPrintPageSetup.Id = 128;
            this.barButtonItemPrintPageSetup.Name = "barButtonItemPrintPageSetup";
            this.barButtonItemPrintPageSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintPageSetup_ItemClick);
            // 
            // barButtonItemExit
            // 
            resources.ApplyResources(this.barButtonItemExit, "barButtonItemExit");
            this.barButtonItemExit.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemExit.Glyph")));
            this.barButtonItemExit.Id = 13;
            this.barButtonItemExit.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4));
            this.barButtonItemExit.Name = "barButtonItemExit";
            this.barButtonItemExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExit_ItemClick);
            // 
            // barSubItemEdit
            // 
            resources.ApplyResources(this.barSubItemEdit, "barSubItemEdit");
            this.barSubItemEdit.Id = 14;
            this.barSubItemEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUndo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectWord),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectToMatchingBracket),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemVirtualSpaceAtLineEnd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemVirtualSpaceAtDocumentEnd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInsertDataTime, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemComment, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUncomment)});
            this.barSubItemEdit.Name = "barSubItemEdit";
            this.barSubItemEdit.PaintMenuBar += new DevExpress.XtraBars.BarCustomDrawEventHandler(this.barSubItemEdit_PaintMenuBar);
            // 
            // barButtonItemUndo
            // 
            resources.ApplyResources(this.barButtonItemUndo, "barButtonItemUndo");
            this.barButtonItemUndo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUndo.Glyph")));
            this.barButtonItemUndo.Id = 19;
            this.barButtonItemUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
            this.barButtonItemUndo.Name = "barButtonItemUndo";
            this.barButtonItemUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUndo_ItemClick);
            // 
            // barButtonItemRedo
            // 
            resources.ApplyResources(this.barButtonItemRedo, "barButtonItemRedo");
            this.barButtonItemRedo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemRedo.Glyph")));
            this.barButtonItemRedo.Id = 20;
            this.barButtonItemRedo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y));
            this.barButtonItemRedo.Name = "barButtonItemRedo";
            this.barButtonItemRedo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRedo_ItemClick);
            // 
            // barButtonItemSelectAll
            // 
            resources.ApplyResources(this.barButtonItemSelectAll, "barButtonItemSelectAll");
            this.barButtonItemSelectAll.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.Glyph")));
            this.barButtonItemSelectAll.Id = 28;
            this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A));
            this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
            this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
            // 
            // barButtonItemSelectWord
            // 
            resources.ApplyResources(this.barButtonItemSelectWord, "barButtonItemSelectWord");
            this.barButtonItemSelectWord.Id = 29;
            this.barButtonItemSelectWord.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.J));
            this.barButtonItemSelectWord.Name = "barButtonItemSelectWord";
            this.barButtonItemSelectWord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectWord_ItemClick);
            // 
            // barButtonItemSelectToMatchingBracket
            // 
            resources.ApplyResources(this.barButtonItemSelectToMatchingBracket, "barButtonItemSelectToMatchingBracket");
            this.barButtonItemSelectToMatchingBracket.Id = 109;
            this.barButtonItemSelectToMatchingBracket.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B));
            this.barButtonItemSelectToMatchingBracket.Name = "barButtonItemSelectToMatchingBracket";
            this.barButtonItemSelectToMatchingBracket.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectToMatchingBracket_ItemClick);
            // 
            // barButtonItemCopy
            // 
            resources.ApplyResources(this.barButtonItemCopy, "barButtonItemCopy");
            this.barButtonItemCopy.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCopy.Glyph")));
            this.barButtonItemCopy.Id = 18;
            this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
            this.barButtonItemCopy.Name = "barButtonItemCopy";
            this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
            // 
            // barButtonItemCut
            // 
            resources.ApplyResources(this.barButtonItemCut, "barButtonItemCut");
            this.barButtonItemCut.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCut.Glyph")));
            this.barButtonItemCut.Id = 35;
            this.barButtonItemCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
            this.barButtonItemCut.Name = "barButtonItemCut";
            this.barButtonItemCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCut_ItemClick);
            // 
            // barButtonItemPaste
            // 
            resources.ApplyResources(this.barButtonItemPaste, "barButtonItemPaste");
            this.barButtonItemPaste.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPaste.Glyph")));
            this.barButtonItemPaste.Id = 21;
            this.barButtonItemPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
            this.barButtonItemPaste.Name = "barButtonItemPaste";
            this.barButtonItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPaste_ItemClick);
            // 
            // barButtonItemVirtualSpaceAtLineEnd
            // 
            resources.ApplyResources(this.barButtonItemVirtualSpaceAtLineEnd, "barButtonItemVirtualSpaceAtLineEnd");
            this.barButtonItemVirtualSpaceAtLineEnd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemVirtualSpaceAtLineEnd.Id = 111;
            this.barButtonItemVirtualSpaceAtLineEnd.Name = "barButtonItemVirtualSpaceAtLineEnd";
            this.barButtonItemVirtualSpaceAtLineEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVirtualSpaceAtLineEnd_ItemClick);
            // 
            // barButtonItemVirtualSpaceAtDocumentEnd
            // 
            resources.ApplyResources(this.barButtonItemVirtualSpaceAtDocumentEnd, "barButtonItemVirtualSpaceAtDocumentEnd");
            this.barButtonItemVirtualSpaceAtDocumentEnd.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemVirtualSpaceAtDocumentEnd.Id = 110;
            this.barButtonItemVirtualSpaceAtDocumentEnd.Name = "barButtonItemVirtualSpaceAtDocumentEnd";
            this.barButtonItemVirtualSpaceAtDocumentEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemVirtualSpaceAtDocumentEnd_ItemClick);
            // 
            // barButtonItemInsertDataTime
            // 
            resources.ApplyResources(this.barButtonItemInsertDataTime, "barButtonItemInsertDataTime");
            this.barButtonItemInsertDataTime.Id = 153;
            this.barButtonItemInsertDataTime.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
            this.barButtonItemInsertDataTime.Name = "barButtonItemInsertDataTime";
            this.barButtonItemInsertDataTime.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInsertDataTime_ItemClick);
            // 
            // barButtonItemComment
            // 
            resources.ApplyResources(this.barButtonItemComment, "barButtonItemComment");
            this.barButtonItemComment.Id = 172;
            this.barButtonItemComment.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B));
            this.barButtonItemComment.Name = "barButtonItemComment";
            this.barButtonItemComment.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemComment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemComment_ItemClick);
            // 
            // barButtonItemUncomment
            // 
            resources.ApplyResources(this.barButtonItemUncomment, "barButtonItemUncomment");
            this.barButtonItemUncomment.Id = 173;
            this.barButtonItemUncomment.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B));
            this.barButtonItemUncomment.Name = "barButtonItemUncomment";
            this.barButtonItemUncomment.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.barButtonItemUncomment.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUncomment_ItemClick);
            // 
            // barSubItemSearch
            // 
            resources.ApplyResources(this.barSubItemSearch, "barSubItemSearch");
            this.barSubItemSearch.Id = 15;
            this.barSubItemSearch.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFind),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFindPrev),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFineNext),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReplace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGotoLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToggleBookmark, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrevBookmark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNextBookmark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClearBookmark),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIncrementalSearch, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReverseIncrementalSearch)});
            this.barSubItemSearch.Name = "barSubItemSearch";
            // 
            // barButtonItemFind
            // 
            resources.ApplyResources(this.barButtonItemFind, "barButtonItemFind");
            this.barButtonItemFind.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFind.Glyph")));
            this.barButtonItemFind.Id = 30;
            this.barButtonItemFind.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control));
            this.barButtonItemFind.Name = "barButtonItemFind";
            this.barButtonItemFind.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFind_ItemClick);
            // 
            // barButtonItemFindPrev
            // 
            resources.ApplyResources(this.barButtonItemFindPrev, "barButtonItemFindPrev");
            this.barButtonItemFindPrev.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFindPrev.Glyph")));
            this.barButtonItemFindPrev.Id = 33;
            this.barButtonItemFindPrev.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F3));
            this.barButtonItemFindPrev.Name = "barButtonItemFindPrev";
            this.barButtonItemFindPrev.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFindPrev_ItemClick);
            // 
            // barButtonItemFineNext
            // 
            resources.ApplyResources(this.barButtonItemFineNext, "barButtonItemFineNext");
            this.barButtonItemFineNext.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFineNext.Glyph")));
            this.barButtonItemFineNext.Id = 32;
            this.barButtonItemFineNext.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F3);
            this.barButtonItemFineNext.Name = "barButtonItemFineNext";
            this.barButtonItemFineNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFindNext_ItemClick);
            // 
            // barButtonItemReplace
            // 
            resources.ApplyResources(this.barButtonItemReplace, "barButtonItemReplace");
            this.barButtonItemReplace.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemReplace.Glyph")));
            this.barButtonItemReplace.Id = 31;
            this.barButtonItemReplace.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control));
            this.barButtonItemReplace.Name = "barButtonItemReplace";
            this.barButtonItemReplace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReplace_ItemClick);
            // 
            // barButtonItemGotoLine
            // 
            resources.ApplyResources(this.barButtonItemGotoLine, "barButtonItemGotoLine");
            this.barButtonItemGotoLine.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemGotoLine.Glyph")));
            this.barButtonItemGotoLine.Id = 34;
            this.barButtonItemGotoLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control));
            this.barButtonItemGotoLine.Name = "barButtonItemGotoLine";
            this.barButtonItemGotoLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGotoLine_ItemClick);
            // 
            // barButtonItemToggleBookmark
            // 
            resources.ApplyResources(this.barButtonItemToggleBookmark, "barButtonItemToggleBookmark");
            this.barButtonItemToggleBookmark.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemToggleBookmark.Glyph")));
            this.barButtonItemToggleBookmark.Id = 36;
            this.barButtonItemToggleBookmark.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2));
            this.barButtonItemToggleBookmark.Name = "barButtonItemToggleBookmark";
            this.barButtonItemToggleBookmark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToggleBookmark_ItemClick);
            // 
            // barButtonItemPrevBookmark
            // 
            resources.ApplyResources(this.barButtonItemPrevBookmark, "barButtonItemPrevBookmark");
            this.barButtonItemPrevBookmark.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrevBookmark.Glyph")));
            this.barButtonItemPrevBookmark.Id = 37;
            this.barButtonItemPrevBookmark.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F2));
            this.barButtonItemPrevBookmark.Name = "barButtonItemPrevBookmark";
            this.barButtonItemPrevBookmark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrevBookmark_ItemClick);
            // 
            // barButtonItemNextBookmark
            // 
            resources.ApplyResources(this.barButtonItemNextBookmark, "barButtonItemNextBookmark");
            this.barButtonItemNextBookmark.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNextBookmark.Glyph")));
            this.barButtonItemNextBookmark.Id = 38;
            this.barButtonItemNextBookmark.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
            this.barButtonItemNextBookmark.Name = "barButtonItemNextBookmark";
            this.barButtonItemNextBookmark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNextBookmark_ItemClick);
            // 
            // barButtonItemClearBookmark
            // 
            resources.ApplyResources(this.barButtonItemClearBookmark, "barButtonItemClearBookmark");
            this.barButtonItemClearBookmark.Id = 72;
            this.barButtonItemClearBookmark.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift));
            this.barButtonItemClearBookmark.Name = "barButtonItemClearBookmark";
            this.barButtonItemClearBookmark.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClearBookmark_ItemClick);
            // 
            // barButtonItemIncrementalSearch
            // 
            resources.ApplyResources(this.barButtonItemIncrementalSearch, "barButtonItemIncrementalSearch");
            this.barButtonItemIncrementalSearch.Id = 137;
            this.barButtonItemIncrementalSearch.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control));
            this.barButtonItemIncrementalSearch.Name = "barButtonItemIncrementalSearch";
            this.barButtonItemIncrementalSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIncrementalSearch_ItemClick);
            // 
            // barButtonItemReverseIncrementalSearch
            // 
            resources.ApplyResources(this.barButtonItemReverseIncrementalSearch, "barButtonItemReverseIncrementalSearch");
            this.barButtonItemReverseIncrementalSearch.Id = 138;
            this.barButtonItemReverseIncrementalSearch.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift));
            this.barButtonItemReverseIncrementalSearch.Name = "barButtonItemReverseIncrementalSearch";
            this.barButtonItemReverseIncrementalSearch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReverseIncrementalSearch_ItemClick);
            // 
            // barSubItemFormat
            // 
            resources.ApplyResources(this.barSubItemFormat, "barSubItemFormat");
            this.barSubItemFormat.Id = 48;
            this.barSubItemFormat.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTabToSpace),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSpaceToTab),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTrimTailingSpace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDeleteBlankLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIndent, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOutdent),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAutoIndenting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToUpperCase, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToLowerCase),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCapitalize),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInvertCase),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemTabSize, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAutoConvertTabsToSpaces)});
            this.barSubItemFormat.Name = "barSubItemFormat";
            // 
            // barButtonItemTabToSpace
            // 
            resources.ApplyResources(this.barButtonItemTabToSpace, "barButtonItemTabToSpace");
            this.barButtonItemTabToSpace.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTabToSpace.Glyph")));
            this.barButtonItemTabToSpace.Id = 42;
            this.barButtonItemTabToSpace.Name = "barButtonItemTabToSpace";
            this.barButtonItemTabToSpace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTabToSpace_ItemClick);
            // 
            // barButtonItemSpaceToTab
            // 
            resources.ApplyResources(this.barButtonItemSpaceToTab, "barButtonItemSpaceToTab");
            this.barButtonItemSpaceToTab.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSpaceToTab.Glyph")));
            this.barButtonItemSpaceToTab.Id = 43;
            this.barButtonItemSpaceToTab.Name = "barButtonItemSpaceToTab";
            this.barButtonItemSpaceToTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSpaceToTab_ItemClick);
            // 
            // barButtonItemTrimTailingSpace
            // 
            resources.ApplyResources(this.barButtonItemTrimTailingSpace, "barButtonItemTrimTailingSpace");
            this.barButtonItemTrimTailingSpace.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTrimTailingSpace.Glyph")));
            this.barButtonItemTrimTailingSpace.Id = 46;
            this.barButtonItemTrimTailingSpace.Name = "barButtonItemTrimTailingSpace";
            this.barButtonItemTrimTailingSpace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTrimTailingSpace_ItemClick);
            // 
            // barButtonItemDeleteBlankLine
            // 
            resources.ApplyResources(this.barButtonItemDeleteBlankLine, "barButtonItemDeleteBlankLine");
            this.barButtonItemDeleteBlankLine.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDeleteBlankLine.Glyph")));
            this.barButtonItemDeleteBlankLine.Id = 49;
            this.barButtonItemDeleteBlankLine.Name = "barButtonItemDeleteBlankLine";
            this.barButtonItemDeleteBlankLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeleteBlankLine_ItemClick);
            // 
            // barButtonItemIndent
            // 
            resources.ApplyResources(this.barButtonItemIndent, "barButtonItemIndent");
            this.barButtonItemIndent.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemIndent.Glyph")));
            this.barButtonItemIndent.Id = 44;
            this.barButtonItemIndent.Name = "barButtonItemIndent";
            this.barButtonItemIndent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIndent_ItemClick);
            // 
            // barButtonItemOutdent
            // 
            resources.ApplyResources(this.barButtonItemOutdent, "barButtonItemOutdent");
            this.barButtonItemOutdent.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemOutdent.Glyph")));
            this.barButtonItemOutdent.Id = 45;
            this.barButtonItemOutdent.Name = "barButtonItemOutdent";
            this.barButtonItemOutdent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOutdent_ItemClick);
            // 
            // barButtonItemAutoIndenting
            // 
            resources.ApplyResources(this.barButtonItemAutoIndenting, "barButtonItemAutoIndenting");
            this.barButtonItemAutoIndenting.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemAutoIndenting.Id = 148;
            this.barButtonItemAutoIndenting.Name = "barButtonItemAutoIndenting";
            this.barButtonItemAutoIndenting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAutoIndenting_ItemClick);
            // 
            // barButtonItemToUpperCase
            // 
            resources.ApplyResources(this.barButtonItemToUpperCase, "barButtonItemToUpperCase");
            this.barButtonItemToUpperCase.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemToUpperCase.Glyph")));
            this.barButtonItemToUpperCase.Id = 67;
            this.barButtonItemToUpperCase.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F5));
            this.barButtonItemToUpperCase.Name = "barButtonItemToUpperCase";
            this.barButtonItemToUpperCase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToUpperCase_ItemClick);
            // 
            // barButtonItemToLowerCase
            // 
            resources.ApplyResources(this.barButtonItemToLowerCase, "barButtonItemToLowerCase");
            this.barButtonItemToLowerCase.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemToLowerCase.Glyph")));
            this.barButtonItemToLowerCase.Id = 68;
            this.barButtonItemToLowerCase.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control));
            this.barButtonItemToLowerCase.Name = "barButtonItemToLowerCase";
            this.barButtonItemToLowerCase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemToLowerCase_ItemClick);
            // 
            // barButtonItemCapitalize
            // 
            resources.ApplyResources(this.barButtonItemCapitalize, "barButtonItemCapitalize");
            this.barButtonItemCapitalize.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCapitalize.Glyph")));
            this.barButtonItemCapitalize.Id = 69;
            this.barButtonItemCapitalize.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
            this.barButtonItemCapitalize.Name = "barButtonItemCapitalize";
            this.barButtonItemCapitalize.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCapitalize_ItemClick);
            // 
            // barButtonItemInvertCase
            // 
            resources.ApplyResources(this.barButtonItemInvertCase, "barButtonItemInvertCase");
            this.barButtonItemInvertCase.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemInvertCase.Glyph")));
            this.barButtonItemInvertCase.Id = 70;
            this.barButtonItemInvertCase.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift));
            this.barButtonItemInvertCase.Name = "barButtonItemInvertCase";
            this.barButtonItemInvertCase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInvertCase_ItemClick);
            // 
            // barEditItemTabSize
            // 
            resources.ApplyResources(this.barEditItemTabSize, "barEditItemTabSize");
            this.barEditItemTabSize.Edit = this.repositoryItemSpinEditTabSize;
            this.barEditItemTabSize.Id = 150;
            this.barEditItemTabSize.Name = "barEditItemTabSize";
            this.barEditItemTabSize.EditValueChanged += new System.EventHandler(this.barEditItemTabSize_EditValueChanged);
            // 
            // repositoryItemSpinEditTabSize
            // 
            resources.ApplyResources(this.repositoryItemSpinEditTabSize, "repositoryItemSpinEditTabSize");
            this.repositoryItemSpinEditTabSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEditTabSize.IsFloatValue = false;
            this.repositoryItemSpinEditTabSize.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.AutoComplete")));
            this.repositoryItemSpinEditTabSize.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.BeepOnError")));
            this.repositoryItemSpinEditTabSize.Mask.EditMask = resources.GetString("repositoryItemSpinEditTabSize.Mask.EditMask");
            this.repositoryItemSpinEditTabSize.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.IgnoreMaskBlank")));
            this.repositoryItemSpinEditTabSize.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.MaskType")));
            this.repositoryItemSpinEditTabSize.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.PlaceHolder")));
            this.repositoryItemSpinEditTabSize.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.SaveLiteral")));
            this.repositoryItemSpinEditTabSize.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.ShowPlaceHolders")));
            this.repositoryItemSpinEditTabSize.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemSpinEditTabSize.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemSpinEditTabSize.MaxLength = 3;
            this.repositoryItemSpinEditTabSize.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.repositoryItemSpinEditTabSize.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEditTabSize.Name = "repositoryItemSpinEditTabSize";
            // 
            // barButtonItemAutoConvertTabsToSpaces
            // 
            resources.ApplyResources(this.barButtonItemAutoConvertTabsToSpaces, "barButtonItemAutoConvertTabsToSpaces");
            this.barButtonItemAutoConvertTabsToSpaces.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemAutoConvertTabsToSpaces.Id = 108;
            this.barButtonItemAutoConvertTabsToSpaces.Name = "barButtonItemAutoConvertTabsToSpaces";
            this.barButtonItemAutoConvertTabsToSpaces.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAutoConvertTabsToSpaces_ItemClick);
            // 
            // barSubItemColumn
            // 
            resources.ApplyResources(this.barSubItemColumn, "barSubItemColumn");
            this.barSubItemColumn.Id = 16;
            this.barSubItemColumn.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemColumnMode),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInsertFillColumns, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInsertNumber),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSumColumns, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLeftJustify, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCenterJustify),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRightJustify)});
            this.barSubItemColumn.Name = "barSubItemColumn";
            // 
            // barButtonItemColumnMode
            // 
            resources.ApplyResources(this.barButtonItemColumnMode, "barButtonItemColumnMode");
            this.barButtonItemColumnMode.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemColumnMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemColumnMode.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemColumnMode.Glyph")));
            this.barButtonItemColumnMode.Id = 24;
            this.barButtonItemColumnMode.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt));
            this.barButtonItemColumnMode.Name = "barButtonItemColumnMode";
            this.barButtonItemColumnMode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemColumnMode_ItemClick);
            // 
            // barButtonItemInsertFillColumns
            // 
            resources.ApplyResources(this.barButtonItemInsertFillColumns, "barButtonItemInsertFillColumns");
            this.barButtonItemInsertFillColumns.Id = 25;
            this.barButtonItemInsertFillColumns.Name = "barButtonItemInsertFillColumns";
            this.barButtonItemInsertFillColumns.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInsertFillColumns_ItemClick);
            // 
            // barButtonItemInsertNumber
            // 
            resources.ApplyResources(this.barButtonItemInsertNumber, "barButtonItemInsertNumber");
            this.barButtonItemInsertNumber.Id = 26;
            this.barButtonItemInsertNumber.Name = "barButtonItemInsertNumber";
            this.barButtonItemInsertNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemInsertNumber_ItemClick);
            // 
            // barButtonItemSumColumns
            // 
            resources.ApplyResources(this.barButtonItemSumColumns, "barButtonItemSumColumns");
            this.barButtonItemSumColumns.Id = 27;
            this.barButtonItemSumColumns.Name = "barButtonItemSumColumns";
            this.barButtonItemSumColumns.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSumColumns_ItemClick);
            // 
            // barButtonItemLeftJustify
            // 
            resources.ApplyResources(this.barButtonItemLeftJustify, "barButtonItemLeftJustify");
            this.barButtonItemLeftJustify.Id = 64;
            this.barButtonItemLeftJustify.Name = "barButtonItemLeftJustify";
            this.barButtonItemLeftJustify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLeftJustify_ItemClick);
            // 
            // barButtonItemCenterJustify
            // 
            resources.ApplyResources(this.barButtonItemCenterJustify, "barButtonItemCenterJustify");
            this.barButtonItemCenterJustify.Id = 66;
            this.barButtonItemCenterJustify.Name = "barButtonItemCenterJustify";
            this.barButtonItemCenterJustify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCenterJustify_ItemClick);
            // 
            // barButtonItemRightJustify
            // 
            resources.ApplyResources(this.barButtonItemRightJustify, "barButtonItemRightJustify");
            this.barButtonItemRightJustify.Id = 65;
            this.barButtonItemRightJustify.Name = "barButtonItemRightJustify";
            this.barButtonItemRightJustify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRightJustify_ItemClick);
            // 
            // barSubItemMarco
            // 
            resources.ApplyResources(this.barSubItemMarco, "barSubItemMarco");
            this.barSubItemMarco.Id = 50;
            this.barSubItemMarco.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditorMacroRun),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditorMacroRecord),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditorMacroPause),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEditorMacroCancel)});
            this.barSubItemMarco.Name = "barSubItemMarco";
            // 
            // barButtonItemEditorMacroRun
            // 
            resources.ApplyResources(this.barButtonItemEditorMacroRun, "barButtonItemEditorMacroRun");
            this.barButtonItemEditorMacroRun.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEditorMacroRun.Glyph")));
            this.barButtonItemEditorMacroRun.Id = 57;
            this.barButtonItemEditorMacroRun.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control));
            this.barButtonItemEditorMacroRun.Name = "barButtonItemEditorMacroRun";
            this.barButtonItemEditorMacroRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditorMacroRun_ItemClick);
            // 
            // barButtonItemEditorMacroRecord
            // 
            resources.ApplyResources(this.barButtonItemEditorMacroRecord, "barButtonItemEditorMacroRecord");
            this.barButtonItemEditorMacroRecord.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEditorMacroRecord.Glyph")));
            this.barButtonItemEditorMacroRecord.Id = 58;
            this.barButtonItemEditorMacroRecord.Name = "barButtonItemEditorMacroRecord";
            this.barButtonItemEditorMacroRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditorMacroRecord_ItemClick);
            // 
            // barButtonItemEditorMacroPause
            // 
            resources.ApplyResources(this.barButtonItemEditorMacroPause, "barButtonItemEditorMacroPause");
            this.barButtonItemEditorMacroPause.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemEditorMacroPause.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEditorMacroPause.Glyph")));
            this.barButtonItemEditorMacroPause.Id = 59;
            this.barButtonItemEditorMacroPause.Name = "barButtonItemEditorMacroPause";
            this.barButtonItemEditorMacroPause.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditorMacroPause_ItemClick);
            // 
            // barButtonItemEditorMacroCancel
            // 
            resources.ApplyResources(this.barButtonItemEditorMacroCancel, "barButtonItemEditorMacroCancel");
            this.barButtonItemEditorMacroCancel.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEditorMacroCancel.Glyph")));
            this.barButtonItemEditorMacroCancel.Id = 60;
            this.barButtonItemEditorMacroCancel.Name = "barButtonItemEditorMacroCancel";
            this.barButtonItemEditorMacroCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEditorMacroCancel_ItemClick);
            // 
            // barSubItemView
            // 
            resources.ApplyResources(this.barSubItemView, "barSubItemView");
            this.barSubItemView.Id = 39;
            this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFont),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowLineNumber, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowSpace),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowTab),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowEndOfLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLanguage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSetColumnGuideLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowColumnGuideLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAppendGuidLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowIndentationGuides, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemIndentGuideLineColor),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowHighlightingSetup, true)});
            this.barSubItemView.Name = "barSubItemView";
            this.barSubItemView.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItemFont
            // 
            resources.ApplyResources(this.barButtonItemFont, "barButtonItemFont");
            this.barButtonItemFont.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFont.Glyph")));
            this.barButtonItemFont.Id = 40;
            this.barButtonItemFont.Name = "barButtonItemFont";
            this.barButtonItemFont.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFont_ItemClick);
            // 
            // barButtonItemShowLineNumber
            // 
            resources.ApplyResources(this.barButtonItemShowLineNumber, "barButtonItemShowLineNumber");
            this.barButtonItemShowLineNumber.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowLineNumber.Id = 104;
            this.barButtonItemShowLineNumber.Name = "barButtonItemShowLineNumber";
            this.barButtonItemShowLineNumber.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowLineNumber_ItemClick);
            // 
            // barButtonItemShowSpace
            // 
            resources.ApplyResources(this.barButtonItemShowSpace, "barButtonItemShowSpace");
            this.barButtonItemShowSpace.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowSpace.Id = 106;
            this.barButtonItemShowSpace.Name = "barButtonItemShowSpace";
            this.barButtonItemShowSpace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowSpace_ItemClick);
            // 
            // barButtonItemShowTab
            // 
            resources.ApplyResources(this.barButtonItemShowTab, "barButtonItemShowTab");
            this.barButtonItemShowTab.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowTab.Id = 105;
            this.barButtonItemShowTab.Name = "barButtonItemShowTab";
            this.barButtonItemShowTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowTab_ItemClick);
            // 
            // barButtonItemShowEndOfLine
            // 
            resources.ApplyResources(this.barButtonItemShowEndOfLine, "barButtonItemShowEndOfLine");
            this.barButtonItemShowEndOfLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowEndOfLine.Id = 107;
            this.barButtonItemShowEndOfLine.Name = "barButtonItemShowEndOfLine";
            this.barButtonItemShowEndOfLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowEndOfLine_ItemClick);
            // 
            // barSubItemLanguage
            // 
            resources.ApplyResources(this.barSubItemLanguage, "barSubItemLanguage");
            this.barSubItemLanguage.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItemLanguage.Glyph")));
            this.barSubItemLanguage.Id = 74;
            this.barSubItemLanguage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageNone),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageAssembly, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageBatch),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageC),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageCSharp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageCpp),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageCSS),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageHTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageINIFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageJava),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageJScript),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageJson),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageLua),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageMsil),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguagePascal),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguagePerl),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguagePHP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguagePowerShell),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguagePython),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageRtf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageRuby),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageSQL),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageVBDotNet),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageVBScript),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageXAML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageXML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemLanguageCustom)});
            this.barSubItemLanguage.Name = "barSubItemLanguage";
            this.barSubItemLanguage.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItemLanguageNone
            // 
            resources.ApplyResources(this.barButtonItemLanguageNone, "barButtonItemLanguageNone");
            this.barButtonItemLanguageNone.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageNone.Id = 102;
            this.barButtonItemLanguageNone.Name = "barButtonItemLanguageNone";
            this.barButtonItemLanguageNone.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageNone_ItemClick);
            // 
            // barButtonItemLanguageAssembly
            // 
            resources.ApplyResources(this.barButtonItemLanguageAssembly, "barButtonItemLanguageAssembly");
            this.barButtonItemLanguageAssembly.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageAssembly.Id = 75;
            this.barButtonItemLanguageAssembly.Name = "barButtonItemLanguageAssembly";
            this.barButtonItemLanguageAssembly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageAssembly_ItemClick);
            // 
            // barButtonItemLanguageBatch
            // 
            resources.ApplyResources(this.barButtonItemLanguageBatch, "barButtonItemLanguageBatch");
            this.barButtonItemLanguageBatch.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageBatch.Id = 77;
            this.barButtonItemLanguageBatch.Name = "barButtonItemLanguageBatch";
            this.barButtonItemLanguageBatch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageBatch_ItemClick);
            // 
            // barButtonItemLanguageC
            // 
            resources.ApplyResources(this.barButtonItemLanguageC, "barButtonItemLanguageC");
            this.barButtonItemLanguageC.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageC.Id = 78;
            this.barButtonItemLanguageC.Name = "barButtonItemLanguageC";
            this.barButtonItemLanguageC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageC_ItemClick);
            // 
            // barButtonItemLanguageCSharp
            // 
            resources.ApplyResources(this.barButtonItemLanguageCSharp, "barButtonItemLanguageCSharp");
            this.barButtonItemLanguageCSharp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageCSharp.Id = 79;
            this.barButtonItemLanguageCSharp.Name = "barButtonItemLanguageCSharp";
            this.barButtonItemLanguageCSharp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageCSharp_ItemClick);
            // 
            // barButtonItemLanguageCpp
            // 
            resources.ApplyResources(this.barButtonItemLanguageCpp, "barButtonItemLanguageCpp");
            this.barButtonItemLanguageCpp.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageCpp.Id = 80;
            this.barButtonItemLanguageCpp.Name = "barButtonItemLanguageCpp";
            this.barButtonItemLanguageCpp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageCpp_ItemClick);
            // 
            // barButtonItemLanguageCSS
            // 
            resources.ApplyResources(this.barButtonItemLanguageCSS, "barButtonItemLanguageCSS");
            this.barButtonItemLanguageCSS.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageCSS.Id = 81;
            this.barButtonItemLanguageCSS.Name = "barButtonItemLanguageCSS";
            this.barButtonItemLanguageCSS.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageCSS_ItemClick);
            // 
            // barButtonItemLanguageHTML
            // 
            resources.ApplyResources(this.barButtonItemLanguageHTML, "barButtonItemLanguageHTML");
            this.barButtonItemLanguageHTML.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageHTML.Id = 82;
            this.barButtonItemLanguageHTML.Name = "barButtonItemLanguageHTML";
            this.barButtonItemLanguageHTML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageHTML_ItemClick);
            // 
            // barButtonItemLanguageINIFile
            // 
            resources.ApplyResources(this.barButtonItemLanguageINIFile, "barButtonItemLanguageINIFile");
            this.barButtonItemLanguageINIFile.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageINIFile.Id = 83;
            this.barButtonItemLanguageINIFile.Name = "barButtonItemLanguageINIFile";
            this.barButtonItemLanguageINIFile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageINIFile_ItemClick);
            // 
            // barButtonItemLanguageJava
            // 
            resources.ApplyResources(this.barButtonItemLanguageJava, "barButtonItemLanguageJava");
            this.barButtonItemLanguageJava.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageJava.Id = 84;
            this.barButtonItemLanguageJava.Name = "barButtonItemLanguageJava";
            this.barButtonItemLanguageJava.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageJava_ItemClick);
            // 
            // barButtonItemLanguageJScript
            // 
            resources.ApplyResources(this.barButtonItemLanguageJScript, "barButtonItemLanguageJScript");
            this.barButtonItemLanguageJScript.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageJScript.Id = 85;
            this.barButtonItemLanguageJScript.Name = "barButtonItemLanguageJScript";
            this.barButtonItemLanguageJScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageJScript_ItemClick);
            // 
            // barButtonItemLanguageJson
            // 
            resources.ApplyResources(this.barButtonItemLanguageJson, "barButtonItemLanguageJson");
            this.barButtonItemLanguageJson.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageJson.Id = 86;
            this.barButtonItemLanguageJson.Name = "barButtonItemLanguageJson";
            this.barButtonItemLanguageJson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageJson_ItemClick);
            // 
            // barButtonItemLanguageLua
            // 
            resources.ApplyResources(this.barButtonItemLanguageLua, "barButtonItemLanguageLua");
            this.barButtonItemLanguageLua.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageLua.Id = 87;
            this.barButtonItemLanguageLua.Name = "barButtonItemLanguageLua";
            this.barButtonItemLanguageLua.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageLua_ItemClick);
            // 
            // barButtonItemLanguageMsil
            // 
            resources.ApplyResources(this.barButtonItemLanguageMsil, "barButtonItemLanguageMsil");
            this.barButtonItemLanguageMsil.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageMsil.Id = 88;
            this.barButtonItemLanguageMsil.Name = "barButtonItemLanguageMsil";
            this.barButtonItemLanguageMsil.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageMsil_ItemClick);
            // 
            // barButtonItemLanguagePascal
            // 
            resources.ApplyResources(this.barButtonItemLanguagePascal, "barButtonItemLanguagePascal");
            this.barButtonItemLanguagePascal.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguagePascal.Id = 89;
            this.barButtonItemLanguagePascal.Name = "barButtonItemLanguagePascal";
            this.barButtonItemLanguagePascal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguagePascal_ItemClick);
            // 
            // barButtonItemLanguagePerl
            // 
            resources.ApplyResources(this.barButtonItemLanguagePerl, "barButtonItemLanguagePerl");
            this.barButtonItemLanguagePerl.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguagePerl.Id = 90;
            this.barButtonItemLanguagePerl.Name = "barButtonItemLanguagePerl";
            this.barButtonItemLanguagePerl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguagePerl_ItemClick);
            // 
            // barButtonItemLanguagePHP
            // 
            resources.ApplyResources(this.barButtonItemLanguagePHP, "barButtonItemLanguagePHP");
            this.barButtonItemLanguagePHP.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguagePHP.Id = 91;
            this.barButtonItemLanguagePHP.Name = "barButtonItemLanguagePHP";
            this.barButtonItemLanguagePHP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguagePHP_ItemClick);
            // 
            // barButtonItemLanguagePowerShell
            // 
            resources.ApplyResources(this.barButtonItemLanguagePowerShell, "barButtonItemLanguagePowerShell");
            this.barButtonItemLanguagePowerShell.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguagePowerShell.Id = 92;
            this.barButtonItemLanguagePowerShell.Name = "barButtonItemLanguagePowerShell";
            this.barButtonItemLanguagePowerShell.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguagePowerShell_ItemClick);
            // 
            // barButtonItemLanguagePython
            // 
            resources.ApplyResources(this.barButtonItemLanguagePython, "barButtonItemLanguagePython");
            this.barButtonItemLanguagePython.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguagePython.Id = 93;
            this.barButtonItemLanguagePython.Name = "barButtonItemLanguagePython";
            this.barButtonItemLanguagePython.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguagePython_ItemClick);
            // 
            // barButtonItemLanguageRtf
            // 
            resources.ApplyResources(this.barButtonItemLanguageRtf, "barButtonItemLanguageRtf");
            this.barButtonItemLanguageRtf.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageRtf.Id = 94;
            this.barButtonItemLanguageRtf.Name = "barButtonItemLanguageRtf";
            this.barButtonItemLanguageRtf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageRtf_ItemClick);
            // 
            // barButtonItemLanguageRuby
            // 
            resources.ApplyResources(this.barButtonItemLanguageRuby, "barButtonItemLanguageRuby");
            this.barButtonItemLanguageRuby.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageRuby.Id = 95;
            this.barButtonItemLanguageRuby.Name = "barButtonItemLanguageRuby";
            this.barButtonItemLanguageRuby.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageRuby_ItemClick);
            // 
            // barButtonItemLanguageSQL
            // 
            resources.ApplyResources(this.barButtonItemLanguageSQL, "barButtonItemLanguageSQL");
            this.barButtonItemLanguageSQL.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageSQL.Id = 96;
            this.barButtonItemLanguageSQL.Name = "barButtonItemLanguageSQL";
            this.barButtonItemLanguageSQL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageSQL_ItemClick);
            // 
            // barButtonItemLanguageVBDotNet
            // 
            resources.ApplyResources(this.barButtonItemLanguageVBDotNet, "barButtonItemLanguageVBDotNet");
            this.barButtonItemLanguageVBDotNet.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageVBDotNet.Id = 97;
            this.barButtonItemLanguageVBDotNet.Name = "barButtonItemLanguageVBDotNet";
            this.barButtonItemLanguageVBDotNet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageVBDotNet_ItemClick);
            // 
            // barButtonItemLanguageVBScript
            // 
            resources.ApplyResources(this.barButtonItemLanguageVBScript, "barButtonItemLanguageVBScript");
            this.barButtonItemLanguageVBScript.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageVBScript.Id = 98;
            this.barButtonItemLanguageVBScript.Name = "barButtonItemLanguageVBScript";
            this.barButtonItemLanguageVBScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageVBScript_ItemClick);
            // 
            // barButtonItemLanguageXAML
            // 
            resources.ApplyResources(this.barButtonItemLanguageXAML, "barButtonItemLanguageXAML");
            this.barButtonItemLanguageXAML.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageXAML.Id = 99;
            this.barButtonItemLanguageXAML.Name = "barButtonItemLanguageXAML";
            this.barButtonItemLanguageXAML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageXAML_ItemClick);
            // 
            // barButtonItemLanguageXML
            // 
            resources.ApplyResources(this.barButtonItemLanguageXML, "barButtonItemLanguageXML");
            this.barButtonItemLanguageXML.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageXML.Id = 100;
            this.barButtonItemLanguageXML.Name = "barButtonItemLanguageXML";
            this.barButtonItemLanguageXML.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageXML_ItemClick);
            // 
            // barButtonItemLanguageCustom
            // 
            resources.ApplyResources(this.barButtonItemLanguageCustom, "barButtonItemLanguageCustom");
            this.barButtonItemLanguageCustom.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemLanguageCustom.Id = 101;
            this.barButtonItemLanguageCustom.Name = "barButtonItemLanguageCustom";
            this.barButtonItemLanguageCustom.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemLanguageCustom_ItemClick);
            // 
            // barButtonItemSetColumnGuideLine
            // 
            resources.ApplyResources(this.barButtonItemSetColumnGuideLine, "barButtonItemSetColumnGuideLine");
            this.barButtonItemSetColumnGuideLine.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSetColumnGuideLine.Glyph")));
            this.barButtonItemSetColumnGuideLine.Id = 41;
            this.barButtonItemSetColumnGuideLine.Name = "barButtonItemSetColumnGuideLine";
            this.barButtonItemSetColumnGuideLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemColumnGuideLine_ItemClick);
            // 
            // barButtonItemShowColumnGuideLine
            // 
            resources.ApplyResources(this.barButtonItemShowColumnGuideLine, "barButtonItemShowColumnGuideLine");
            this.barButtonItemShowColumnGuideLine.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowColumnGuideLine.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemShowColumnGuideLine.Glyph")));
            this.barButtonItemShowColumnGuideLine.Id = 129;
            this.barButtonItemShowColumnGuideLine.Name = "barButtonItemShowColumnGuideLine";
            this.barButtonItemShowColumnGuideLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowColumnGuideLine_ItemClick);
            // 
            // barButtonItemAppendGuidLine
            // 
            resources.ApplyResources(this.barButtonItemAppendGuidLine, "barButtonItemAppendGuidLine");
            this.barButtonItemAppendGuidLine.Id = 171;
            this.barButtonItemAppendGuidLine.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Shift));
            this.barButtonItemAppendGuidLine.Name = "barButtonItemAppendGuidLine";
            this.barButtonItemAppendGuidLine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAppendGuidLine_ItemClick);
            // 
            // barButtonItemShowIndentationGuides
            // 
            resources.ApplyResources(this.barButtonItemShowIndentationGuides, "barButtonItemShowIndentationGuides");
            this.barButtonItemShowIndentationGuides.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemShowIndentationGuides.Id = 147;
            this.barButtonItemShowIndentationGuides.Name = "barButtonItemShowIndentationGuides";
            this.barButtonItemShowIndentationGuides.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowIndentationGuides_ItemClick);
            // 
            // barEditItemIndentGuideLineColor
            // 
            resources.ApplyResources(this.barEditItemIndentGuideLineColor, "barEditItemIndentGuideLineColor");
            this.barEditItemIndentGuideLineColor.Edit = this.repositoryItemColorEditIndentGuideLineColor;
            this.barEditItemIndentGuideLineColor.Id = 149;
            this.barEditItemIndentGuideLineColor.Name = "barEditItemIndentGuideLineColor";
            this.barEditItemIndentGuideLineColor.EditValueChanged += new System.EventHandler(this.barEditItemIndentGuideLineColor_EditValueChanged);
            // 
            // repositoryItemColorEditIndentGuideLineColor
            // 
            resources.ApplyResources(this.repositoryItemColorEditIndentGuideLineColor, "repositoryItemColorEditIndentGuideLineColor");
            this.repositoryItemColorEditIndentGuideLineColor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Buttons"))))});
            this.repositoryItemColorEditIndentGuideLineColor.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.AutoComplete")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.BeepOnError")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.EditMask = resources.GetString("repositoryItemColorEditIndentGuideLineColor.Mask.EditMask");
            this.repositoryItemColorEditIndentGuideLineColor.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.IgnoreMaskBlank")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.MaskType")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.PlaceHolder")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.SaveLiteral")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.ShowPlaceHolders")));
            this.repositoryItemColorEditIndentGuideLineColor.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemColorEditIndentGuideLineColor.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemColorEditIndentGuideLineColor.Name = "repositoryItemColorEditIndentGuideLineColor";
            // 
            // barButtonItemShowHighlightingSetup
            // 
            resources.ApplyResources(this.barButtonItemShowHighlightingSetup, "barButtonItemShowHighlightingSetup");
            this.barButtonItemShowHighlightingSetup.Id = 181;
            this.barButtonItemShowHighlightingSetup.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control));
            this.barButtonItemShowHighlightingSetup.Name = "barButtonItemShowHighlightingSetup";
            this.barButtonItemShowHighlightingSetup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowHighlightingSetup_ItemClick);
            // 
            // barSubItemTool
            // 
            resources.ApplyResources(this.barSubItemTool, "barSubItemTool");
            this.barSubItemTool.Id = 114;
            this.barSubItemTool.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCaptureClipboard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyLastClipboardHistory),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClipboardHistory),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyFileName, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyFullFileName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewInExplorer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewInTotalCommanderLeft, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewInTotalCommanderRight),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFileDiffWithTC),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemOpenInWindowsPopupMenu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemCopyColor)});
            this.barSubItemTool.Name = "barSubItemTool";
            // 
            // barButtonItemCaptureClipboard
            // 
            resources.ApplyResources(this.barButtonItemCaptureClipboard, "barButtonItemCaptureClipboard");
            this.barButtonItemCaptureClipboard.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItemCaptureClipboard.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemCaptureClipboard.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCaptureClipboard.Glyph")));
            this.barButtonItemCaptureClipboard.Id = 165;
            this.barButtonItemCaptureClipboard.Name = "barButtonItemCaptureClipboard";
            this.barButtonItemCaptureClipboard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCaptureClipboard_ItemClick);
            // 
            // barButtonItemCopyLastClipboardHistory
            // 
            resources.ApplyResources(this.barButtonItemCopyLastClipboardHistory, "barButtonItemCopyLastClipboardHistory");
            this.barButtonItemCopyLastClipboardHistory.Id = 180;
            this.barButtonItemCopyLastClipboardHistory.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift));
            this.barButtonItemCopyLastClipboardHistory.Name = "barButtonItemCopyLastClipboardHistory";
            this.barButtonItemCopyLastClipboardHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyLastClipboardHistory_ItemClick);
            // 
            // barButtonItemClipboardHistory
            // 
            resources.ApplyResources(this.barButtonItemClipboardHistory, "barButtonItemClipboardHistory");
            this.barButtonItemClipboardHistory.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemClipboardHistory.Glyph")));
            this.barButtonItemClipboardHistory.Id = 154;
            this.barButtonItemClipboardHistory.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F8);
            this.barButtonItemClipboardHistory.Name = "barButtonItemClipboardHistory";
            this.barButtonItemClipboardHistory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClipboardHistory_ItemClick);
            // 
            // barButtonItemCopyFileName
            // 
            resources.ApplyResources(this.barButtonItemCopyFileName, "barButtonItemCopyFileName");
            this.barButtonItemCopyFileName.Id = 159;
            this.barButtonItemCopyFileName.Name = "barButtonItemCopyFileName";
            this.barButtonItemCopyFileName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyFileName_ItemClick);
            // 
            // barButtonItemCopyFullFileName
            // 
            resources.ApplyResources(this.barButtonItemCopyFullFileName, "barButtonItemCopyFullFileName");
            this.barButtonItemCopyFullFileName.Id = 158;
            this.barButtonItemCopyFullFileName.Name = "barButtonItemCopyFullFileName";
            this.barButtonItemCopyFullFileName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyFullFileName_ItemClick);
            // 
            // barButtonItemViewInExplorer
            // 
            resources.ApplyResources(this.barButtonItemViewInExplorer, "barButtonItemViewInExplorer");
            this.barButtonItemViewInExplorer.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemViewInExplorer.Glyph")));
            this.barButtonItemViewInExplorer.Id = 119;
            this.barButtonItemViewInExplorer.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control));
            this.barButtonItemViewInExplorer.Name = "barButtonItemViewInExplorer";
            this.barButtonItemViewInExplorer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemViewInExplorer_ItemClick);
            // 
            // barButtonItemViewInTotalCommanderLeft
            // 
            resources.ApplyResources(this.barButtonItemViewInTotalCommanderLeft, "barButtonItemViewInTotalCommanderLeft");
            this.barButtonItemViewInTotalCommanderLeft.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemViewInTotalCommanderLeft.Glyph")));
            this.barButtonItemViewInTotalCommanderLeft.Id = 117;
            this.barButtonItemViewInTotalCommanderLeft.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T));
            this.barButtonItemViewInTotalCommanderLeft.Name = "barButtonItemViewInTotalCommanderLeft";
            this.barButtonItemViewInTotalCommanderLeft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemViewInTotalCommanderLeft_ItemClick);
            // 
            // barButtonItemViewInTotalCommanderRight
            // 
            resources.ApplyResources(this.barButtonItemViewInTotalCommanderRight, "barButtonItemViewInTotalCommanderRight");
            this.barButtonItemViewInTotalCommanderRight.Id = 118;
            this.barButtonItemViewInTotalCommanderRight.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Shift));
            this.barButtonItemViewInTotalCommanderRight.Name = "barButtonItemViewInTotalCommanderRight";
            this.barButtonItemViewInTotalCommanderRight.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemViewInTotalCommanderRight_ItemClick);
            // 
            // barButtonItemFileDiffWithTC
            // 
            resources.ApplyResources(this.barButtonItemFileDiffWithTC, "barButtonItemFileDiffWithTC");
            this.barButtonItemFileDiffWithTC.Id = 116;
            this.barButtonItemFileDiffWithTC.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T));
            this.barButtonItemFileDiffWithTC.Name = "barButtonItemFileDiffWithTC";
            this.barButtonItemFileDiffWithTC.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFileDiffWithTC_ItemClick);
            // 
            // barButtonItemOpenInWindowsPopupMenu
            // 
            resources.ApplyResources(this.barButtonItemOpenInWindowsPopupMenu, "barButtonItemOpenInWindowsPopupMenu");
            this.barButtonItemOpenInWindowsPopupMenu.Id = 115;
            this.barButtonItemOpenInWindowsPopupMenu.Name = "barButtonItemOpenInWindowsPopupMenu";
            this.barButtonItemOpenInWindowsPopupMenu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemOpenInWindowsPopupMenu_ItemClick);
            // 
            // barEditItemCopyColor
            // 
            resources.ApplyResources(this.barEditItemCopyColor, "barEditItemCopyColor");
            this.barEditItemCopyColor.Edit = this.repositoryItemColorEdit1;
            this.barEditItemCopyColor.Id = 179;
            this.barEditItemCopyColor.Name = "barEditItemCopyColor";
            this.barEditItemCopyColor.HiddenEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditItemCopyColor_HiddenEditor);
            // 
            // repositoryItemColorEdit1
            // 
            resources.ApplyResources(this.repositoryItemColorEdit1, "repositoryItemColorEdit1");
            this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit1.Buttons"))))});
            this.repositoryItemColorEdit1.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemColorEdit1.Mask.AutoComplete")));
            this.repositoryItemColorEdit1.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.BeepOnError")));
            this.repositoryItemColorEdit1.Mask.EditMask = resources.GetString("repositoryItemColorEdit1.Mask.EditMask");
            this.repositoryItemColorEdit1.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.IgnoreMaskBlank")));
            this.repositoryItemColorEdit1.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemColorEdit1.Mask.MaskType")));
            this.repositoryItemColorEdit1.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemColorEdit1.Mask.PlaceHolder")));
            this.repositoryItemColorEdit1.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.SaveLiteral")));
            this.repositoryItemColorEdit1.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.ShowPlaceHolders")));
            this.repositoryItemColorEdit1.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemColorEdit1.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
            // 
            // barSubItemWindow
            // 
            resources.ApplyResources(this.barSubItemWindow, "barSubItemWindow");
            this.barSubItemWindow.Id = 22;
            this.barSubItemWindow.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTabMdi, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNoSplits, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSplitHorizontally),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSplitVertically),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSplitFourWay),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCascadeWindow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTileHorizontalWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTileVerticalWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemArrangeIconsWindow),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHelp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbout, true)});
            this.barSubItemWindow.Name = "barSubItemWindow";
            // 
            // barButtonItemTabMdi
            // 
            resources.ApplyResources(this.barButtonItemTabMdi, "barButtonItemTabMdi");
            this.barButtonItemTabMdi.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemTabMdi.Down = true;
            this.barButtonItemTabMdi.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTabMdi.Glyph")));
            this.barButtonItemTabMdi.Id = 23;
            this.barButtonItemTabMdi.Name = "barButtonItemTabMdi";
            this.barButtonItemTabMdi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTabMdi_ItemClick);
            // 
            // barButtonItemNoSplits
            // 
            resources.ApplyResources(this.barButtonItemNoSplits, "barButtonItemNoSplits");
            this.barButtonItemNoSplits.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemNoSplits.Id = 134;
            this.barButtonItemNoSplits.Name = "barButtonItemNoSplits";
            this.barButtonItemNoSplits.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNoSplits_ItemClick);
            // 
            // barButtonItemSplitHorizontally
            // 
            resources.ApplyResources(this.barButtonItemSplitHorizontally, "barButtonItemSplitHorizontally");
            this.barButtonItemSplitHorizontally.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSplitHorizontally.Id = 131;
            this.barButtonItemSplitHorizontally.Name = "barButtonItemSplitHorizontally";
            this.barButtonItemSplitHorizontally.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitHorizontally_ItemClick);
            // 
            // barButtonItemSplitVertically
            // 
            resources.ApplyResources(this.barButtonItemSplitVertically, "barButtonItemSplitVertically");
            this.barButtonItemSplitVertically.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSplitVertically.Id = 132;
            this.barButtonItemSplitVertically.Name = "barButtonItemSplitVertically";
            this.barButtonItemSplitVertically.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitVertically_ItemClick);
            // 
            // barButtonItemSplitFourWay
            // 
            resources.ApplyResources(this.barButtonItemSplitFourWay, "barButtonItemSplitFourWay");
            this.barButtonItemSplitFourWay.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemSplitFourWay.Id = 133;
            this.barButtonItemSplitFourWay.Name = "barButtonItemSplitFourWay";
            this.barButtonItemSplitFourWay.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSplitFourWay_ItemClick);
            // 
            // barButtonItemCascadeWindow
            // 
            resources.ApplyResources(this.barButtonItemCascadeWindow, "barButtonItemCascadeWindow");
            this.barButtonItemCascadeWindow.Id = 161;
            this.barButtonItemCascadeWindow.Name = "barButtonItemCascadeWindow";
            this.barButtonItemCascadeWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCascadeWindow_ItemClick);
            // 
            // barButtonItemTileHorizontalWindow
            // 
            resources.ApplyResources(this.barButtonItemTileHorizontalWindow, "barButtonItemTileHorizontalWindow");
            this.barButtonItemTileHorizontalWindow.Id = 162;
            this.barButtonItemTileHorizontalWindow.Name = "barButtonItemTileHorizontalWindow";
            this.barButtonItemTileHorizontalWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTileHorizontalWindow_ItemClick);
            // 
            // barButtonItemTileVerticalWindow
            // 
            resources.ApplyResources(this.barButtonItemTileVerticalWindow, "barButtonItemTileVerticalWindow");
            this.barButtonItemTileVerticalWindow.Id = 163;
            this.barButtonItemTileVerticalWindow.Name = "barButtonItemTileVerticalWindow";
            this.barButtonItemTileVerticalWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTileVerticalWindow_ItemClick);
            // 
            // barButtonItemArrangeIconsWindow
            // 
            resources.ApplyResources(this.barButtonItemArrangeIconsWindow, "barButtonItemArrangeIconsWindow");
            this.barButtonItemArrangeIconsWindow.Id = 164;
            this.barButtonItemArrangeIconsWindow.Name = "barButtonItemArrangeIconsWindow";
            this.barButtonItemArrangeIconsWindow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemArrangeIconsWindow_ItemClick);
            // 
            // barButtonItemHelp
            // 
            resources.ApplyResources(this.barButtonItemHelp, "barButtonItemHelp");
            this.barButtonItemHelp.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemHelp.Glyph")));
            this.barButtonItemHelp.Id = 136;
            this.barButtonItemHelp.Name = "barButtonItemHelp";
            this.barButtonItemHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHelp_ItemClick);
            // 
            // barButtonItemAbout
            // 
            resources.ApplyResources(this.barButtonItemAbout, "barButtonItemAbout");
            this.barButtonItemAbout.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAbout.Glyph")));
            this.barButtonItemAbout.Id = 135;
            this.barButtonItemAbout.Name = "barButtonItemAbout";
            this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.BarName = "Status bar";
            this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.barStatus.DockCol = 0;
            this.barStatus.DockRow = 0;
            this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemEditorInfo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDec, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHex),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemFileInfo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemStatus, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemColumnMode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLanguage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemEncoding, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFileType),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewInExplorer, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemOverwriteMode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReadOnly)});
            this.barStatus.OptionsBar.AllowQuickCustomization = false;
            this.barStatus.OptionsBar.DrawDragBorder = false;
            this.barStatus.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.barStatus, "barStatus");
            // 
            // barStaticItemEditorInfo
            // 
            resources.ApplyResources(this.barStaticItemEditorInfo, "barStaticItemEditorInfo");
            this.barStaticItemEditorInfo.Id = 63;
            this.barStaticItemEditorInfo.Name = "barStaticItemEditorInfo";
            this.barStaticItemEditorInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItemDec
            // 
            resources.ApplyResources(this.barButtonItemDec, "barButtonItemDec");
            this.barButtonItemDec.Id = 167;
            this.barButtonItemDec.Name = "barButtonItemDec";
            this.barButtonItemDec.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDec_ItemClick);
            // 
            // barButtonItemHex
            // 
            resources.ApplyResources(this.barButtonItemHex, "barButtonItemHex");
            this.barButtonItemHex.Id = 166;
            this.barButtonItemHex.Name = "barButtonItemHex";
            this.barButtonItemHex.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHex_ItemClick);
            // 
            // barStaticItemFileInfo
            // 
            resources.ApplyResources(this.barStaticItemFileInfo, "barStaticItemFileInfo");
            this.barStaticItemFileInfo.Id = 62;
            this.barStaticItemFileInfo.Name = "barStaticItemFileInfo";
            this.barStaticItemFileInfo.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barStaticItemStatus
            // 
            resources.ApplyResources(this.barStaticItemStatus, "barStaticItemStatus");
            this.barStaticItemStatus.Id = 56;
            this.barStaticItemStatus.Name = "barStaticItemStatus";
            this.barStaticItemStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barSubItemEncoding
            // 
            resources.ApplyResources(this.barSubItemEncoding, "barSubItemEncoding");
            this.barSubItemEncoding.Id = 145;
            this.barSubItemEncoding.Name = "barSubItemEncoding";
            // 
            // barSubItemFileType
            // 
            resources.ApplyResources(this.barSubItemFileType, "barSubItemFileType");
            this.barSubItemFileType.Id = 141;
            this.barSubItemFileType.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConversionUNIXMAC2DOS),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConversionDOS2MAC),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemConversionDOS2UNIX)});
            this.barSubItemFileType.Name = "barSubItemFileType";
            // 
            // barStaticItemOverwriteMode
            // 
            resources.ApplyResources(this.barStaticItemOverwriteMode, "barStaticItemOverwriteMode");
            this.barStaticItemOverwriteMode.Id = 61;
            this.barStaticItemOverwriteMode.Name = "barStaticItemOverwriteMode";
            this.barStaticItemOverwriteMode.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barButtonItemReadOnly
            // 
            resources.ApplyResources(this.barButtonItemReadOnly, "barButtonItemReadOnly");
            this.barButtonItemReadOnly.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemReadOnly.Id = 160;
            this.barButtonItemReadOnly.Name = "barButtonItemReadOnly";
            this.barButtonItemReadOnly.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemReadOnly_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.CausesValidation = false;
            // 
            // barStaticItemSpace
            // 
            resources.ApplyResources(this.barStaticItemSpace, "barStaticItemSpace");
            this.barStaticItemSpace.Id = 143;
            this.barStaticItemSpace.Name = "barStaticItemSpace";
            this.barStaticItemSpace.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // repositoryItemPopupContainerEditColorEditor
            // 
            resources.ApplyResources(this.repositoryItemPopupContainerEditColorEditor, "repositoryItemPopupContainerEditColorEditor");
            this.repositoryItemPopupContainerEditColorEditor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Buttons"))))});
            this.repositoryItemPopupContainerEditColorEditor.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.AutoComplete")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.BeepOnError = ((bool)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.BeepOnError")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.EditMask = resources.GetString("repositoryItemPopupContainerEditColorEditor.Mask.EditMask");
            this.repositoryItemPopupContainerEditColorEditor.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.IgnoreMaskBlank")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.MaskType")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.PlaceHolder = ((char)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.PlaceHolder")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.SaveLiteral = ((bool)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.SaveLiteral")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.ShowPlaceHolders")));
            this.repositoryItemPopupContainerEditColorEditor.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("repositoryItemPopupContainerEditColorEditor.Mask.UseMaskAsDisplayFormat")));
            this.repositoryItemPopupContainerEditColorEditor.Name = "repositoryItemPopupContainerEditColorEditor";
            // 
            // repositoryItemLookUpEdit1
            // 
            resources.ApplyResources(this.repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            this.repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemLookUpEdit1.Buttons"))))});
            this.repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            // 
            // xtraTabbedMdiManagerMain
            // 
            this.xtraTabbedMdiManagerMain.AllowDragDrop = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabbedMdiManagerMain.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InAllTabPageHeaders;
            this.xtraTabbedMdiManagerMain.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Always;
            this.xtraTabbedMdiManagerMain.Images = this.imageCollectionTab;
            this.xtraTabbedMdiManagerMain.MdiParent = this;
            this.xtraTabbedMdiManagerMain.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabbedMdiManagerMain.ShowToolTips = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabbedMdiManagerMain.SelectedPageChanged += new System.EventHandler(this.xtraTabbedMdiManagerMain_SelectedPageChanged);
            this.xtraTabbedMdiManagerMain.SetNextMdiChild += new DevExpress.XtraTabbedMdi.SetNextMdiChildEventHandler(this.xtraTabbedMdiManagerMain_SetNextMdiChild);
            // 
            // imageCollectionTab
            // 
            this.imageCollectionTab.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionTab.ImageStream")));
            this.imageCollectionTab.Images.SetKeyName(0, "paper16.png");
            this.imageCollectionTab.Images.SetKeyName(1, "cloud-16-modify.png");
            this.imageCollectionTab.Images.SetKeyName(2, "save16.png");
            this.imageCollectionTab.Images.SetKeyName(3, "paper pan16.png");
            this.imageCollectionTab.Images.SetKeyName(4, "cloud-16.png");
            this.imageCollectionTab.Images.SetKeyName(5, "cloud-16.png");
            // 
            // panelControlDrop
            // 
            resources.ApplyResources(this.panelControlDrop, "panelControlDrop");
            this.panelControlDrop.AllowDrop = true;
            this.panelControlDrop.ContentImage = ((System.Drawing.Image)(resources.GetObject("panelControlDrop.ContentImage")));
            this.panelControlDrop.Controls.Add(this.labelControl1);
            this.panelControlDrop.Name = "panelControlDrop";
            this.panelControlDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.XtraFormMdiMain_DragDrop);
            this.panelControlDrop.DragEnter += new System.Windows.Forms.DragEventHandler(this.XtraFormMdiMain_DragEnter);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.Name = "labelControl1";
            // 
            // popupMenuEditor
            // 
            this.popupMenuEditor.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUndo, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRedo),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemInsertDataTime, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToUpperCase, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemToLowerCase),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemColumnMode, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemLanguage, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemCharEncoding),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowColumnGuideLine, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAppendGuidLine),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyFileName, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyFullFileName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemViewInExplorer),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCaptureClipboard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClipboardHistory),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemReopen, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCloseFile, true)});
            this.popupMenuEditor.Manager = this.barManagerMain;
            this.popupMenuEditor.Name = "popupMenuEditor";
            // 
            // XtraFormMdiMain
            // 
            resources.ApplyResources(this, "$this");
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControlDrop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "XtraFormMdiMain";
            this.Activated += new System.EventHandler(this.XtraFormMdiMain_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFormMdiMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.XtraFormMdiMain_FormClosed);
            this.Load += new System.EventHandler(this.XtraFormMdiMain_Load);
            this.MdiChildActivate += new System.EventHandler(this.XtraFormMdiMain_MdiChildActivate);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.XtraFormMdiMain_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.XtraFormMdiMain_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.barManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEditTabSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEditIndentGuideLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEditColorEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManagerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlDrop)).EndInit();
            this.panelControlDrop.ResumeLayout(false);
            this.panelControlDrop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuEditor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
