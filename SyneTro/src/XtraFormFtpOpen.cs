/*
 * Runs a modal FTP browser that opens remote files or saves a file to a server, depending on the
 * mode passed to the constructor. After Connect builds an Ftp object for the chosen FtpServer,
 * ChangeDir and ActionFile list folders through ftp.ListDirectoryDetails, and SetList loads the
 * parsed lines into FtpFilesInfo, which the tree list shows. Shared state is currentDir, where ""
 * is the login directory and "/" the root, together with server and ftp. Every remote call is
 * followed by a check of server.HasError. Opening a file downloads it into a temporary folder and
 * raises FtpDownloadOpen; saving hands a local and a remote path to the FtpSave handler. Bulk
 * actions work on checked rows and fall back to the focused row when none are checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using GarneZo;

namespace SyneTro
{
	public class XtraFormFtpOpen : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
		private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
		private DevExpress.XtraLayout.LayoutControl layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEditServers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.SimpleButton simpleButtonConnect;
		private DevExpress.XtraEditors.SimpleButton simpleButtonServers;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
		/// <summary>
		/// The path editor holds the typed path that ChangeDir("Go") reads, plus seven
		/// caption-routed buttons. Its text can differ from currentDir after the PWD fallback in
		/// ChangeDir.
		/// </summary>
		private DevExpress.XtraEditors.ButtonEdit buttonEditPath;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUri;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItemStatus;
		/// <summary>
		/// Bound to FtpFilesInfo. Rows are read back by the field names "FileName", "Size" and
		/// "isDirectory", so these must stay property names of FtpFileInfo.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList treeListFiles;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnFileCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnOwner;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnGroup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSize;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDate;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnFileName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnPermission;
		private DevExpress.Utils.ImageCollection imageCollectionDir;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItemUri;
		/// <summary>
		/// Filled fresh by PopupFavorite each time it opens, with one item per stored favourite.
		/// </summary>
		private DevExpress.XtraBars.PopupMenu popupMenuFavorite;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCopyFileName;
		/// <summary>
		/// Context menu shown by treeListFiles_MouseClick. Its actions all use the focused node or
		/// the checked nodes.
		/// </summary>
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
		private DevExpress.XtraEditors.TextEdit textEditSaveFileName;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSaveFileName;
		private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
		/// <summary>
		/// Marks the Connect button or the file name box when Save cannot proceed. Each save click
		/// clears it first.
		/// </summary>
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
		private DevExpress.XtraBars.Bar barMenu;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRename;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCreateDirectory;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDownload;
		private DevExpress.XtraBars.BarButtonItem barButtonItemUpload;
		private DevExpress.XtraBars.Bar barStatus;
		/// <summary>
		/// Its EditValue is the temporary folder path used by Open and Save. Any change is copied
		/// into editOptions by its EditValueChanged handler.
		/// </summary>
		private DevExpress.XtraBars.BarEditItem barEditItemTemporaryFolder;
		private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditTemporaryFolder;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFavoriteManager;
		/// <summary>
		/// Check button. While it is down, treeListFiles_CustomDrawNodeCell scales the Size column
		/// to KB, MB or GB.
		/// </summary>
		private DevExpress.XtraBars.BarButtonItem barButtonItemShowKB;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSelectAll;
		private DevExpress.XtraBars.BarButtonItem barButtonItemUnselectAll;

		/// <summary>
		/// Raised after an open-download succeeds, with the local path actually written and the
		/// remote path.
		/// </summary>
		public delegate void FtpDownloadOpenHandler(FtpServer server, string file, string remotefile);
		public event FtpDownloadOpenHandler FtpDownloadOpen;
		/// <summary>
		/// The handler does the actual save. A true result closes this dialog, and false leaves it
		/// open.
		/// </summary>
		public delegate bool FtpSaveHandler(FtpServer server, string localFile, string remoteFile);
		public event FtpSaveHandler FtpSave;
		/// <summary>
		/// Raised before an open-download. A false result makes DownloadFile return without
		/// transferring anything.
		/// </summary>
		public delegate bool FtpPreDownloadHandler(FtpServer server, string file, string remotefile);
		public event FtpPreDownloadHandler FtpPreDownload;

		/// <summary>
		/// Chosen once in the constructor, and it decides which buttons and bar items are visible.
		/// </summary>
		public bool IsSave { get; set; }

		/// <summary>
		/// Path of the listed folder, kept without a trailing slash except for the root "/". The
		/// join rules throughout the form assume "" for the login directory, "/" for the root and
		/// "dir/name" otherwise.
		/// </summary>
		private string currentDir = "";
		/// <summary>
		/// The caller's collection. The server manager and the favourite buttons change it, and it
		/// is written back under the key "FtpServers".
		/// </summary>
		private FtpServerCollection FtpServers;
		/// <summary>
		/// Null until the first Connect. After each remote call its HasError and LastErrorMessage
		/// report the outcome.
		/// </summary>
		private FtpServer server;
		/// <summary>
		/// Null until Connect. simpleButtonSave_Click tests it to detect that no connection was
		/// made yet.
		/// </summary>
		private Ftp ftp;
		/// <summary>
		/// Data source of the tree list, rebuilt in place by SetList. Many handlers look rows up by
		/// name through its string indexer.
		/// </summary>
		private FtpFileInfoCollection FtpFilesInfo = new FtpFileInfoCollection();
		/// <summary>
		/// Holds the hit test of the last right-click, written by treeListFiles_MouseClick.
		/// </summary>
		private TreeListHitInfo hitInfo;
		/// <summary>
		/// Shared options object from the caller. It must be set before the temporary-folder editor
		/// gets its value, since the change handler writes into it.
		/// </summary>
		EditOptions editOptions = null;
		/// <summary>
		/// When true, UploadFile skips the overwrite prompt. It turns true after a confirmed
		/// overwrite and false again whenever an upload targets the shown folder.
		/// </summary>
		bool isAlwaysAskOverwrite = false;
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// In save mode the dialog hides Open, Download, Upload and the check boxes, and shows the
		/// file name box. Open mode does the reverse. Both buttons share one location, so only one
		/// is ever visible there.
		/// </summary>
		public XtraFormFtpOpen(FtpServerCollection FtpServers,EditOptions editOptions,bool IsSave,string fileName)
		{
			// Every control field used below is created here, so this call must come first.
			InitializeComponent();
			// The Save button is placed on the Open button's spot.
			simpleButtonSave.Location = simpleButtonOpen.Location;
			this.IsSave = IsSave;
			simpleButtonSave.Visible = IsSave;
			textEditSaveFileName.Visible = IsSave;
			simpleButtonOpen.Visible = !IsSave;

			if(IsSave)
			{
				this.Text = "Save to FTP";
				textEditSaveFileName.Text = fileName;
				layoutControlItemSaveFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
				barButtonItemDownload.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				barButtonItemUpload.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
				treeListFiles.OptionsView.ShowCheckBoxes = false;
			}
			else
			{
				barButtonItemDownload.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				barButtonItemUpload.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				layoutControlItemSaveFileName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
				treeListFiles.OptionsView.ShowCheckBoxes = true;
			}

			// The catch swallows any failure, so a problem while filling the list or binding
			// leaves the remaining steps undone without a message.
			try
			{
				this.FtpServers = FtpServers;
				for(int i=0;i<FtpServers.Count;++i)
				{
					// Each item wraps the FtpServer object itself. simpleButtonConnect_Click later
					// casts EditValue back to FtpServer.
					imageComboBoxEditServers.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(FtpServers[i] ));
				}

				if(FtpServers.Count>0)
				{
					// Preselecting does not connect. The user still has to press Connect.
					imageComboBoxEditServers.SelectedIndex = 0;
				}
				else
				{
					// With no stored servers the server manager opens at once, so the user can add
					// one before connecting.
					simpleButtonServers_Click(simpleButtonServers,null);
				}

				// The tree list reads the collection directly. SetList changes it in place and
				// then calls RefreshDataSource.
				treeListFiles.DataSource = FtpFilesInfo;
				this.editOptions = editOptions;
				// Setting this raises EditValueChanged, which writes the value back into
				// editOptions. This only works because editOptions is assigned on the line above.
				barEditItemTemporaryFolder.EditValue = editOptions.FtpTempFolder;
			}
			catch{}
		}
        /// <summary>
        /// 後始末に使用されているすべてのリソースをクリーンアップします
        /// </summary>
        protected override void Dispose( bool disposing )
        {
			// The events are cleared so that handlers in the host window do not keep this form
			// reachable after it closes.
			FtpDownloadOpen = null;
			FtpSave = null;
			FtpPreDownload = null;

			FtpServers = null;
			server = null;
			ftp = null;
			editOptions = null;

            // Only the container-owned components are disposed explicitly. The controls are
            // released by the base class.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraFormFtpOpen));
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject resSerializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
			this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
			this.textEditSaveFileName = new DevExpress.XtraEditors.TextEdit();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barMenu = new DevExpress.XtraBars.Bar();
			this.barButtonItemSelectAll = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemUnselectAll = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRename = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCreateDirectory = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDownload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemUpload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemFavoriteManager = new DevExpress.XtraBars.BarButtonItem();
			this.barStatus = new DevExpress.XtraBars.Bar();
			this.barEditItemTemporaryFolder = new DevExpress.XtraBars.BarEditItem();
			this.repositoryItemButtonEditTemporaryFolder = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			this.barButtonItemShowKB = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItemCopyFileName = new DevExpress.XtraBars.BarButtonItem();
			this.treeListFiles = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnPermission = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnFileCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnOwner = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnGroup = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnSize = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageCollectionDir = new DevExpress.Utils.ImageCollection(this.components);
			this.buttonEditPath = new DevExpress.XtraEditors.ButtonEdit();
			this.simpleButtonConnect = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButtonServers = new DevExpress.XtraEditors.SimpleButton();
			this.imageComboBoxEditServers = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemUri = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
			this.simpleLabelItemStatus = new DevExpress.XtraLayout.SimpleLabelItem();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleLabelItemUri = new DevExpress.XtraLayout.SimpleLabelItem();
			this.layoutControlItemSaveFileName = new DevExpress.XtraLayout.LayoutControlItem();
			this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
			this.popupMenuFavorite = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
			this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
			this.layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditSaveFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditTemporaryFolder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeListFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionDir)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditServers.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUri)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemUri)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSaveFileName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuFavorite)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// simpleButtonCancel
			// 
			this.simpleButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.simpleButtonCancel.Location = new System.Drawing.Point(692, 388);
			this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.simpleButtonCancel.Name = "simpleButtonCancel";
			this.simpleButtonCancel.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonCancel.TabIndex = 2;
			this.simpleButtonCancel.Text = "Close";
			this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCalcel_Click);
			// 
			// simpleButtonOpen
			// 
			this.simpleButtonOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonOpen.Image")));
			this.simpleButtonOpen.Location = new System.Drawing.Point(611, 388);
			this.simpleButtonOpen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.simpleButtonOpen.Name = "simpleButtonOpen";
			this.simpleButtonOpen.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonOpen.TabIndex = 2;
			this.simpleButtonOpen.Text = "&Open";
			this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
			// 
			// layoutControl
			// 
			this.layoutControl.AllowCustomizationMenu = false;
			this.layoutControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.layoutControl.Controls.Add(this.textEditSaveFileName);
			this.layoutControl.Controls.Add(this.treeListFiles);
			this.layoutControl.Controls.Add(this.buttonEditPath);
			this.layoutControl.Controls.Add(this.simpleButtonConnect);
			this.layoutControl.Controls.Add(this.simpleButtonServers);
			this.layoutControl.Controls.Add(this.imageComboBoxEditServers);
			this.layoutControl.Location = new System.Drawing.Point(0, 26);
			this.layoutControl.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.layoutControl.Name = "layoutControl";
			this.layoutControl.OptionsCustomizationForm.AllowHandleDeleteKey = false;
			this.layoutControl.OptionsCustomizationForm.EnableUndoManager = false;
			this.layoutControl.OptionsCustomizationForm.ShowLayoutTreeView = false;
			this.layoutControl.OptionsCustomizationForm.ShowLoadButton = false;
			this.layoutControl.OptionsCustomizationForm.ShowRedoButton = false;
			this.layoutControl.OptionsCustomizationForm.ShowSaveButton = false;
			this.layoutControl.OptionsCustomizationForm.ShowUndoButton = false;
			this.layoutControl.Root = this.layoutControlGroup1;
			this.layoutControl.Size = new System.Drawing.Size(779, 362);
			this.layoutControl.TabIndex = 3;
			this.layoutControl.Text = "layoutControl1";
			// 
			// textEditSaveFileName
			// 
			this.textEditSaveFileName.Location = new System.Drawing.Point(115, 329);
			this.textEditSaveFileName.MenuManager = this.barManager;
			this.textEditSaveFileName.Name = "textEditSaveFileName";
			this.textEditSaveFileName.Size = new System.Drawing.Size(652, 21);
			this.textEditSaveFileName.StyleController = this.layoutControl;
			this.textEditSaveFileName.TabIndex = 14;
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.AllowShowToolbarsPopup = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMenu,
            this.barStatus});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemCopyFileName,
            this.barButtonItemDelete,
            this.barButtonItemRename,
            this.barButtonItemCreateDirectory,
            this.barButtonItemDownload,
            this.barButtonItemUpload,
            this.barEditItemTemporaryFolder,
            this.barButtonItemFavoriteManager,
            this.barButtonItemShowKB,
            this.barButtonItemSelectAll,
            this.barButtonItemUnselectAll});
			this.barManager.MaxItemId = 23;
			this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEditTemporaryFolder});
			this.barManager.StatusBar = this.barStatus;
			// 
			// barMenu
			// 
			this.barMenu.BarName = "Menu";
			this.barMenu.DockCol = 0;
			this.barMenu.DockRow = 0;
			this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUnselectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateDirectory, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownload, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpload),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFavoriteManager)});
			this.barMenu.OptionsBar.AllowQuickCustomization = false;
			this.barMenu.OptionsBar.DisableClose = true;
			this.barMenu.OptionsBar.DisableCustomization = true;
			this.barMenu.OptionsBar.DrawDragBorder = false;
			this.barMenu.OptionsBar.UseWholeRow = true;
			this.barMenu.Text = "Menu";
			// 
			// barButtonItemSelectAll
			// 
			this.barButtonItemSelectAll.Caption = "Select All";
			this.barButtonItemSelectAll.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSelectAll.Glyph")));
			this.barButtonItemSelectAll.Id = 21;
			this.barButtonItemSelectAll.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
			this.barButtonItemSelectAll.Name = "barButtonItemSelectAll";
			this.barButtonItemSelectAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemSelectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSelectAll_ItemClick);
			// 
			// barButtonItemUnselectAll
			// 
			this.barButtonItemUnselectAll.Caption = "Unselect All";
			this.barButtonItemUnselectAll.Id = 22;
			this.barButtonItemUnselectAll.Name = "barButtonItemUnselectAll";
			this.barButtonItemUnselectAll.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemUnselectAll.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUnselectAll_ItemClick);
			// 
			// barButtonItemRename
			// 
			this.barButtonItemRename.Caption = "&Rename";
			this.barButtonItemRename.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemRename.Glyph")));
			this.barButtonItemRename.Id = 14;
			this.barButtonItemRename.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F2);
			this.barButtonItemRename.Name = "barButtonItemRename";
			this.barButtonItemRename.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRename_ItemClick);
			// 
			// barButtonItemDelete
			// 
			this.barButtonItemDelete.Caption = "&Delete";
			this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")));
			this.barButtonItemDelete.Id = 13;
			this.barButtonItemDelete.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.Delete);
			this.barButtonItemDelete.Name = "barButtonItemDelete";
			this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemdelete_ItemClick);
			// 
			// barButtonItemCreateDirectory
			// 
			this.barButtonItemCreateDirectory.Caption = "&Create Directory";
			this.barButtonItemCreateDirectory.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCreateDirectory.Glyph")));
			this.barButtonItemCreateDirectory.Id = 15;
			this.barButtonItemCreateDirectory.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F7);
			this.barButtonItemCreateDirectory.Name = "barButtonItemCreateDirectory";
			this.barButtonItemCreateDirectory.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemCreateDirectory.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCreateDirectory_ItemClick);
			// 
			// barButtonItemDownload
			// 
			this.barButtonItemDownload.Caption = "&Download";
			this.barButtonItemDownload.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDownload.Glyph")));
			this.barButtonItemDownload.Id = 16;
			this.barButtonItemDownload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F5);
			this.barButtonItemDownload.Name = "barButtonItemDownload";
			this.barButtonItemDownload.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDownload_ItemClick);
			// 
			// barButtonItemUpload
			// 
			this.barButtonItemUpload.Caption = "&Upload";
			this.barButtonItemUpload.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpload.Glyph")));
			this.barButtonItemUpload.Id = 17;
			this.barButtonItemUpload.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
			this.barButtonItemUpload.Name = "barButtonItemUpload";
			this.barButtonItemUpload.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpload_ItemClick);
			// 
			// barButtonItemFavoriteManager
			// 
			this.barButtonItemFavoriteManager.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barButtonItemFavoriteManager.Caption = "&Favorite Manager";
			this.barButtonItemFavoriteManager.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFavoriteManager.Glyph")));
			this.barButtonItemFavoriteManager.Id = 19;
			this.barButtonItemFavoriteManager.Name = "barButtonItemFavoriteManager";
			this.barButtonItemFavoriteManager.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemFavoriteManager.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFavoriteManager_ItemClick);
			// 
			// barStatus
			// 
			this.barStatus.BarName = "Status";
			this.barStatus.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.barStatus.DockCol = 0;
			this.barStatus.DockRow = 0;
			this.barStatus.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.barStatus.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barEditItemTemporaryFolder),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemShowKB)});
			this.barStatus.OptionsBar.AllowQuickCustomization = false;
			this.barStatus.OptionsBar.DrawDragBorder = false;
			this.barStatus.OptionsBar.UseWholeRow = true;
			this.barStatus.Text = "Status";
			// 
			// barEditItemTemporaryFolder
			// 
			this.barEditItemTemporaryFolder.Caption = "Temporary Folder";
			this.barEditItemTemporaryFolder.Edit = this.repositoryItemButtonEditTemporaryFolder;
			this.barEditItemTemporaryFolder.Id = 18;
			this.barEditItemTemporaryFolder.Name = "barEditItemTemporaryFolder";
			this.barEditItemTemporaryFolder.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barEditItemTemporaryFolder.Width = 353;
			this.barEditItemTemporaryFolder.EditValueChanged += new System.EventHandler(this.barEditItemTemporaryFolder_EditValueChanged);
			// 
			// repositoryItemButtonEditTemporaryFolder
			// 
			this.repositoryItemButtonEditTemporaryFolder.AutoHeight = false;
			this.repositoryItemButtonEditTemporaryFolder.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemButtonEditTemporaryFolder.Name = "repositoryItemButtonEditTemporaryFolder";
			this.repositoryItemButtonEditTemporaryFolder.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.repositoryItemButtonEditTemporaryFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditTemporaryFolder_ButtonClick);
			// 
			// barButtonItemShowKB
			// 
			this.barButtonItemShowKB.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			this.barButtonItemShowKB.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemShowKB.Caption = "KB";
			this.barButtonItemShowKB.Down = true;
			this.barButtonItemShowKB.Id = 20;
			this.barButtonItemShowKB.Name = "barButtonItemShowKB";
			this.barButtonItemShowKB.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemShowKB_ItemClick);
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.barDockControlTop.Size = new System.Drawing.Size(779, 26);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 420);
			this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.barDockControlBottom.Size = new System.Drawing.Size(779, 25);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 26);
			this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 394);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(779, 26);
			this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.barDockControlRight.Size = new System.Drawing.Size(0, 394);
			// 
			// barButtonItemCopyFileName
			// 
			this.barButtonItemCopyFileName.Caption = "Copy URL to clipboard";
			this.barButtonItemCopyFileName.Id = 12;
			this.barButtonItemCopyFileName.Name = "barButtonItemCopyFileName";
			this.barButtonItemCopyFileName.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopyFileName_ItemClick);
			// 
			// treeListFiles
			// 
			this.treeListFiles.AllowDrop = true;
			this.treeListFiles.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnPermission,
            this.treeListColumnFileCode,
            this.treeListColumnOwner,
            this.treeListColumnGroup,
            this.treeListColumnDate,
            this.treeListColumnSize,
            this.treeListColumnFileName});
			this.treeListFiles.Location = new System.Drawing.Point(12, 88);
			this.treeListFiles.Name = "treeListFiles";
			this.treeListFiles.OptionsBehavior.AllowIncrementalSearch = true;
			this.treeListFiles.OptionsLayout.AddNewColumns = false;
			this.treeListFiles.OptionsMenu.EnableColumnMenu = false;
			this.treeListFiles.OptionsMenu.EnableFooterMenu = false;
			this.treeListFiles.OptionsView.ShowCheckBoxes = true;
			this.treeListFiles.OptionsView.ShowIndicator = false;
			this.treeListFiles.SelectImageList = this.imageCollectionDir;
			this.treeListFiles.Size = new System.Drawing.Size(755, 213);
			this.treeListFiles.TabIndex = 12;
			this.treeListFiles.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeListFiles_CustomDrawNodeCell);
			this.treeListFiles.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeListFiles_CustomDrawNodeCheckBox);
			this.treeListFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeListFiles_DragDrop);
			this.treeListFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeListFiles_DragEnter);
			this.treeListFiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListFiles_KeyDown);
			this.treeListFiles.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeListFiles_MouseClick);
			this.treeListFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListFiles_MouseDoubleClick);
			// 
			// treeListColumnPermission
			// 
			this.treeListColumnPermission.Caption = "Permission";
			this.treeListColumnPermission.FieldName = "Permission";
			this.treeListColumnPermission.MinWidth = 46;
			this.treeListColumnPermission.Name = "treeListColumnPermission";
			this.treeListColumnPermission.OptionsColumn.AllowEdit = false;
			this.treeListColumnPermission.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnPermission.OptionsColumn.ReadOnly = true;
			this.treeListColumnPermission.Visible = true;
			this.treeListColumnPermission.VisibleIndex = 1;
			this.treeListColumnPermission.Width = 92;
			// 
			// treeListColumnFileCode
			// 
			this.treeListColumnFileCode.Caption = "H/L";
			this.treeListColumnFileCode.FieldName = "FileCode";
			this.treeListColumnFileCode.Name = "treeListColumnFileCode";
			this.treeListColumnFileCode.OptionsColumn.AllowEdit = false;
			this.treeListColumnFileCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnFileCode.OptionsColumn.ReadOnly = true;
			this.treeListColumnFileCode.Visible = true;
			this.treeListColumnFileCode.VisibleIndex = 2;
			this.treeListColumnFileCode.Width = 69;
			// 
			// treeListColumnOwner
			// 
			this.treeListColumnOwner.Caption = "Owner";
			this.treeListColumnOwner.FieldName = "Owner";
			this.treeListColumnOwner.Name = "treeListColumnOwner";
			this.treeListColumnOwner.OptionsColumn.AllowEdit = false;
			this.treeListColumnOwner.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnOwner.OptionsColumn.ReadOnly = true;
			this.treeListColumnOwner.Visible = true;
			this.treeListColumnOwner.VisibleIndex = 3;
			this.treeListColumnOwner.Width = 91;
			// 
			// treeListColumnGroup
			// 
			this.treeListColumnGroup.Caption = "Group";
			this.treeListColumnGroup.FieldName = "Group";
			this.treeListColumnGroup.Name = "treeListColumnGroup";
			this.treeListColumnGroup.OptionsColumn.AllowEdit = false;
			this.treeListColumnGroup.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnGroup.OptionsColumn.ReadOnly = true;
			this.treeListColumnGroup.Visible = true;
			this.treeListColumnGroup.VisibleIndex = 4;
			this.treeListColumnGroup.Width = 113;
			// 
			// treeListColumnDate
			// 
			this.treeListColumnDate.Caption = "Date";
			this.treeListColumnDate.FieldName = "Date";
			this.treeListColumnDate.Format.FormatString = "yyyy/MM/dd HH:mm:ss";
			this.treeListColumnDate.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumnDate.Name = "treeListColumnDate";
			this.treeListColumnDate.OptionsColumn.AllowEdit = false;
			this.treeListColumnDate.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnDate.OptionsColumn.ReadOnly = true;
			this.treeListColumnDate.Visible = true;
			this.treeListColumnDate.VisibleIndex = 6;
			this.treeListColumnDate.Width = 137;
			// 
			// treeListColumnSize
			// 
			this.treeListColumnSize.Caption = "Size";
			this.treeListColumnSize.FieldName = "Size";
			this.treeListColumnSize.Format.FormatString = "N0";
			this.treeListColumnSize.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumnSize.Name = "treeListColumnSize";
			this.treeListColumnSize.OptionsColumn.AllowEdit = false;
			this.treeListColumnSize.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnSize.OptionsColumn.ReadOnly = true;
			this.treeListColumnSize.Visible = true;
			this.treeListColumnSize.VisibleIndex = 5;
			this.treeListColumnSize.Width = 136;
			// 
			// treeListColumnFileName
			// 
			this.treeListColumnFileName.Caption = "File Name";
			this.treeListColumnFileName.FieldName = "FileName";
			this.treeListColumnFileName.MinWidth = 46;
			this.treeListColumnFileName.Name = "treeListColumnFileName";
			this.treeListColumnFileName.OptionsColumn.AllowEdit = false;
			this.treeListColumnFileName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnFileName.OptionsColumn.ReadOnly = true;
			this.treeListColumnFileName.Visible = true;
			this.treeListColumnFileName.VisibleIndex = 0;
			this.treeListColumnFileName.Width = 167;
			// 
			// imageCollectionDir
			// 
			this.imageCollectionDir.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionDir.ImageStream")));
			this.imageCollectionDir.Images.SetKeyName(0, "open16x16.png");
			this.imageCollectionDir.Images.SetKeyName(1, "paper16.png");
			this.imageCollectionDir.Images.SetKeyName(2, "Restore16x16.png");
			// 
			// buttonEditPath
			// 
			this.buttonEditPath.Enabled = false;
			this.buttonEditPath.Location = new System.Drawing.Point(12, 62);
			this.buttonEditPath.Name = "buttonEditPath";
			this.buttonEditPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Go", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), resSerializableAppearanceObject1, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Reload", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons1"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)), resSerializableAppearanceObject2, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Home", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons2"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)), resSerializableAppearanceObject3, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Root", -1, true, true, true, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons3"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.OemPipe | System.Windows.Forms.Keys.Control)), resSerializableAppearanceObject4, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Favorite_Plus", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons4"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Oemplus | System.Windows.Forms.Keys.Control)), resSerializableAppearanceObject5, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Favorite_Minus", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons5"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.OemMinus | System.Windows.Forms.Keys.Control)), resSerializableAppearanceObject6, "", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Favorite", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("buttonEditPath.Properties.Buttons6"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)), resSerializableAppearanceObject7, "", null, null, true)});
			this.buttonEditPath.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditPath_Properties_ButtonClick);
			this.buttonEditPath.Size = new System.Drawing.Size(755, 22);
			this.buttonEditPath.StyleController = this.layoutControl;
			this.buttonEditPath.TabIndex = 11;
			this.buttonEditPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonEditPath_KeyDown);
			// 
			// simpleButtonConnect
			// 
			this.simpleButtonConnect.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonConnect.Image")));
			this.simpleButtonConnect.Location = new System.Drawing.Point(680, 12);
			this.simpleButtonConnect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.simpleButtonConnect.Name = "simpleButtonConnect";
			this.simpleButtonConnect.Size = new System.Drawing.Size(87, 22);
			this.simpleButtonConnect.StyleController = this.layoutControl;
			this.simpleButtonConnect.TabIndex = 9;
			this.simpleButtonConnect.Text = "Connect";
			this.simpleButtonConnect.Click += new System.EventHandler(this.simpleButtonConnect_Click);
			// 
			// simpleButtonServers
			// 
			this.simpleButtonServers.Location = new System.Drawing.Point(12, 12);
			this.simpleButtonServers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.simpleButtonServers.Name = "simpleButtonServers";
			this.simpleButtonServers.Size = new System.Drawing.Size(61, 22);
			this.simpleButtonServers.StyleController = this.layoutControl;
			this.simpleButtonServers.TabIndex = 8;
			this.simpleButtonServers.Text = "Servers";
			this.simpleButtonServers.Click += new System.EventHandler(this.simpleButtonServers_Click);
			// 
			// imageComboBoxEditServers
			// 
			this.imageComboBoxEditServers.Location = new System.Drawing.Point(77, 12);
			this.imageComboBoxEditServers.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.imageComboBoxEditServers.Name = "imageComboBoxEditServers";
			this.imageComboBoxEditServers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.imageComboBoxEditServers.Size = new System.Drawing.Size(599, 21);
			this.imageComboBoxEditServers.StyleController = this.layoutControl;
			this.imageComboBoxEditServers.TabIndex = 6;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItemUri,
            this.simpleSeparator1,
            this.simpleLabelItemStatus,
            this.layoutControlItem1,
            this.simpleLabelItemUri,
            this.layoutControlItemSaveFileName,
            this.simpleSeparator2});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(779, 362);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "Root";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.imageComboBoxEditServers;
			this.layoutControlItem3.CustomizationFormText = "Server";
			this.layoutControlItem3.Location = new System.Drawing.Point(65, 0);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(603, 26);
			this.layoutControlItem3.Text = "Server";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.simpleButtonServers;
			this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(65, 26);
			this.layoutControlItem5.Text = "layoutControlItem5";
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextToControlDistance = 0;
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem6
			// 
			this.layoutControlItem6.Control = this.simpleButtonConnect;
			this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			this.layoutControlItem6.Location = new System.Drawing.Point(668, 0);
			this.layoutControlItem6.Name = "layoutControlItem6";
			this.layoutControlItem6.Size = new System.Drawing.Size(91, 26);
			this.layoutControlItem6.Text = "layoutControlItem6";
			this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem6.TextToControlDistance = 0;
			this.layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItemUri
			// 
			this.layoutControlItemUri.Control = this.buttonEditPath;
			this.layoutControlItemUri.CustomizationFormText = "Server";
			this.layoutControlItemUri.Location = new System.Drawing.Point(0, 50);
			this.layoutControlItemUri.Name = "layoutControlItemUri";
			this.layoutControlItemUri.ShowInCustomizationForm = false;
			this.layoutControlItemUri.Size = new System.Drawing.Size(759, 26);
			this.layoutControlItemUri.Text = "Server";
			this.layoutControlItemUri.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItemUri.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemUri.TextToControlDistance = 0;
			this.layoutControlItemUri.TextVisible = false;
			// 
			// simpleSeparator1
			// 
			this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
			this.simpleSeparator1.Location = new System.Drawing.Point(0, 26);
			this.simpleSeparator1.Name = "simpleSeparator1";
			this.simpleSeparator1.Size = new System.Drawing.Size(759, 2);
			this.simpleSeparator1.Text = "simpleSeparator1";
			// 
			// simpleLabelItemStatus
			// 
			this.simpleLabelItemStatus.CustomizationFormText = "Ready.";
			this.simpleLabelItemStatus.Location = new System.Drawing.Point(0, 293);
			this.simpleLabelItemStatus.Name = "simpleLabelItemStatus";
			this.simpleLabelItemStatus.Size = new System.Drawing.Size(759, 22);
			this.simpleLabelItemStatus.Text = "Ready.";
			this.simpleLabelItemStatus.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.simpleLabelItemStatus.TextSize = new System.Drawing.Size(114, 18);
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.treeListFiles;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 76);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(759, 217);
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// simpleLabelItemUri
			// 
			this.simpleLabelItemUri.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.simpleLabelItemUri.AppearanceItemCaption.Options.UseFont = true;
			this.simpleLabelItemUri.CustomizationFormText = "Server";
			this.simpleLabelItemUri.Image = ((System.Drawing.Image)(resources.GetObject("simpleLabelItemUri.Image")));
			this.simpleLabelItemUri.Location = new System.Drawing.Point(0, 28);
			this.simpleLabelItemUri.Name = "simpleLabelItemUri";
			this.simpleLabelItemUri.Size = new System.Drawing.Size(759, 22);
			this.simpleLabelItemUri.Text = "Server";
			this.simpleLabelItemUri.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.simpleLabelItemUri.TextSize = new System.Drawing.Size(114, 18);
			// 
			// layoutControlItemSaveFileName
			// 
			this.layoutControlItemSaveFileName.Control = this.textEditSaveFileName;
			this.layoutControlItemSaveFileName.CustomizationFormText = "File name";
			this.layoutControlItemSaveFileName.Image = ((System.Drawing.Image)(resources.GetObject("layoutControlItemSaveFileName.Image")));
			this.layoutControlItemSaveFileName.Location = new System.Drawing.Point(0, 317);
			this.layoutControlItemSaveFileName.Name = "layoutControlItemSaveFileName";
			this.layoutControlItemSaveFileName.Size = new System.Drawing.Size(759, 25);
			this.layoutControlItemSaveFileName.Text = "Save file name";
			this.layoutControlItemSaveFileName.TextSize = new System.Drawing.Size(100, 16);
			// 
			// simpleSeparator2
			// 
			this.simpleSeparator2.CustomizationFormText = "simpleSeparator2";
			this.simpleSeparator2.Location = new System.Drawing.Point(0, 315);
			this.simpleSeparator2.Name = "simpleSeparator2";
			this.simpleSeparator2.Size = new System.Drawing.Size(759, 2);
			this.simpleSeparator2.Text = "simpleSeparator2";
			// 
			// popupMenuFavorite
			// 
			this.popupMenuFavorite.Manager = this.barManager;
			this.popupMenuFavorite.Name = "popupMenuFavorite";
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopyFileName),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSelectAll, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUnselectAll),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRename, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCreateDirectory),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownload, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpload)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			// 
			// simpleButtonSave
			// 
			this.simpleButtonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonSave.Image")));
			this.simpleButtonSave.Location = new System.Drawing.Point(530, 388);
			this.simpleButtonSave.Name = "simpleButtonSave";
			this.simpleButtonSave.Size = new System.Drawing.Size(75, 23);
			this.simpleButtonSave.TabIndex = 8;
			this.simpleButtonSave.Text = "&Save";
			this.simpleButtonSave.Visible = false;
			this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
			// 
			// dxErrorProvider
			// 
			this.dxErrorProvider.ContainerControl = this;
			// 
			// XtraFormFtpOpen
			// 
			this.AccessibleName = "FtpOpen";
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.simpleButtonCancel;
			this.ClientSize = new System.Drawing.Size(779, 445);
			this.Controls.Add(this.simpleButtonSave);
			this.Controls.Add(this.simpleButtonOpen);
			this.Controls.Add(this.simpleButtonCancel);
			this.Controls.Add(this.layoutControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
			this.Name = "XtraFormFtpOpen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Open from FTP";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XtraFormFtpOpen_FormClosing);
			this.Load += new System.EventHandler(this.XtraFormFtpOpen_Load);
			this.ResizeEnd += new System.EventHandler(this.XtraFormFtpOpen_ResizeEnd);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XtraFormFtpOpen_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
			this.layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditSaveFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditTemporaryFolder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeListFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionDir)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.buttonEditPath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEditServers.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUri)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemUri)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSaveFileName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuFavorite)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Everything stays disabled until Connect succeeds, because every remote action needs ftp
		/// and server.
		/// </summary>
		private void XtraFormFtpOpen_Load(object sender, System.EventArgs e)
		{
			SetInput(false);
		}

		private void simpleButtonServers_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The manager is given the same collection instance that this form keeps in
				// FtpServers.
				using(XtraFormFtpServerManager f = new XtraFormFtpServerManager(FtpServers))
				{
					if(f.ShowDialog(this)==DialogResult.OK)
					{
						// The server list is written out as soon as the manager returns OK, so
						// edits survive even if this dialog is later cancelled.
						Setup.ClassFile.SaveClass("FtpServers", FtpServers);
						// The items are rebuilt from scratch, so servers removed in the manager
						// disappear from the list.
						imageComboBoxEditServers.Properties.Items.Clear();
						for(int i=0;i<FtpServers.Count;++i)
						{
							imageComboBoxEditServers.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(FtpServers[i] ));
						}

						// A server is preselected only before the first connection, so an existing
						// session keeps its selection.
						if(server==null)
						{
							imageComboBoxEditServers.SelectedIndex = 0;
						}
					}
				}
			}
			catch{}
		}

		private void simpleButtonConnect_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, Connect does nothing.
			if(imageComboBoxEditServers.EditValue==null)return;

			try
			{
				// A value that is not an FtpServer gives null here. The exception that follows is
				// caught below, and input stays disabled.
				FtpServer s = imageComboBoxEditServers.EditValue as FtpServer;

				// Input is disabled and the listing cleared before connecting. If the connection
				// fails, nothing from the previous server stays usable.
				SetInput(false);
				// The columns follow the stored server style until SetList sees the first listing
				// line and may switch them.
				SetServerStyle(s.ServerStyle);

				server = s;
				if(ftp==null)
				{
					// A new Ftp object is built on every connect, so settings from the previously
					// selected server are never reused.
					ftp = new Ftp(this, server);
				}
				else
				{
					ftp = null;
					ftp = new Ftp(this, server);
				}

				// "Home" falls through to an empty path in ChangeDir, which lists the login
				// directory.
				ChangeDir("Home");
				// On failure the method returns with input still disabled, so the only way on is
				// another Connect.
				if(server.HasError)
				{
					XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}

				// Shown above the path editor as the connection caption.
				simpleLabelItemUri.Text = string.Format("Connect to {0}",server.ToString());
				SetInput(true);
				// The status line shows the server's welcome text after a successful connect.
				simpleLabelItemStatus.Text = ftp.WelcomeMessage;
			}
			catch{}
		}

		/// <summary>
		/// An NLST listing carries names only, so the permission, H/L, owner and group columns
		/// would be empty and are hidden.
		/// </summary>
		private void SetServerStyle(FTPServerStyle ServerStyle)
		{
			// Date and Size stay visible in every style. Only the four columns that NLST cannot
			// fill are toggled.
			bool isvis = ServerStyle!=FTPServerStyle.NLST ? true : false;
			treeListColumnPermission.Visible = isvis;
			treeListColumnFileCode.Visible = isvis;
			treeListColumnOwner.Visible = isvis;
			treeListColumnGroup.Visible = isvis;
		}

		/// <summary>
		/// Connect, Servers, Close and the temporary-folder editor are not touched, so they stay
		/// usable while disconnected.
		/// </summary>
		private void SetInput(bool enable)
		{
			buttonEditPath.Enabled = enable;
			simpleButtonOpen.Enabled = enable;
			barButtonItemDownload.Enabled = enable;
			barButtonItemUpload.Enabled = enable;
			barButtonItemDelete.Enabled = enable;
			barButtonItemRename.Enabled = enable;
			barButtonItemCreateDirectory.Enabled = enable;
			barButtonItemFavoriteManager.Enabled = enable;
			treeListFiles.Enabled = enable;
			simpleButtonSave.Enabled = enable;

			if(!enable)
			{
				layoutControlItemUri.Text = string.Empty;
				buttonEditPath.Text = string.Empty;
				// Disabling also empties the listing, so rows from an earlier server cannot be
				// acted on.
				FtpFilesInfo.Clear();
			}

		}

		/// <summary>
		/// Buttons[4] and Buttons[5] are Favorite_Plus and Favorite_Minus by their order in the
		/// designer. Reordering the path editor buttons breaks this. Matching is exact, and ""
		/// stands for the home directory.
		/// </summary>
		private void SetFavoriteButton()
		{
			bool isfav = false;
			// A null Favorite list counts as no favourites, which shows the Plus button.
			for(int i=0;server.Favorite!=null && i<server.Favorite.Count;++i)
			{
				if(currentDir==server.Favorite[i])
				{
					isfav = true;
					break;
				}
			}

			if(isfav)
			{
				this.buttonEditPath.Properties.Buttons[4].Visible = false;
				this.buttonEditPath.Properties.Buttons[5].Visible = true;
			}
			else
			{
				this.buttonEditPath.Properties.Buttons[4].Visible = true;
				this.buttonEditPath.Properties.Buttons[5].Visible = false;
			}
		}

		/// <summary>
		/// Directories are inserted at the running dirCount, so they stay ahead of files in server
		/// order. For example, the lines f1, d1, f2, d2 become d1, d2, f1, f2. The ".." row is
		/// added last at index 0, so it sits above all directories.
		/// </summary>
		private void SetList(string[] lines,bool isMakePrev)
		{
			try
			{
				SetFavoriteButton();
				FtpFilesInfo.Clear();

				int dirCount=0;
				for(int i=0;i<lines.Length;++i)
				{
					// Blank lines from the listing, for example a trailing newline, are skipped.
					if(string.IsNullOrEmpty(lines[i]))continue;
					// FtpFileInfo parses one raw listing line into the name, size, date and
					// directory flag shown in the columns.
					FtpFileInfo f = new FtpFileInfo(lines[i]);
					// The server style is taken from line 0 only. If line 0 is empty it is
					// skipped, and the style is left unchanged.
					if(i==0)SetServerStyle(f.ServerStyle);
					if(f.isDirectory)
						FtpFilesInfo.Insert(dirCount++,f);
					else
						FtpFilesInfo.Add(f);
				}

				// The parent row is a default FtpFileInfo at index 0. ActionFile treats it by its
				// name "..".
				if(isMakePrev)FtpFilesInfo.Insert(0,new FtpFileInfo());
				// Check marks are cleared because the nodes are reused for the new listing. A mark
				// left over from the previous folder would otherwise apply to a different file.
				for(int i=0;i<treeListFiles.Nodes.Count;++i) treeListFiles.Nodes[i].Checked = false;

				// RefreshDataSource is needed because the bound collection was changed in place,
				// which the tree list does not notice by itself.
				treeListFiles.RefreshDataSource();
				treeListFiles.BestFitColumns();
			}
			catch{}
		}

		private void treeListFiles_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{		
			if(e.Button==MouseButtons.Left)
			{
				// This is a local hit test, separate from the hitInfo field.
				TreeListHitInfo hitInfo = treeListFiles.CalcHitInfo(new Point(e.X, e.Y));
				if (hitInfo.Node != null) 
					ActionFile();
			}
		}

		private void treeListFiles_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Right)
			{
				hitInfo = treeListFiles.CalcHitInfo(new Point(e.X, e.Y));
				// The menu appears only over a cell. Focus moves to that row first, because every
				// menu action works on the focused node.
				if (hitInfo.HitInfoType==HitInfoType.Cell && hitInfo.Node!=null)
				{
					treeListFiles.FocusedNode = hitInfo.Node;
					popupMenu.ShowPopup(Control.MousePosition);
				}
			}
		}

		private void treeListFiles_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Enter acts like a double-click. Ctrl+C copies only the bare name, while the context
			// menu copies a full URL.
			if(!e.Alt && !e.Control && !e.Shift && e.KeyCode==Keys.Return)
				ActionFile();
			else if(!e.Alt && e.Control && !e.Shift && e.KeyCode==Keys.C)
			{
				if(treeListFiles.FocusedNode==null)return;
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				Clipboard.SetText(fileName);
			}
		}

		private void ActionFile()
		{
			try
			{
				// All actions go through the focused row. A row whose name is empty or missing is
				// ignored.
				if(treeListFiles.FocusedNode==null)return;
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				if(string.IsNullOrEmpty(fileName))return;

				// The parent is everything before the last '/'. For example, "/a/b" gives "/a",
				// "/a" gives "/", and a path with no slash ("a") gives "", the login directory.
				if(fileName=="..")
				{
					string prevDir;
					int pos = this.currentDir.LastIndexOf('/');
					if(pos<0)
						prevDir = string.Empty;
					else if(pos==0)
						prevDir = "/";
					else
						prevDir = this.currentDir.Substring(0,pos);

					// The parent is listed before any state changes, so an error leaves
					// currentDir, the path text and the rows as they were.
					string[] lines = ftp.ListDirectoryDetails(prevDir);
					if(server.HasError)
					{
						XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
					// currentDir changes only after the listing succeeded, so a failed request
					// leaves the view on the old folder.
					currentDir = prevDir;
					buttonEditPath.Text = prevDir;
					buttonEditPath.ToolTip = currentDir;
					// No ".." row is shown at "/" or at the login directory "".
					SetList(lines, prevDir!="/" && !string.IsNullOrEmpty(currentDir));
				}
				else
				{
					// The row is looked up by its displayed name in the bound collection to get
					// the directory flag.
					FtpFileInfo file = FtpFilesInfo[fileName];
					if(file.isDirectory)
					{
						string newDir = string.Empty;
						string newDirFilename = file.FileName;
						// Only Unix ls listings have the "name -> target" form. Other styles use
						// the name unchanged.
						if(server.ServerStyle==FTPServerStyle.Unix_ls)
						{
							// A Unix link entry reads "name -> target". Cutting at nPos-1 also
							// drops the space before the arrow. For example, "www -> /var/www"
							// gives "www". nPos>1 requires at least one character before " ->".
							int nPos = newDirFilename.IndexOf("->");
							if(nPos>1)
							{
								newDirFilename = newDirFilename.Substring(0,nPos-1);
							}
						}
                        // Path join rules: the login directory "" gives "name", the root gives
                        // "/name", and anything else gives "dir/name".
                        if (string.IsNullOrEmpty(currentDir))
							newDir = string.Format("{0}",newDirFilename);
						else if(currentDir == "/")
							newDir = string.Format("/{0}",newDirFilename);
						else 
							newDir = string.Format("{0}/{1}",currentDir, newDirFilename);
						// The new folder is listed first. currentDir and the path text change only
						// after that succeeds.
						string[] lines = ftp.ListDirectoryDetails(newDir);
						if(server.HasError)
						{
							XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
							return;
						}
						// Both the path box and currentDir get the joined path, for example "/pub"
						// and "docs" give "/pub/docs".
						buttonEditPath.Text = currentDir = newDir;
						buttonEditPath.ToolTip = currentDir;
						SetList(lines,newDir!="/" && !string.IsNullOrEmpty(currentDir));
						// The status line shows the server's reply to the listing.
						simpleLabelItemStatus.Text = ftp.StatusDescription;
					}
					else
					{
						// Opening a file goes through the temporary folder. The user is asked to
						// pick one first if none is set.
						string localFile = barEditItemTemporaryFolder.EditValue as string;
						if(string.IsNullOrEmpty(localFile))
						{
							if(!SelectTempFolder())return;
						}

						// Read again because SelectTempFolder may just have set the value.
						localFile = barEditItemTemporaryFolder.EditValue as string;
						// Passing true runs the pre-download hook, makes the local name unique and
						// raises FtpDownloadOpen on success.
						DownloadFile(file.FileName, currentDir, localFile,true);				
					}
				}
			}
			catch{}
		}

		/// <summary>
		/// Only Go, Reload and Root set a path. Home and any other caption list "", the login
		/// directory.
		/// </summary>
		private void ChangeDir(string caption)
		{
			// Before a connection every navigation request is ignored.
			if(ftp==null || server==null)return;

			// Home and any caption not matched below keep "", so the login directory is listed.
			string newDir = "";

			if(caption=="Go")
			{
				// TrimEnd with an empty array trims white space. One trailing slash is then
				// removed except for the root itself. For example, "/a/b/ " gives "/a/b".
				newDir = this.buttonEditPath.Text.TrimEnd(new char[]{});
				if(!string.IsNullOrEmpty(newDir) && newDir!="/" && newDir.EndsWith("/"))newDir = newDir.Remove(newDir.Length-1);
			}
			else if(caption == "Reload")
			{
				// Reload lists currentDir. After the PWD fallback this can be the parent rather
				// than the text shown in the box.
				newDir = this.currentDir;
			}
			else if(caption == "Root")
			{
				newDir = "/";
			}
			
			try
			{
				string[] lines = ftp.ListDirectoryDetails(newDir);
				if(server.HasError)
				{
					XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				// The path and currentDir are updated only after the listing succeeded.
				this.buttonEditPath.Text = currentDir = newDir;
				SetList(lines,newDir!="/" && !string.IsNullOrEmpty(currentDir));
				// If the server rejects PWD for the new path, currentDir falls back to its parent.
				// For example, "/a/b" gives "/a", "/a" gives "/", and "a" gives "". The text box
				// keeps showing newDir.
				ftp.PrintWorkingDirectory(newDir);
				// The login directory "" has no parent to fall back to, so it is skipped.
				if(server.HasError && newDir.Length>0)
				{
					int i=newDir.Length;
					bool isWork = false;
					// The scan runs backwards to the last '/'. A '/' at index 0 means the parent
					// is the root.
					for(i=newDir.Length-1;i>=0;--i)
					{
						if(newDir[i]=='/')
						{
							if(i==0)
							{
								currentDir = "/";
							}
							else
							{
								currentDir = newDir.Substring(0,i);
							}
							isWork = true;
							break;
						}
					}
					if(!isWork)
					{
						currentDir = "";
					}
				}
				// The tooltip shows currentDir, which can differ from the text after that
				// fallback.
				buttonEditPath.ToolTip = currentDir;
			}
			catch{}
		}

		/// <summary>
		/// The menu is rebuilt on each call, so edits made in the favourite manager are picked up.
		/// When opened from the keyboard, it is placed at the path editor instead of the mouse.
		/// </summary>
		private void PopupFavorite(bool isMouse)
		{
			// With no server or no favourites the menu is not shown at all.
			if(server==null || server.Favorite==null || server.Favorite.Count==0)return;

			popupMenuFavorite.ItemLinks.Clear();
			for(int i=0;i<server.Favorite.Count;++i)
			{
				string caption = server.Favorite[i];
				// An empty entry is shown as HomeString. An entry that equals HomeString is stored
				// in the Tag as "", so choosing it lists the login directory.
				if(string.IsNullOrEmpty(caption))caption = FtpServer.HomeString;
				// A new item is created and registered with barManager on each call.
				DevExpress.XtraBars.BarButtonItem bbi = new DevExpress.XtraBars.BarButtonItem(this.barManager,caption);
				
				if(server.Favorite[i]==FtpServer.HomeString)
				{
					bbi.Tag = string.Empty;
				}
				else
				{
					bbi.Tag = server.Favorite[i];
				}
				bbi.ItemClick+=new DevExpress.XtraBars.ItemClickEventHandler(bbi_ItemClick);
				// Each item's click goes to bbi_ItemClick, which reads the path from its Tag.
				popupMenuFavorite.AddItem(bbi);
			}
			if(isMouse)
				popupMenuFavorite.ShowPopup(Control.MousePosition);
			else
				popupMenuFavorite.ShowPopup(buttonEditPath.PointToScreen(buttonEditPath.Location));

		}

		private void buttonEditPath_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if(e.Button.Caption == "Favorite")
			{
				PopupFavorite(true);
			}
			else if(e.Button.Caption == "Favorite_Plus")
			{
				// The current directory is added as it stands. "" means home.
				server.AddFavorite(currentDir);
				// The buttons are switched directly, without checking the favourite list again.
				buttonEditPath.Properties.Buttons[4].Visible = false;
				buttonEditPath.Properties.Buttons[5].Visible = true;
			}
			else if(e.Button.Caption == "Favorite_Minus")
			{
				// No is the default button, so pressing Enter keeps the favourite.
				if(XtraMessageBox.Show(this,string.Format("Remove favorite ({0})?",currentDir),this.Text, MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
				// The entry is removed by the same currentDir text that was used to add it.
				server.RemoveFavorite(currentDir);
				buttonEditPath.Properties.Buttons[4].Visible = true;
				buttonEditPath.Properties.Buttons[5].Visible = false;
			}
			else
			{
				// Go, Reload, Home and Root are routed by their button caption. Renaming a caption
				// changes which branch ChangeDir takes.
				ChangeDir(e.Button.Caption);
			}
		}

		private void bbi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// The Tag holds the stored path, with "" for home. Go then lists it and applies the
			// trailing slash rule.
			buttonEditPath.Text = e.Item.Tag as string;
			ChangeDir("Go");
		}

		private void buttonEditPath_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(!e.Shift && !e.Control && !e.Alt && e.KeyCode == Keys.Return)
				ChangeDir("Go");
		}
		
		private void treeListFiles_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
		{
			string fileName = e.Node.GetValue("FileName") as string;
			// Rows without a name keep the default check box.
			if(string.IsNullOrEmpty(fileName))return;

			// The check box is not drawn for the ".." row, so it cannot be picked for bulk
			// actions.
			if(!string.IsNullOrEmpty(fileName) && fileName=="..")e.Handled = true;
		}

		private void treeListFiles_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{
			// The node can be null while the tree list paints outside its rows.
			if(e.Node==null)return;

			string fileName = e.Node.GetValue("FileName") as string;
			if(string.IsNullOrEmpty(fileName))return;
			// The unboxing casts require the bound Size column to be long and isDirectory to be
			// bool. Any other type throws here.
			long fileSize = (long)e.Node.GetValue("Size");
			bool isDir = (bool)e.Node.GetValue("isDirectory");

			// The size is left blank for ".." and for directories that report 0.
			if(e.Column.FieldName== "Size" &&
				((!string.IsNullOrEmpty(fileName) && fileName=="..") ||
				(isDir && fileSize==0)))
				e.Handled = true;
			// With KB on, sizes are scaled by 1024 per step. For example, 1536 gives "1.50KB" and
			// 5,242,880 gives "5.00MB". Values under 1024 keep the plain N0 byte text.
			if(e.Column.FieldName=="Size"&& barButtonItemShowKB.Down)
			{
				// For example, 1023 stays "1,023" from the column's N0 format. Integer division
				// decides the unit, so 1,048,575 still counts as KB and reads "1,024.00KB".
				// Anything from 1024 MB up, including terabytes, is shown in GB.
				if(fileSize<1024)
				{

				}
                else if (fileSize / 1024 >= 1 && fileSize / 1024 < 1024)
				{
					e.CellText = string.Format("{0:N}KB",fileSize/1024.0f);
				}
				else if (fileSize / 1024 / 1024 >= 1 && fileSize / 1024 / 1024 < 1024)
				{
					e.CellText = string.Format("{0:N}MB",fileSize/1024.0f/1024.0f);
				}
				else
				{
					// For example, 3,221,225,472 bytes reads "3.00GB".
					e.CellText = string.Format("{0:N}GB",fileSize/1024.0f/1024.0f/1024.0f);
				}
			}
			if(e.Column.FieldName=="Permission")
			{
				// The first nine characters are grouped in threes. For example, "rwxr-xr-x" is
				// shown as "rwx-r-x-r-x". Text that does not start with nine such characters is
				// left as it is.
				string re = @"^([\-rwxtT]{9})";
				string filePerm = e.CellValue as string;
				if(!string.IsNullOrEmpty(filePerm) && Regex.IsMatch(filePerm,re))
				{
					e.CellText = 
						string.Format("{0}-{1}-{2}",
						filePerm.Substring(0,3),
						filePerm.Substring(3,3),
						filePerm.Substring(6,3));
				}
			}
		}

		private void simpleButtonCalcel_Click(object sender, System.EventArgs e)
		{
			// Closing raises FormClosing, which writes the server list back.
			this.Close();
		}

		private void XtraFormFtpOpen_ResizeEnd(object sender, System.EventArgs e)
		{
			// Column widths are refitted once the user finishes resizing.
			treeListFiles.BestFitColumns();
		}

		/// <summary>
		/// Returns false when the user cancels or declines. Only files are counted when testing for
		/// an empty folder, not subfolders. Answering Yes keeps the non-empty folder.
		/// </summary>
		private bool SelectTempFolder()
		{
			using (FolderBrowserDialog fdb = new FolderBrowserDialog())
			{
				if(fdb.ShowDialog(this)==DialogResult.OK)
				{
					// Only files directly in the folder are counted, so an empty folder with
					// subfolders passes.
					string[] files = Directory.GetFiles(fdb.SelectedPath);
					if(files.Length>0)
					{
						if(XtraMessageBox.Show(this,string.Format("{0} is not empty folder. Please select a different folder. Continue?",fdb.SelectedPath),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.No)
						{
							return false;
						}
					}
					// This assignment raises EditValueChanged, which copies the path into
					// editOptions.
					barEditItemTemporaryFolder.EditValue = fdb.SelectedPath;
				}
				else
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// While the name exists in localPath, ".idx" is appended and the check repeats. For
		/// example, if "a.txt" exists, the result is "a.txt.1". If that also exists, the result is
		/// "a.txt.1.1".
		/// </summary>
		private string CheckDupFile(string localPath, string FileName, int idx)
		{

			// The local path is joined with a backslash, matching how the callers build local
			// files.
			if(File.Exists(string.Format("{0}\\{1}",localPath,FileName)))
			{
				FileName = string.Format("{0}.{1}",FileName,idx);
				return CheckDupFile(localPath, FileName, idx++);	
			}
			else return FileName;
		}

		/// <summary>
		/// Rejects "", ".", ".." and any character invalid in a Windows file name. Path separators
		/// are among those characters, so the joined local path stays directly under the chosen
		/// folder.
		/// </summary>
		private static bool IsPlainFileName(string name)
		{
			return !string.IsNullOrEmpty(name) && name != "." && name != ".." &&
				name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
		}

		private bool DownloadFile(string FileName,string remotePath,string localPath,bool openFile)
		{
			string remoteFile = string.Empty;
			string localFile = string.Empty;
			string saveFileName = FileName;

			// The name check runs before any path is built, so a remote name cannot point outside
			// the chosen local folder.
			if(!IsPlainFileName(FileName))
			{
				simpleLabelItemStatus.Text = string.Format("\"{0}\" is not a valid local file name.",FileName);
				return false;
			}

			// Only opening runs the pre-download hook and picks a unique local name. A plain
			// download uses the remote name unchanged.
			if(openFile)
			{
                // An empty remotePath stands for the login directory, so the remote name is used
                // bare. Otherwise the result is "dir/name".
                if (string.IsNullOrEmpty(remotePath))
				{
					remoteFile = string.Format("{0}{1}",remotePath,FileName);
					localFile = string.Format("{0}\\{1}",localPath,FileName);
				}
				else
				{
					remoteFile = string.Format("{0}/{1}",remotePath,FileName);
					localFile = string.Format("{0}\\{1}",localPath,FileName);
				}
				if(FtpPreDownload!=null)
				{
					// The hook receives the name before it is made unique. A false result skips
					// the download but still counts as success.
					if(!FtpPreDownload(ftp.Server, localFile, remoteFile))return true;
				}
				// For example, if "a.txt" already exists in the temporary folder, the file is
				// stored as "a.txt.1".
				saveFileName = CheckDupFile(localPath,FileName,1);
			}
			if(string.IsNullOrEmpty(remotePath))
			{
				remoteFile = string.Format("{0}{1}",remotePath,FileName);
				localFile = string.Format("{0}\\{1}",localPath,saveFileName);
			}
			else
			{
				remoteFile = string.Format("{0}/{1}",remotePath,FileName);
				localFile = string.Format("{0}\\{1}",localPath,saveFileName);
			}
			// The status shows the remote name, even when the file is saved under a suffixed name.
			simpleLabelItemStatus.Text = string.Format("{0}\\{1} Downloading....",localPath,FileName);
			// The refresh paints the status before the download blocks the UI thread.
			layoutControl.Refresh();
			// This call blocks until the transfer ends. Its outcome is read from server.HasError
			// below.
			ftp.DownloadFile(remoteFile, localFile);
			if(server.HasError)
			{
				// On error the status line and a message box both show the server's message.
				simpleLabelItemStatus.Text = server.LastErrorMessage;
				XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			else
			{
				simpleLabelItemStatus.Text = ftp.StatusDescription;
				// The editor is told the actual local path, so suffixed copies open rather than
				// the older file.
				if(openFile && FtpDownloadOpen!=null)FtpDownloadOpen(ftp.Server, localFile, remoteFile);
			}
			return true;
		}

		private void simpleButtonOpen_Click(object sender, System.EventArgs e)
		{
			string localPath = barEditItemTemporaryFolder.EditValue as string;
			if(string.IsNullOrEmpty(localPath))
			{
				if(!SelectTempFolder())return;
			}

			localPath = barEditItemTemporaryFolder.EditValue as string;

			// Only top-level nodes are counted. The listing is flat, so this covers every row.
			int checkCount=0;
			for(int i=0;i<treeListFiles.Nodes.Count;++i)
			{
				if(treeListFiles.Nodes[i].Checked)
					checkCount++;
			}

			// Checked rows take priority. The focused row is used only when nothing is checked.
			if(checkCount>0)
			{
				if(XtraMessageBox.Show(this,string.Format("Open selected {0} files in I4Edit?",checkCount), this.Text, MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
					return;
			}
			else
			{
				// With nothing checked and nothing focused, Open does nothing.
				if(treeListFiles.FocusedNode==null)return;
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
                if (XtraMessageBox.Show(this, string.Format("Open {0} file in I4Edit?", fileName), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) != DialogResult.OK)
					return;
			}

			if(checkCount>0)
			{
				for(int i=0;i<treeListFiles.Nodes.Count;++i)
				{
					if(!treeListFiles.Nodes[i].Checked) continue;

					string f = treeListFiles.Nodes[i].GetValue("FileName") as string;
					// Directories cannot be opened. In the loop, the user may continue with the
					// remaining rows or stop.
					if(FtpFilesInfo[f].isDirectory)
					{
						this.treeListFiles.FocusedNode = treeListFiles.Nodes[i];
						if(XtraMessageBox.Show(this,string.Format("Can not dowload '{0}' directory.\r\nContinue?",f),this.Text,MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No)return;
					}
					else
						DownloadFile(f, currentDir,localPath,true);
				}
			}
			else
			{
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				if(FtpFilesInfo[fileName].isDirectory)
				{
					// A single focused directory only gets a notice. Navigating into it is done
					// with Enter or a double-click instead.
					XtraMessageBox.Show(this,string.Format("Can not dowload '{0}' directory.",fileName),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				else
					DownloadFile(fileName, currentDir, localPath,true);
			}
			
		}

		private void simpleButtonSave_Click(object sender, System.EventArgs e)
		{
			dxErrorProvider.ClearErrors();
			// Without a connection, the error marker is placed on the Connect button.
			if(ftp==null)
			{
				// No listing or temporary folder is touched before a connection exists.
				dxErrorProvider.SetError(simpleButtonConnect, StringLib.ConnectFirst);
			}
			else if(FtpSave!=null)
			{
				string localPath = barEditItemTemporaryFolder.EditValue as string;
				if(string.IsNullOrEmpty(localPath))
				{
					if(!SelectTempFolder())return;
				}

				string fileName = textEditSaveFileName.Text;
				// Leading and trailing spaces are dropped, so a name of only spaces counts as
				// empty.
				fileName = fileName.Trim();
				if(string.IsNullOrEmpty(fileName))
				{
					dxErrorProvider.SetError(textEditSaveFileName, StringLib.Req_input);		 
				}
				else
				{
					// The conflict check uses the listing currently shown, not a fresh one.
					if(isExistsFile(fileName))
					{
						if(XtraMessageBox.Show(this,string.Format("\"{0}\" already exists.\r\nOverwrite \"{0}\"?",fileName), this.Text,MessageBoxButtons.OKCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
							return;
					}

					// Read again because SelectTempFolder may just have set the value.
					localPath = barEditItemTemporaryFolder.EditValue as string;
					// The save handler gets a unique local path in the temporary folder and the
					// remote path in currentDir. If it returns true, the dialog closes.
					string localFile = string.Format("{0}\\{1}",localPath,CheckDupFile(localPath, fileName, 1));

					string remoteFile = string.Empty;
                    if (string.IsNullOrEmpty(currentDir))
					{
						// With currentDir "" the remote path is just the file name, relative to
						// the login directory.
						remoteFile = string.Format("{0}{1}",currentDir,fileName);
					}
					else
					{
						remoteFile = string.Format("{0}/{1}",currentDir,fileName);
					}
					
					if(FtpSave(ftp.Server, localFile, remoteFile))
						this.Close();
				}
			}
		}

		/// <summary>
		/// Mirrors a remote directory under localPath, creating the local folder first. Errors in
		/// subfolders or single files do not stop the siblings. Only the listing of this directory
		/// can return false.
		/// </summary>
		private bool DownloadDirectory(string directory, string localPath, string filename)
		{
			// A name that is not a plain file name is skipped before any local folder is created.
			if(!IsPlainFileName(filename))return false;
			string ldir = string.Format("{0}\\{1}",localPath, filename);
			try
			{
				// The local folder is created when missing. A failure here abandons this directory
				// and everything in it.
				if(!Directory.Exists(ldir))Directory.CreateDirectory(ldir);
			}
			catch
			{
				return false;
			}

			try
			{
				string rdir = string.Empty;
                // The remote path uses the same join rule as navigation, for example "" and "docs"
                // give "docs".
                if (string.IsNullOrEmpty(directory))
					rdir = string.Format("{0}",filename);
				else 
					rdir = string.Format("{0}/{1}",directory, filename);
				string[] lines = ftp.ListDirectoryDetails(rdir);
				if(server.HasError)
				{
					XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				for(int i=0;i<lines.Length;++i)
				{
					if(string.IsNullOrEmpty(lines[i]))continue;
					FtpFileInfo file = new FtpFileInfo(lines[i]);
					// Files are downloaded with openFile false, so they keep their remote names
					// and open nothing.
					if(file.isDirectory)
						DownloadDirectory(rdir, ldir, file.FileName);
					else
						DownloadFile(file.FileName, rdir, ldir, false);
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Contents go first, deepest first, and the directory itself is removed last. RMD only
		/// removes an empty directory.
		/// </summary>
		private bool DeleteDirectory(string path, string directory)
		{
			try
			{
				string dir = string.Empty;
				// The directory's full path is built with the navigation join rule, for example
				// "/pub" and "old" give "/pub/old".
				if(string.IsNullOrEmpty(path))
					dir = string.Format("{0}",directory);
				else
					dir = string.Format("{0}/{1}",path, directory);
				string[] lines = ftp.ListDirectoryDetails(dir);
				if(server.HasError)
				{
					XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
				for(int i=0;i<lines.Length;++i)
				{
					if(string.IsNullOrEmpty(lines[i]))continue;
					FtpFileInfo file = new FtpFileInfo(lines[i]);
					if(file.isDirectory)
					{
						// Subdirectories are emptied and removed through recursion before this
						// directory's own RMD.
						DeleteDirectory(dir, file.FileName);
					}
					else
					{
						string deleteFile = string.Format("{0}/{1}",dir,file.FileName);
						// Each file is deleted by its full path. A failure is recorded only in the
						// server's error state.
						ftp.DeleteFile(deleteFile);
					}
				}
				ftp.RemoveDirectory(dir);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uploads a local file, or a whole local folder recursively, into remoteDir. The remote
		/// listing is read first for the overwrite check.
		/// </summary>
		private bool UploadFile(string remoteDir, string fileName)
		{
			string fileTitle, fileFilter;
			// fileTitle is used as the remote name, both for the conflict check and for the upload
			// target.
			Util.GetFileInfo(fileName, out fileFilter, out fileTitle);
			FtpFileInfoCollection fileInfos = new FtpFileInfoCollection();

			// The target folder is listed fresh, not taken from the rows on screen, because
			// recursion uploads into subfolders that are not shown.
			string[] lines = ftp.ListDirectoryDetails(remoteDir);
			if(server.HasError)
			{
				XtraMessageBox.Show(this,server.LastErrorMessage,this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			else
			{
				for(int i=0;i<lines.Length;++i)
				{
					if(string.IsNullOrEmpty(lines[i]))continue;
					fileInfos.Add(new FtpFileInfo(lines[i]));
				}

				// Uploading into the shown folder resets the flag, so each dropped or selected
				// item asks again. Once confirmed inside a recursive folder, later conflicts in
				// that upload are not asked.
				if(currentDir == remoteDir)
					isAlwaysAskOverwrite = false;
				if(!isAlwaysAskOverwrite)
				{
					if(isExistsFile(fileTitle,fileInfos))
					{
						if(XtraMessageBox.Show(this,string.Format("\"{0}\" already exists.\r\nOverwrite \"{0}\"?",fileTitle), this.Text,MessageBoxButtons.OKCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
							return false;
						isAlwaysAskOverwrite = true;
					}
				}

				// The local attributes decide whether this is a folder to recurse into or a single
				// file.
				FileAttributes attr = File.GetAttributes(fileName);
				if((attr & System.IO.FileAttributes.Directory)==System.IO.FileAttributes.Directory)
				{
					// A folder that is already there (its overwrite confirmed above) is uploaded
					// into. If the remote folder cannot be created, the whole upload stops.
					if(!isExistsFile(fileTitle,fileInfos) && !CreateDirectory(remoteDir,fileTitle))
					{
						return false;
					}

					string delimitedFile = string.IsNullOrEmpty(remoteDir) ? fileTitle : string.Format("{0}/{1}",remoteDir, fileTitle);
					// Subfolders are uploaded before the files, and the first failed subfolder
					// stops the whole upload.
					string[] dirs = Directory.GetDirectories(fileName);
					for(int i=0;i<dirs.Length;++i)
					{
						if(!UploadFile(delimitedFile, dirs[i]))
						{
							return false;
						}
					}

					string[] files = Directory.GetFiles(fileName);
					for(int i=0;i<files.Length;++i)
					{
						// Each file keeps its local name under the remote folder, for example
						// "up/docs" and "a.txt" give "up/docs/a.txt".
						string filePath = string.Format("{0}/{1}",delimitedFile, Path.GetFileName(files[i]));
						ftp.UploadFile(filePath, files[i]);
						if(ftp.Server.HasError)
						{
							// When one file fails, the user chooses whether to go on with the
							// rest.
							if(XtraMessageBox.Show(this,string.Format("{0}\nContinue?",server.LastErrorMessage), this.Text,MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
								return false;
						}
					}
				}
				else
				{
					// A single file goes to remoteDir joined with fileTitle. The login directory
					// "" gives the bare title.
					string fullpath = string.IsNullOrEmpty(remoteDir) ? fileTitle : string.Format("{0}/{1}",remoteDir, fileTitle);
					ftp.UploadFile(fullpath, fileName);
					if(ftp.Server.HasError)
					{
						if(XtraMessageBox.Show(this,string.Format("{0}\nContinue?",server.LastErrorMessage), this.Text,MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
							return false;
					}
				}
			}
			return true;
		}

		private bool FileRename(string fileName, string newFileName)
		{
			// The conflict check uses the rows on screen, which hold the current folder.
			if(isExistsFile(newFileName))
			{
				if(XtraMessageBox.Show(this,string.Format("\"{0}\" already exists.\r\nOverwrite \"{0}\"?",newFileName), this.Text,MessageBoxButtons.OKCancel, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
					return false;
			}

			string remoteFile = GetRemoteFileName(fileName);
			// The old name is passed with its folder path, and the new name as the dialog returned
			// it.
			ftp.Rename(remoteFile, newFileName);
			if(ftp.Server.HasError)
			{
				XtraMessageBox.Show(this,string.Format("{0} to {1}.\r\n{2}",fileName,newFileName,server.LastErrorMessage),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			// The list is reloaded so the renamed entry appears in its sorted place.
			ChangeDir("Reload");

			return true;
		}

		private bool isExistsFile(string fileName)
		{
			return isExistsFile(fileName, FtpFilesInfo);
		}

		private bool isExistsFile(string fileName, FtpFileInfoCollection fileInfos)
		{
			for(int i=0;i<fileInfos.Count;++i)
			{
				string file = fileInfos[i].FileName;
				// The parent row is never counted as an existing file.
				if(file=="..")continue;

				// Names are compared case-insensitively only for NLST servers. Other listings
				// compare with exact case.
				if(string.Compare(file,fileName, server.ServerStyle== FTPServerStyle.NLST)==0)return true;
			}
			return false;
		}

		/// <summary>
		/// After creating the directory the listing is reloaded, and the new directory gets focus
		/// if its name matches exactly.
		/// </summary>
		private bool CreateDirectory(string newDirectory)
		{
			// The directory is created inside the folder currently shown.
			if(!CreateDirectory(currentDir, newDirectory))
				return false;
			else
			{
				// Reload refills the rows before the search, so the new directory can be found and
				// focused.
				ChangeDir("Reload");
				for(int i=0;i<treeListFiles.Nodes.Count;++i)
				{
					string name = treeListFiles.Nodes[i].GetValue("FileName") as string;
					if(name==newDirectory)
					{
						treeListFiles.FocusedNode = treeListFiles.Nodes[i];
						break;
					}
				}
				return true;
			}
		}

		private bool CreateDirectory(string path,string newDirectory)
		{
			// The login directory "" gives "name", relative to it; any other path gives "path/name".
			string newDirFullPath = string.IsNullOrEmpty(path) ? newDirectory : string.Format("{0}/{1}",path,newDirectory);
			ftp.MakeDirectory(newDirFullPath);
			if(ftp.Server.HasError)
			{
				XtraMessageBox.Show(this,string.Format("{0}\r\n{1}",newDirectory,server.LastErrorMessage),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses the same join rule as navigation: "" gives "name", and otherwise the result is
		/// "dir/name".
		/// </summary>
		private string GetRemoteFileName(string fileName)
		{
			string remoteFile = null;
			if(string.IsNullOrEmpty(currentDir))
			{
				// With currentDir "" this gives the bare name, relative to the login directory.
				remoteFile = string.Format("{0}{1}",currentDir,fileName);
			}
			else
			{
				remoteFile = string.Format("{0}/{1}",currentDir,fileName);			
			}
			return remoteFile;
		}
		#region Event
		/// <summary>
		/// KeyPreview is on, so these shortcuts work from any control in the form.
		/// </summary>
		private void XtraFormFtpOpen_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Control without Alt is required. Shift is not checked, so Ctrl+Shift combinations
			// act the same.
			if(!e.Alt && e.Control)
			{
				if(e.KeyCode==Keys.D)
					PopupFavorite(false);
				else if(e.KeyCode==Keys.R)
					ChangeDir("Reload");
				else if(e.KeyCode==Keys.H)
					ChangeDir("Home");
				else if(e.KeyCode==Keys.OemPipe)
					ChangeDir("Root");
			}
		}

		/// <summary>
		/// Favourites live inside the server objects, so saving the list on close keeps changes
		/// made with the favourite buttons.
		/// </summary>
		private void XtraFormFtpOpen_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Setup.ClassFile.SaveClass("FtpServers", FtpServers);
		}

		private void treeListFiles_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only file drops are handled. Each top-level item is uploaded, the first failure or
			// refusal stops the rest, and the folder is then reloaded.
			if((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop) == true)
				{
					string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
					// An empty drop does nothing and shows no prompt.
					if(fileNames.Length==0)return;

					string msg = string.Format("Upload {0} files?",fileNames.Length);
					// A single item is named in the prompt, and several are counted.
					if(fileNames.Length==1)msg = string.Format("Upload {0} file?",fileNames[0]);

					if(XtraMessageBox.Show(this,msg,this.Text,MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2) != DialogResult.OK)
						return;

					for(int i=0;i<fileNames.Length;++i)
					{
						// Each item is uploaded into the shown folder. Passing currentDir resets
						// the overwrite flag for every item.
						if(!UploadFile(currentDir, fileNames[i]))
						{	
							break;
						}
					}
					// The reload runs even after a failure, so items uploaded before the failure
					// show up.
					ChangeDir("Reload");
				}
				else if(e.Data.GetDataPresent(typeof(DevExpress.XtraTabbedMdi.XtraMdiTabPage)))
				{	
				}
			}
		}

		private void treeListFiles_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Files and MDI tab pages get the Copy effect. For other data the effect is left as it
			// was.
			if(e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(DevExpress.XtraTabbedMdi.XtraMdiTabPage)))
			{
				e.Effect = DragDropEffects.Copy;
				System.Diagnostics.Debug.WriteLine("DragDropEffects.Copy");
			}
			else
			{
				System.Diagnostics.Debug.WriteLine("DragDropEffects.None");
			}
		}

		private void barButtonItemdelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			int checkCount=0;
			for(int i=0;i<treeListFiles.Nodes.Count;++i)
			{
				if(treeListFiles.Nodes[i].Checked)
					checkCount++;
			}

			if(checkCount>0)
			{
				if(XtraMessageBox.Show(this,string.Format("Delete selected {0} files?",checkCount), this.Text, MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
					return;
			}
			else
			{
				if(treeListFiles.FocusedNode==null)return;
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				// The parent row cannot be deleted.
				if(fileName=="..")return;
                if (XtraMessageBox.Show(this, string.Format("Delete {0} file?", fileName), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) != DialogResult.OK)
					return;
			}

			if(checkCount>0)
			{
				for(int i=0;i<treeListFiles.Nodes.Count;++i)
				{
					if(!treeListFiles.Nodes[i].Checked) continue;

					string fileName = treeListFiles.Nodes[i].GetValue("FileName") as string;
					// A checked parent row is skipped.
					if(fileName=="..") continue;
					string remoteFile = GetRemoteFileName(fileName);
					// A failure in a checked row offers to stop. Rows after it are skipped only
					// when the user declines.
					if(FtpFilesInfo[fileName].isDirectory)
						DeleteDirectory(currentDir, fileName);
					else
						ftp.DeleteFile(remoteFile );
					// The error state is checked after a file delete and after a directory delete
					// alike.
					if(ftp.Server.HasError)
					{
						if(XtraMessageBox.Show(this,string.Format("{0}\r\n{1}\nContinue?",remoteFile,server.LastErrorMessage), this.Text,MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
						{	
							break;
						}
					}
				}
			}
			else
			{
				// The focused row was checked for null and ".." before the confirmation above.
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				string remoteFile = GetRemoteFileName(fileName);

				if(FtpFilesInfo[fileName].isDirectory)
					DeleteDirectory(currentDir,fileName);
				else
					ftp.DeleteFile(remoteFile );

				if(ftp.Server.HasError)
				{
					// A single failed delete only reports the error.
					XtraMessageBox.Show(this,string.Format("{0}\r\n{1}",remoteFile,server.LastErrorMessage),this.Text,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}

			// The listing is reloaded even after a failure, so it shows what actually remains on
			// the server.
			ChangeDir("Reload");
		}

		private void barButtonItemRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(treeListFiles.FocusedNode==null)return;
			string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
			// The parent row cannot be renamed.
			if(fileName=="..")return;

			using(XtraFormRename f = new XtraFormRename(fileName))
			{
                // The rename dialog calls FileRename, which checks for conflicts in the current
                // listing and reloads on success.
                f.FileRename += new XtraFormRename.FileRenameHandler(this.FileRename);
				// All the work happens in FileRename through the dialog's event, so the dialog
				// result is not used here.
				if(f.ShowDialog(this) == DialogResult.OK)
				{
				}
			}
		}

		private void barButtonItemCreateDirectory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{						
			using(XtraFormCreateDirectory f = new XtraFormCreateDirectory())
			{
				// The dialog's event is bound to this form's CreateDirectory, which creates the
				// folder in currentDir, reloads and focuses it.
				f.CreateDirectory+=new XtraFormCreateDirectory.CreateDirectoryHandler(CreateDirectory);
				if(f.ShowDialog(this) == DialogResult.OK)
				{
				}
			}
		}

		private void barButtonItemDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			int checkCount=0;
			for(int i=0;i<treeListFiles.Nodes.Count;++i)
			{
				if(treeListFiles.Nodes[i].Checked)
					checkCount++;
			}

			if(checkCount>0)
			{
				if(XtraMessageBox.Show(this,string.Format("Download selected {0} files?",checkCount), this.Text, MessageBoxButtons.OKCancel,MessageBoxIcon.Error,MessageBoxDefaultButton.Button2)!=DialogResult.OK)
					return;
			}
			else
			{
				// With nothing checked and nothing focused, Download does nothing.
				if(treeListFiles.FocusedNode==null)return;
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				if(fileName=="..")return;
                if (XtraMessageBox.Show(this, string.Format("Download {0} file?", fileName), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) != DialogResult.OK)
					return;
			}

			// Downloads go to a folder chosen each time, not to the temporary folder, and are not
			// opened. Explorer shows the folder afterwards.
			string localDir = string.Empty;
			using (FolderBrowserDialog fdb = new FolderBrowserDialog())
			{
				if(fdb.ShowDialog(this)==DialogResult.OK)
					localDir = fdb.SelectedPath;
				else
					return;
			}

			if(checkCount>0)
			{
				for(int i=0;i<treeListFiles.Nodes.Count;++i)
				{
					if(!treeListFiles.Nodes[i].Checked) continue;
					string fileName = treeListFiles.Nodes[i].GetValue("FileName") as string;
					// Checked directories are mirrored recursively, and checked files are copied
					// under their remote names.
					if(FtpFilesInfo[fileName].isDirectory)
					{
						DownloadDirectory(currentDir, localDir, fileName);
					}
					else
					{
						DownloadFile(fileName, currentDir, localDir,false);
					}
				}
			}
			else
			{
				string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
				if(FtpFilesInfo[fileName].isDirectory)
				{
					DownloadDirectory(currentDir, localDir, fileName);
				}
				else
				{
					DownloadFile(fileName, currentDir, localDir,false);
				}
			}
			// The target folder is quoted so that paths with spaces open as one argument.
			System.Diagnostics.Process.Start("explorer.exe",string.Format("\"{0}\"",localDir));
		}

		private void barButtonItemUpload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(OpenFileDialog fd = new OpenFileDialog())
			{
				// The filter and InitialDirectory affect only the dialog. Every selected file or
				// folder path is uploaded.
				fd.DefaultExt = "";
				fd.Filter = "All files (*.*)|*.*|Text files (*.txt)|*.txt";
				fd.Multiselect = true;
				fd.InitialDirectory = EditOptions.LastOpenFolder;
				if(fd.ShowDialog()==DialogResult.OK && fd.FileName.Length > 0)
				{	
					// The first upload that fails or is refused stops the remaining selections.
					for(int i=0;i<fd.FileNames.Length;++i)
						if(!UploadFile(currentDir, fd.FileNames[i]))
						{	
							break;
						}
					// The listing is reloaded so that the uploaded items appear.
					ChangeDir("Reload");
					// The last folder is remembered through the path of the first selected file.
					EditOptions.LastOpenFolder = fd.FileName;
				}
			}
		}

		private void repositoryItemButtonEditTemporaryFolder_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// If the user cancels, the previous folder is kept.
			SelectTempFolder();
		}

		private void barEditItemTemporaryFolder_EditValueChanged(object sender, System.EventArgs e)
		{
			// The temporary folder is written straight into the shared options, so it is kept on
			// every change.
			editOptions.FtpTempFolder = barEditItemTemporaryFolder.EditValue as string;
		}

		private void barButtonItemCopyFileName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(treeListFiles.FocusedNode==null)return;
			string fileName = treeListFiles.FocusedNode.GetValue("FileName") as string;
			// Empty names and the parent row are not copied.
			if(string.IsNullOrEmpty(fileName) || fileName=="..")return;

			if(string.IsNullOrEmpty(currentDir))
				Clipboard.SetText(string.Format("ftp://{0}:{1}/{2}{3}", server.Host,server.Port,currentDir,fileName));
			else
				Clipboard.SetText(string.Format("ftp://{0}:{1}/{2}/{3}", server.Host,server.Port,currentDir,fileName));			
		}

		private void barButtonItemFavoriteManager_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			using(XtraFormFavoriteManager f = new XtraFormFavoriteManager(server))
			{
				// The dialog result is not used, and the favourite buttons are updated in every
				// case.
				f.ShowDialog(this);
				// The favourite buttons are refreshed because the manager may have removed the
				// current folder.
				SetFavoriteButton();
			}
		}

		private void barButtonItemShowKB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Repainting runs CustomDrawNodeCell again, so the size column follows the new KB
			// state.
			treeListFiles.Refresh();
		}
		
		private void barButtonItemSelectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Select All checks every top-level row, including the parent row.
			for(int i=0;i<treeListFiles.Nodes.Count;++i)
				treeListFiles.Nodes[i].Checked = true;
		}

		private void barButtonItemUnselectAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			for(int i=0;i<treeListFiles.Nodes.Count;++i)
				treeListFiles.Nodes[i].Checked = false;
		}
		#endregion
	}
}
