/*
 * Provides the dialog for registering or editing a map. The user names the map, picks a bmp or jpg
 * background, and drags cameras from the equipment tree and other maps from the map list onto the
 * background panel, where each becomes an icon control. On load, the tree, the list and any stored
 * image and icons are read through the logic-layer setting classes, and icons are placed from
 * stored percentage coordinates. The controls in pnlMap.Controls are the single record of what has
 * been placed: the counts, the drag limits and the model saved by the set button all come from
 * scanning them by Tag type. Icons call back through SearchViewItem to highlight their source in
 * the tree or the list.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using FW = Lorvolin.Bus.Asx.FW;
using logic = Lorvolin.Bus.Asx.Logic;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// マルチ登録画面。
    /// </summary>
    public partial class MiddleItemMonitorMapRegisterForm : Form
    {
        #region "定数"
        // カメラ設定画面一覧イメージ用添字
        /// <summary>カメラ設定画面一覧 HD300 イメージ用添字</summary>
        private const int HD300_IMAGE_INDEX = 0;
        /// <summary>カメラ設定画面一覧 ND300 イメージ用添字</summary>
        private const int ND300_IMAGE_INDEX = 1;
        /// <summary>カメラ設定画面一覧 ND200 イメージ用添字</summary>
        private const int ND200_IMAGE_INDEX = 2;
        /// <summary>カメラ設定画面一覧 NT304 イメージ用添字</summary>
        private const int NT304_IMAGE_INDEX = 3;
        /// <summary>カメラ設定画面一覧 RT416 イメージ用添字</summary>
        private const int RT416_IMAGE_INDEX = 4;
        /// <summary>カメラ設定画面一覧 ND400 イメージ用添字</summary>
        private const int ND400_IMAGE_INDEX = 5;
        /// <summary>カメラ設定画面一覧 HD600 イメージ用添字</summary>
        private const int HD600_IMAGE_INDEX = 6;
        /// <summary>カメラ設定画面一覧 パンチルトカメラ イメージ用添字</summary>
        private const int PAN_TILT_CAMERA_IMAGE_INDEX = 7;
        /// <summary>カメラ設定画面一覧 固定カメラ イメージ用添字</summary>
        private const int FIX_CAMERA_IMAGE_INDEX = 8;
        /// <summary>カメラ設定画面一覧 NV200 イメージ用添字</summary>
        private const int NV200_IMAGE_INDEX = 9;

        //カメラ設定画面一覧アイコンパス
        /// <summary>カメラ設定画面一覧 アイコンタイプ</summary>
        private const string ICON_TYPE = "IconType";
        /// <summary>カメラ設定画面一覧 HD300</summary>
        private const string HD300 = "HD300";
        /// <summary>カメラ設定画面一覧 ND300</summary>
        private const string ND300 = "ND300";
        /// <summary>カメラ設定画面一覧 ND200</summary>
        private const string ND200 = "ND200";
        /// <summary>カメラ設定画面一覧 NT304</summary>
        private const string NT304 = "NT304";
        /// <summary>カメラ設定画面一覧 RT416</summary>
        private const string RT416 = "RT416";
        /// <summary>カメラ設定画面一覧 ND400</summary>
        private const string ND400 = "ND400";
        /// <summary>カメラ設定画面一覧 HD600</summary>
        private const string HD600 = "HD600";
        /// <summary>カメラ設定画面一覧 NV200</summary>
        private const string NV200 = "NV200";

        // パン・チルト機能
        private const int PAN_TILT_POSSIBLE = 1;
        /// <summary>
        /// Pan/tilt codes compared with a camera's PanTiltType in SerchCameraIconType: 1 picks the
        /// pan-tilt icon, and 2 or any other value picks the fixed-camera icon.
        /// </summary>
        private const int PAN_TILT_IMPOSSIBILITY = 2;

        /// <summary>
        /// Size limit in bytes for a chosen map image. openDialog_FileOk tests it with &lt;=, so a
        /// file of exactly 10,000,000 bytes is rejected and one of 9,999,999 bytes is accepted.
        /// </summary>
        private const long MAX_OPEN_FILE_SIZE = 10000000L;
        #endregion

        #region "フィールド"

        /// <summary>リソースファイル</summary>
        private ResourceManager _resourceManager = new ResourceManager(
                        "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                        typeof(MiddleItemMonitorMapRegisterForm).Assembly);

        /// <summary>マップ設定画面一覧クラス</summary>
        private logic.Setting.MapSetting _mapSetting = new logic.Setting.MapSetting();

        /// <summary> マル一登録マップ情報</summary>
        private logic.DataModel.SettingDataModel.MapSettingModel _mapInfo = new logic.DataModel.SettingDataModel.MapSettingModel();

        /// <summary> マップ情報一覧 </summary>
        private Collection<logic.DataModel.SettingDataModel.MapSettingModel> _mapInfoList = new Collection<logic.DataModel.SettingDataModel.MapSettingModel>();

        /// <summary>装置設定情報クラス</summary>
        private logic.Setting.EquipmentSetting _eqSetting = new logic.Setting.EquipmentSetting();

        /// <summary>装置モデル一覧</summary>
        private Collection<logic.DataModel.OperationDataModel.EquipmentModel> _equipments = new Collection<logic.DataModel.OperationDataModel.EquipmentModel>();

        /// <summary>画面編集タイプ</summary>
        private SetupEditType _EditType;

        /// <summary> ビュー上の最大設置可能数</summary>
        private int _maxCameraOnMapCount = int.Parse(FW.Common.ConstantManager.Instance.GetAsString("MaxCameraOnMap"), null);

        /// <summary> マルチ上の最大設置可能数</summary>
        private int _maxMapOnMapCount = int.Parse(FW.Common.ConstantManager.Instance.GetAsString("MaxMapOnMap"), null);

        /// <summary>表示マップ情報の拡張子</summary>
        private string _dispMapExtension = null;

        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// 追加用のコンストラクタ
        /// </summary>
        public MiddleItemMonitorMapRegisterForm()
        {
            // InitializeComponent builds the controls and wires their events, so it must run
            // before anything touches pnlMap or the lists. The field initializers have already run
            // by now: _mapInfo is a fresh model and both placement limits have been parsed from
            // the constant manager, and a non-numeric setting makes int.Parse throw during
            // construction.
            this.InitializeComponent();

            // 追加のボタン名を設定するために、編集タイプを追加とする。
            _EditType = SetupEditType.AddType;
        }

        /// <summary>
        /// 更新用のコンストラクタ
        /// </summary>
        /// <param name="map">情報</param>
        public MiddleItemMonitorMapRegisterForm(logic.DataModel.SettingDataModel.MapSettingModel map)
        {
            // Same initialization as the add constructor. The passed model then replaces the fresh
            // default in _mapInfo, and its MapSeq later decides which map is hidden from the map
            // list, whether a stored image is loaded, and which record UpdateMapSetting writes.
            this.InitializeComponent();

            // 更新のボタン名を設定するために、編集タイプを更新とする。
            _EditType = SetupEditType.UpdateType;

            // マップ情報をセットする
            _mapInfo = map;
        }
        #endregion

        #region "イベント"

        /// <summary>
        /// 画面表示前
        /// </summary>
        /// <param name="sender">画面自身</param>
        /// <param name="e">イベント名</param>
        private void MiddleItemMonitorMapRegisterForm_Load(object sender, EventArgs e)
        {
            // The wait cursor stays up during the database reads below. The steps run in this
            // order, and DispMapList and DispMapInfo both read the _mapInfo set by the
            // constructor.
            System.Windows.Forms.Cursor current = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 表示エリア用の最大設置可能数を設置する
            this.lblCameraMaxCount.Text = _maxCameraOnMapCount.ToString();
            // The limits appear beside the live counts. The same two fields also gate dragging in
            // the ItemDrag and DragEnter handlers.
            this.lblMapMaxCount.Text = _maxMapOnMapCount.ToString();

            // カメラリスト取得表示
            this.DispCameraList();

            // マップリスト取得表示
            this.DispMapList();

            // マップ情報取得表示
            this.DispMapInfo();

            // マップ画像ファイル選択用のダイアログを初期化
            this.InitializeOpenFileDialog();

            System.Windows.Forms.Cursor.Current = current;
        }

        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="sender">設定</param>
        /// <param name="e">EventArgsパラメータ</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // カーソルを砂時計にする
            System.Windows.Forms.Cursor current = System.Windows.Forms.Cursor.Current;
            // Each early return below puts the saved cursor back before leaving.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 管理オーダーない場合設定できません。
            if (!SetupData.Instance.AdminFlag)
            {
                // Without the admin flag held in the shared SetupData, nothing is validated or
                // saved, and the dialog stays open.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                System.Windows.Forms.Cursor.Current = current;
                return;
            }

            // マップに登録された表示数の和の確認（入力チェック）
            if (!this.CheckMonitorMapInfo())
            {
                // CheckMonitorMapInfo has already turned the name box red when it returns false,
                // so this message only needs to report the failure.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Windows.Forms.Cursor.Current = current;
                return;            
            }

            // 編集中のマップ情報を収集する
            logic.DataModel.SettingDataModel.MapSettingModel mapInfo = this.SetMonitorMapInfo();

            // 編集中のマップ情報をDBに更新する
            bool isSuccess = true;
            // The constructor that was used decides the operation. The parameterless one inserts a
            // new record; the model-taking one updates the record whose MapSeq SetMonitorMapInfo
            // copied into mapInfo.
            if (this._EditType == SetupEditType.AddType)
            {
                // Any non-zero return from the logic layer, for add or for update, is treated as
                // failure.
                if (this._mapSetting.AddMapSetting(mapInfo) != 0)
                {
                    isSuccess = false;
                }
            }
            else
            {
                if (this._mapSetting.UpdateMapSetting(mapInfo) != 0)
                {
                    isSuccess = false;
                }
            }

            //登録に失敗ならば（更新に失敗ならば）エラー処理する
            if (!isSuccess)
            {
                //名称重複が原因
                this.ShowDuplication();

                // Every failure is reported as a duplicate name, and the form stays open so the
                // user can rename the map and press the button again.
                System.Windows.Forms.Cursor.Current = current;
                return;
            }

            System.Windows.Forms.Cursor.Current = current;
            this.Close();
        }

        /// <summary>
        /// マップファイル選択ボタン　押下
        /// </summary>
        /// <param name="sender">マップファイル選択ボタン</param>
        /// <param name="e"> イベント名</param>
        private void btnOpenMapFile_Click(object sender, EventArgs e)
        {
            // ファイル名が空の場合にディレクトリ情報を設定しないと、
            // チューリップが使用された際に除外されない
            this.openDialog.FileName = "";

            // 最新のディレクトリを保存するため、InitialDirectoryにデフォルト値を設定
            this.openDialog.InitialDirectory = SetupData.Instance.MapOpenDialogDirectory;

            // openDialog_FileOk runs inside ShowDialog and sets Cancel for files of 10,000,000
            // bytes or more, which keeps the dialog open. ShowDialog therefore returns OK only for
            // a file under that size.
            try
            {
                // Image.FromFile raises OutOfMemoryException both for a file GDI+ cannot decode
                // and for lack of memory. When that happens, the background and the stored
                // extension keep their previous values, and the folder is still remembered below.
                if (this.openDialog.ShowDialog() == DialogResult.OK)
                {
                    // マップ背景に選択されたファイルの画像を設置
                    this.pnlMap.BackgroundImage = Image.FromFile(this.openDialog.FileName);

                    // マップ背景にコメントを非表示にし、使用不能にする
                    this.lblComent.Visible = false;
                    // Hiding and disabling lblComent takes it out of the way so it no longer shows
                    // over the chosen image.
                    this.lblComent.Enabled = false;

                    // 表示マップ情報の拡張子を保存
                    _dispMapExtension = Path.GetExtension(this.openDialog.FileName);
                    // The lowercased extension, such as ".bmp" or ".jpg", later picks the encoder
                    // in SetMonitorMapInfo. While it stays null, the image bytes kept in _mapInfo
                    // are reused instead.
                    _dispMapExtension = _dispMapExtension.ToLower();
                }
                else
                {
                    // Cancelling returns before the folder is saved, so the last used folder is
                    // kept.
                    return;
                }
            }
            catch (OutOfMemoryException)
            {
                // ファイルが開けない最大サイズを超えて選択した場合
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NOT_READ"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // 選択されたディレクトリを保存する。
            if (this.openDialog.FileName.Length > 0 && this.openDialog.FileName.Length < 260)
            {
                // The folder of the chosen file is written back to SetupData, so the next open, in
                // this form or a new one, starts there. An empty name means nothing was picked,
                // and names of 260 characters or more are skipped.
                SetupData.Instance.MapOpenDialogDirectory = Path.GetDirectoryName(this.openDialog.FileName);
            }
        }    

        /// <summary>
        /// マップファイル選択ダイアログ　OKボタン評価後
        /// </summary>
        /// <param name="sender">openDialog</param>
        /// <param name="e">CancelEventArgsパラメータ</param>
        private void openDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Runs when the user presses OK in the dialog, before ShowDialog returns. Setting
            // e.Cancel keeps the dialog open for another choice.
            try
            {
                if (openDialog.OpenFile() != null)
                {
                    FileInfo fileInfo = new FileInfo(openDialog.FileName);
                    // 選択されたファイルのファイルサイズが大きい場合、フォームload時に画像が読み込めないので、
                    // 選択されたファイルのファイルサイズをチェックする。
                    if (MAX_OPEN_FILE_SIZE <= fileInfo.Length)
                    {
                        // ファイルが開けない最大サイズを超えて選択した場合
                        MessageBox.Show(
                            this._resourceManager.GetString("COM_MSG_TEXT_NOT_READ"),
                            this._resourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Cancelling here means btnOpenMapFile_Click never tries to load the
                        // oversized file.
                        e.Cancel = true;
                        return;
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // ファイルが開けない最大サイズを超えて選択した場合
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NOT_READ"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_LOAD_FILE_ERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // An out-of-memory error while opening the file is handled the same way as an
                // oversized file.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// カメラ一覧ドラッグ開始
        /// </summary>
        /// <param name="sender">tvwCameraList</param>
        /// <param name="e">ItemDragEventArgsパラメータ</param>
        private void tvwCameraList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //ドラッグ対象のアイテムを取得する
            TreeNode moveTreeNode = (TreeNode)e.Item;

            //クリックしたItemを選択アイテムとする
            ((TreeView)sender).SelectedNode = moveTreeNode;

            // 左クリック以外ドラッグ対象にしない
            if (e.Button != MouseButtons.Left)
            {
                // The node has already been selected above, so a right-button drag still moves the
                // selection even though no drag starts.
                return;
            }

            //最大設置可能数を確認する
            if (this.CountCameraIcon() >= this._maxCameraOnMapCount)
            {
                // The limit is checked against camera icons already on the panel. With a limit of
                // 10 and 10 camera icons placed, the message shows and no drag starts; with 9
                // placed, the drag goes ahead.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_REGIST_OVER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_REGIST_OVER"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
           }

            //選択されたアイテムがカメラかつ単独カメラの場合
            if ((moveTreeNode.Level == 1) || (moveTreeNode.Nodes.Count == 0) || CheckIndependentCamera(moveTreeNode))
            {
                //ドラッグを開始
                this.DoDragDrop(e.Item, DragDropEffects.Copy);
            }
            else
            {
                // Level 1 nodes are cameras under an equipment node, leaf nodes have no children,
                // and CheckIndependentCamera accepts standalone cameras. An equipment node that
                // has cameras falls through to here and starts a drag that allows no effect, so it
                // cannot be dropped.
                this.DoDragDrop(e.Item, DragDropEffects.None);
            }
        }

        /// <summary>
        /// カメラ一覧ドラッグ操作
        /// </summary>
        /// <param name="sender">tvwCameraList</param>
        /// <param name="e">DragEventArgsパラメータ</param>
        private void tvwCameraList_DragOver(object sender, DragEventArgs e)
        {
            // ドラッグデータがTreeNodeであるかを確認する
            if (e.Data.GetDataPresent(typeof(TreeNode)))
            {
                // Only Level 1 nodes and standalone cameras get Copy here. For any other TreeNode
                // the effect is left as it was, and data that is not a TreeNode gets None.
                TreeNode selectTreeNode = (TreeNode)e.Data.GetData(typeof(TreeNode));

                //ドラッグ可能条件を満たす場合
                if ((selectTreeNode.Level == 1) || CheckIndependentCamera(selectTreeNode))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// カメラ一覧マウス押下
        /// </summary>
        /// <param name="sender">tvwCameraList</param>
        /// <param name="e">MouseEventArgsパラメータ</param>
        private void tvwCameraList_MouseDown(object sender, MouseEventArgs e)
        {
            // GetNodeAt returns null over empty space, which clears the selection. Selecting on
            // mouse down means the node under the pointer is already selected when ItemDrag fires.
            TreeView sendTreeView = (TreeView)sender;

            //クリック位置のアイテムを選択アイテムとする
            sendTreeView.SelectedNode = sendTreeView.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// マップ一覧ドラッグ開始
        /// </summary>
        /// <param name="sender">lvwMapList</param>
        /// <param name="e">EventArgsパラメータ</param>
        private void lvwMapList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            //左クリック以外ではドラッグを開始しない
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            //最大設置可能数を確認する
            if (this.CountMapIcon() >= this._maxMapOnMapCount)
            {
                // Same limit check as for the camera tree, but it counts map icons and uses
                // _maxMapOnMapCount.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_REGIST_OVER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_REGIST_OVER"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //ドラッグを開始
            this.DoDragDrop(e.Item, DragDropEffects.Copy);
        }

        /// <summary>
        /// マップ一覧ドラッグ操作
        /// </summary>
        /// <param name="sender">lvwMapList</param>
        /// <param name="e">DragEventArgsパラメータ</param>
        private void lvwMapList_DragOver(object sender, DragEventArgs e)
        {
            //ドラッグデータがListviewItemであるかを確認する
            if (e.Data.GetDataPresent(typeof(ListViewItem)))
            {
                // Any ListViewItem is accepted here; the type of its Tag is only used at the drop.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// マップドラッグ操作
        /// </summary>
        /// <param name="sender">pnlMap</param>
        /// <param name="e">DragEventArgsパラメータ</param>
        private void pnlMap_DragEnter(object sender, DragEventArgs e)
        {
            //カメラの配置数を数える
            int cameraIconCount = this.CountCameraIcon();

            //マップの配置数を数える
            int mapIconCount = this.CountMapIcon();

            //マップの背景の画像が指定されていれば
            if (this.pnlMap.BackgroundImage != null)
            {
                //ドラッグデータがTreeNodeで、カメラの配置数が上限に達していなければ
                if (e.Data.GetDataPresent(typeof(TreeNode)) && cameraIconCount < this._maxCameraOnMapCount)
                {
                    //ドラッグを許可する
                    e.Effect = DragDropEffects.Copy;
                }
                //ドラッグデータがListviewItemで、マップの配置数が上限に達していなければ
                else if (e.Data.GetDataPresent(typeof(ListViewItem)) && mapIconCount < this._maxMapOnMapCount)
                {
                    //ドラッグを許可する
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    //ドラッグを許可しない
                    e.Effect = DragDropEffects.None;
                }
            }
            else
            {
                //ドラッグを許可しない
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// マップドラッグドロップ
        /// </summary>
        /// <param name="sender">pnlMap</param>
        /// <param name="e">DragEventArgsパラメータ</param>
        private void pnlMap_DragDrop(object sender, DragEventArgs e)
        {
            //カメラ一覧からドロップした場合
            if (e.Data.GetDataPresent(typeof(System.Windows.Forms.TreeNode)))
            {
                //ドロップされたカメラのモデルを取得する
                System.Windows.Forms.TreeNode selectTreeNode = (System.Windows.Forms.TreeNode)e.Data.GetData(typeof(System.Windows.Forms.TreeNode));
                // Only Level 1 or leaf nodes whose Tag is a CameraModel create an icon. Equipment
                // nodes hold an int EquipmentId in Tag, so dropping one does nothing. The
                // placement limit is not checked again here; ItemDrag and DragEnter enforce it.
                if ((selectTreeNode.Level == 1 || selectTreeNode.Nodes.Count == 0) && selectTreeNode.Tag is Logic.DataModel.OperationDataModel.CameraModel)
                {

                    Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel cameraModel = (Logic.DataModel.OperationDataModel.CameraModel)selectTreeNode.Tag;

                    //ドロップされたカメラの設定情報を作成する
                    Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.CameraSettingInfoModel cameraInfo = new Logic.DataModel.SettingDataModel.CameraSettingInfoModel();
                    // OriginCameraId ties the icon back to its tree node; SelectCamaeraTreeView
                    // compares it with CameraModel.CameraId.
                    cameraInfo.OriginCameraId = cameraModel.CameraId;

                    // The same pan/tilt test that picks the tree icon sets the icon status:
                    // PanTiltType 1 gives status 8, and every other value gives status 3.
                    if (SerchCameraIconType(cameraModel.PanTiltType) == PAN_TILT_CAMERA_IMAGE_INDEX)
                    {
                        //カメラ状態を"パンチルトカメラ"とする
                        cameraInfo.CameraIconStatus = 8;
                    }
                    else
                    {
                        //カメラ状態を"通常カメラ"とする
                        cameraInfo.CameraIconStatus = 3;
                    }

                    MiddleItemMonitorMapIcon cameraIcon = new MiddleItemMonitorMapIcon(cameraInfo);
                    // The delegate lets the icon call back into SearchViewItem with its kind and
                    // its setting model.
                    cameraIcon.searchView = new MiddleItemMonitorMapIcon.SearchViewDelegate(this.SearchViewItem);

                    // ドロップ先に表示する為の位置情報を設定する
                    this.SetIconPosition(cameraIcon);

                    //カメラアイコンの座標移動処理に移る
                    cameraIcon.TabStop = false;

                    // ドロップ地点に描画する
                    this.pnlMap.Controls.Add(cameraIcon);

                    //マップ上にカメラアイコンを表示
                    cameraIcon.Show();

                    //上記により、表示数が1つ増えるため、
                    this.lblCameraCount.Text = this.CountCameraIcon().ToString();
 
                }
            }
            //マップ一覧からドロップした場合
            else if (e.Data.GetDataPresent(typeof(System.Windows.Forms.ListViewItem)))
            {
                // ドロップされたマップのモデルを取得する
                System.Windows.Forms.ListViewItem selectListViewItem = (System.Windows.Forms.ListViewItem)e.Data.GetData(typeof(System.Windows.Forms.ListViewItem));
                // DispMapList gives every item in lvwMapList a MapSettingModel Tag, so this cast
                // matches what the list holds.
                Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.MapSettingModel mapModel = (Logic.DataModel.SettingDataModel.MapSettingModel)selectListViewItem.Tag;

                // 配置の為の情報を作成し、設定情報を設定する
                Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.MapSettingInfoModel mapInfo = new Logic.DataModel.SettingDataModel.MapSettingInfoModel();

                // マップアイコンの状態を''小マップ表示''に設定する
                mapInfo.MapIconStatus = 9;
                // OriginMapSeq links the icon back to its list item; SelectMapListView matches it
                // against MapSeq.
                mapInfo.OriginMapSeq = mapModel.MapSeq;

                // マップアイコンを作成し、ドロップ先に表示する為の位置情報を設定する
                MiddleItemMonitorMapIcon mapIcon = new MiddleItemMonitorMapIcon(mapInfo);
                mapIcon.searchView = new MiddleItemMonitorMapIcon.SearchViewDelegate(this.SearchViewItem);
                // Placement, TabStop, adding to pnlMap and the count refresh follow the same order
                // as for a camera icon. The count is taken after Add, so it includes the new icon.
                this.SetIconPosition(mapIcon);

                //アイコンの座標移動処理に移る
                mapIcon.TabStop = false;

                // ドロップ地点に描画する
                this.pnlMap.Controls.Add(mapIcon);

                // マップ上にマップアイコンを表示する
                mapIcon.Show();     

                // 上記により、表示数が1つ増えるため、
                this.lblMapCount.Text = this.CountMapIcon().ToString();
            }
        }

        /// <summary>
        /// マップドラッグ後の操作でコントロールが削除された際
        /// </summary>
        /// <param name="sender">pnlMap</param>
        /// <param name="e">ControlEventArgsパラメータ</param>
        private void pnlMap_ControlRemoved(object sender, ControlEventArgs e)
        {
            //カメラアイコンが削除された場合
            if (e.Control is MiddleItemMonitorMapIcon)
            {
                // 「カメラ数」と「マップ数」が変化するので、「設定数」を再計算して表示する。   
                this.lblCameraCount.Text = this.CountCameraIcon().ToString();
                // Both labels are recounted because the removed icon may be either a camera or a
                // map.
                this.lblMapCount.Text = this.CountMapIcon().ToString();
            }
        }
        #endregion

        #region "メソッド"
        /// <summary>
        /// ドロップ先に表示する為の位置情報を設定する
        /// </summary>
        /// <param name="icon">アイコンコントロール</param>
        void SetIconPosition(MiddleItemMonitorMapIcon icon)
        {
            // マウスの座標値の取得
            Point point = pnlMap.PointToClient(Control.MousePosition);

            // マウスの座標がドロップ先の右端や下端を超えている場合
            // アイコンを制御内に制限する
            if (point.X > pnlMap.Size.Width - icon.Size.Width)
            {
                // Clamps the right edge. With a 400-pixel-wide panel and a 32-pixel icon, a drop
                // at X 390 becomes 368, so the whole icon stays visible. The left and top edges
                // are not clamped.
                point.X = pnlMap.Size.Width - icon.Size.Width;
            }

            if (point.Y > pnlMap.Size.Height - icon.Size.Height)
            {
                // Same clamp for the bottom edge, using the heights.
                point.Y = pnlMap.Size.Height - icon.Size.Height;
            }

            //カメラアイコンの座標に反映させる
            icon.Location = point;
            // Anchoring to top-left keeps the icon at its pixel position if the panel is resized.
            icon.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }

        /// <summary>
        /// カメラリストの設定(ビューとの共通関数)
        /// </summary>
        private void DispCameraList()
        {
            // If the equipment read fails, the tree is not cleared and keeps whatever it held. On
            // success it is rebuilt from _equipments.
            if (GetEquipmentList())
            {
                //ノードをクリア
                tvwCameraList.Nodes.Clear();
  
                //装置情報を最上位のノードにセット
                foreach (var currEq in _equipments)
                {

                    // 本体除外対象装置以外
                    TreeNode topNode;
                    int iconEquipmentIndex;
                    // Equipment of type 1 gets no equipment node. An empty-text placeholder is
                    // used instead, and the camera loop below replaces it with the first camera
                    // node.
                    if (!(currEq.EquipmentType.Equals(1)))
                    {
                        // The equipment node's Tag is its int EquipmentId, not a model.
                        // CheckIndependentCamera and the drop handler tell it apart from camera
                        // nodes by that.
                        topNode = new TreeNode(currEq.EquipmentName.ToString());

                        // 装置モデルを設定
                        topNode.Tag = currEq.EquipmentId;

                        // 装置アイコンをイメージファイルから設定する
                        iconEquipmentIndex = SerchEquipmentIconType(currEq.EquipmentId);
                        //最上位の子ノードのイメージを設定する 
                        topNode.ImageIndex = iconEquipmentIndex;
                        topNode.SelectedImageIndex = iconEquipmentIndex;
                    }
                    else
                    {
                        topNode = new TreeNode();
                    }


                    //証情報をノードにセットする
                    TreeNode currNode;
                    int iconCameraIndex;

                    // CameraList is iterated as key/value pairs. Each camera node carries its
                    // CameraModel in Tag and gets a pan-tilt or fixed icon.
                    foreach (var currCm in currEq.CameraList)
                    {
                        currNode = new TreeNode(currCm.Value.CameraName);

                        // カメラモデルを登録
                        currNode.Tag = currCm.Value;

                        // カメラの表示名称とカメラモデルをセットして、
                        // 次の証情報を見る

                        //最下位の子ノードのイメージを設定する
                        iconCameraIndex = SerchCameraIconType(currCm.Value.PanTiltType);
                        currNode.ImageIndex = iconCameraIndex;
                        currNode.SelectedImageIndex = iconCameraIndex;

                        //装置情報に対する証情報の場合、装置情報を上位ノードとしてセットする
                        if (topNode.Text.Equals(""))
                        {
                            // Trace for a type 1 equipment with cameras A, B and C: A replaces the
                            // empty placeholder and becomes the top node, then B and C see
                            // non-empty parent text and are added as children of A. With no
                            // cameras, the empty placeholder itself is added.
                            topNode = currNode;
                        }
                        //証情報が追加された場合、前回のループで取得したものを上位ノードとしてセットする
                        else
                        {
                            topNode.Nodes.Add(currNode);
                        }
                    }

                    // ノードを追加
                    tvwCameraList.Nodes.Add(topNode);
                }

                // ノードが存在する場合
                if (tvwCameraList.Nodes.Count > 0)
                {
                    // 最初のノードを選択状態にする
                    tvwCameraList.SelectedNode = tvwCameraList.Nodes[0];

                    // 最初のノードを展開・格納する
                    tvwCameraList.Nodes[0].Expand();
                    // Expanding and then collapsing leaves the first node selected and collapsed.
                    tvwCameraList.Nodes[0].Collapse();
                }
            }
        }

        /// <summary>
        /// 装置リスト取得処理
        /// </summary>
        /// <returns>リストの設定が成功した場合はtrue、失敗した場合はfalse</returns>
        private bool GetEquipmentList()
        {
            // リストの設定が失敗を想定する
            bool ret = false;

            // DBに接続する為、装置情報一覧取得をロジック層に依頼
            if (this._eqSetting.GetEquipmentInfoList(out _equipments) == logic.AsDB.RetValue.NORMAL)
            {
                // DB処理が成功かつ、戻り値があるのでリストの設定が成功とする。
                ret = true;
            }

            // The out parameter replaces _equipments with the list the logic layer returned. Any
            // RetValue other than NORMAL yields false.
            return ret;
        }

        /// <summary>
        /// 機種毎の画像表示（装置）
        /// </summary>
        /// <param name="equipmentId">装置情報</param>
        private static int SerchEquipmentIconType(int equipmentId)
        {
            int index;

            // The icon type text is looked up by equipment id under the "IconType" key. A value
            // that matches no case, including null, falls to the HD300 icon at index 0.
            switch (FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null))
            {
                case HD300:
                    index = HD300_IMAGE_INDEX;
                    break;

                case ND300:
                    index = ND300_IMAGE_INDEX;
                    break;

                case ND200:
                    index = ND200_IMAGE_INDEX;
                    break;

                case NT304:
                    index = NT304_IMAGE_INDEX;
                    break;

                case RT416:
                    index = RT416_IMAGE_INDEX;
                    break;

                case ND400:
                    index = ND400_IMAGE_INDEX;
                    break;

                case HD600:
                    index = HD600_IMAGE_INDEX;
                    break;

                case NV200:
                    index = NV200_IMAGE_INDEX;
                    break;

                default:
                    index = HD300_IMAGE_INDEX;
                    break;
            }

            return index;
        }

        /// <summary>
        /// 機種毎の画像表示（カメラ）
        /// </summary>
        /// <param name="panTiltType">パンチルト設定情報</param>
        private static int SerchCameraIconType(int panTiltType)
        {
            int index;

            // Example: PanTiltType 1 returns index 7, the pan-tilt icon; 2, 0 or any other value
            // returns index 8, the fixed icon.
            switch (panTiltType)
            {
                case (PAN_TILT_POSSIBLE):   //パンチルト可
                    //パン・チルトカメラ 
                    index = PAN_TILT_CAMERA_IMAGE_INDEX;
                    break;

                case (PAN_TILT_IMPOSSIBILITY):  //パンチルト否
                    //固定カメラ 
                    index = FIX_CAMERA_IMAGE_INDEX;
                    break;

                default:
                    index = FIX_CAMERA_IMAGE_INDEX;
                    break;
            }

            return index;
        }

        /// <summary>
        /// マップリストの設定(ビューとの共通関数)
        /// </summary>
        private void DispMapList()
        {
            //マップ一覧のアイテムをクリアし、
            this.lvwMapList.Items.Clear();

            //DBよりマップ設定情報一覧を取得する、
            if (GetMapList())
            {
                // Runs only when the read succeeded. The list was cleared first, so a failed read
                // leaves it empty.
                foreach (logic.DataModel.SettingDataModel.MapSettingModel map in _mapInfoList)
                {
                    // The map being edited is left out, so it cannot be dropped onto itself as a
                    // map icon.
                    if (this._mapInfo.MapSeq != map.MapSeq)
                    {
                        //マップ設定情報を表示する。
                        ListViewItem item = new ListViewItem();
                        item.Text = map.MapName;
                        // The whole model goes into Tag. pnlMap_DragDrop reads MapSeq from it, and
                        // SelectMapListView compares against it.
                        item.Tag = map;
                        this.lvwMapList.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// マップリスト取得処理
        /// </summary>
        /// <returns>リストの設定が成功した場合はtrue、失敗した場合はfalse</returns>
        private bool GetMapList()
        {
            // リストの設定が失敗を想定する
            bool ret = false;

            // DBに接続する為、マップ情報一覧取得をロジック層に依頼
            if (this._mapSetting.GetMapSetting(out this._mapInfoList) == 0)
            {
                // DB処理が成功かつ、戻り値があるのでリストの設定が成功とする。
                ret = true;
            }

            // A return of 0 from GetMapSetting counts as success. The out parameter replaces
            // _mapInfoList in either case.
            return ret;
        }

        /// <summary>
        /// マップ情報を取得し画面に表示する
        /// </summary>
        private void DispMapInfo()
        {
            //【マップ名】
            this.txtMapName.Text = this._mapInfo.MapName;

            //【マップイメージ】
            // 取得処理中に指定された変数にInputMapSeqが必要。
            // マップ作成中の場合はマップ情報の格納が、マップ設定画面で行われておらず
            // 存在しないデータにより、イメージ取得処理でエラーとなる為。
            byte[] mapImage;
            // MapSeq > 0 limits the image read to maps that already have a record, and GetMapImage
            // must also return 0.
            if (this._mapInfo.MapSeq > 0 && this._mapSetting.GetMapImage(this._mapInfo.MapSeq, out mapImage) == 0)
            {
                if (mapImage != null)
                {
                    // The stream is left open because an Image created by Image.FromStream needs
                    // its stream for as long as the image is in use.
                    MemoryStream memstream = new MemoryStream(mapImage);
                    // The bytes are also kept in _mapInfo.MapImage. Because _dispMapExtension
                    // stays null until a new file is chosen, SetMonitorMapInfo then reuses these
                    // bytes.
                    this.pnlMap.BackgroundImage = Image.FromStream(memstream);

                    // マップ情報にイメージを設定しておき、登録ボタン押下時にDBへ登録する。
                    this._mapInfo.MapImage = mapImage;

                    // マップ背景にコメントを非表示にし、使用不能にする
                    this.lblComent.Visible = false;
                    this.lblComent.Enabled = false;
                }
            }

            //【カメラ情報】
            //マップ情報にあるカメラの設定情報からアイコンを生成し、マップ上に描画する。
            foreach (logic.DataModel.SettingDataModel.CameraSettingInfoModel cameraInfo in this._mapInfo.CameraSettingInfoCollection)
            {
                MiddleItemMonitorMapIcon cameraIcon = new MiddleItemMonitorMapIcon(cameraInfo);
                // Same callback as for dropped icons, assigned by method group.
                cameraIcon.searchView = this.SearchViewItem;
                

                //地図上でのアイコンの表示位置（相対パス）から、アイコンの表示座標（絶対パス）を計算するため
                int x = cameraInfo.CameraXCoordinates * this.pnlMap.Size.Width / 100;
                // Stored coordinates are percentages of the panel size. X 25 on a 400-pixel-wide
                // panel gives 25 * 400 / 100 = 100; integer division truncates, so 33 on a
                // 250-pixel panel gives 82.
                int y = cameraInfo.CameraYCoordinates * this.pnlMap.Size.Height / 100;
                cameraIcon.Location = new Point(x, y);

                cameraIcon.TabStop = false;

                //地図上で配置する
                this.pnlMap.Controls.Add(cameraIcon);

                //アイコンの表示
                cameraIcon.Show();
            }

            //【マップ情報】
            //マップ情報にあるマップの設定情報からアイコンを生成し、マップ上に描画する。
            foreach (logic.DataModel.SettingDataModel.MapSettingInfoModel mapInfo in this._mapInfo.MapSettingInfoCollection)
            {
                MiddleItemMonitorMapIcon mapIcon = new MiddleItemMonitorMapIcon(mapInfo);
                mapIcon.searchView = this.SearchViewItem;

                // Map icons use the same percentage conversion with MapXCoordinates and
                // MapYCoordinates.
                int x = mapInfo.MapXCoordinates * this.pnlMap.Size.Width / 100;
                int y = mapInfo.MapYCoordinates * this.pnlMap.Size.Height / 100;
                mapIcon.Location = new Point(x, y);

                mapIcon.TabStop = false;

                //地図上で配置する
                this.pnlMap.Controls.Add(mapIcon);

                //アイコンの表示
                mapIcon.Show();
            }

            // ラベルに表示数を設定する
            this.lblCameraCount.Text = this.CountCameraIcon().ToString();
            // Counts are taken from pnlMap.Controls after all saved icons are added, so they match
            // what is on screen.
            this.lblMapCount.Text = this.CountMapIcon().ToString();
        }

        /// <summary>
        /// マップに登録された表示数の和の確認
        /// </summary>
        /// <returns></returns>
        private bool CheckMonitorMapInfo()
        {
            bool ret = true;

            // マップ名称の入力チェック
            CheckStringName checkString = new CheckStringName(this.txtMapName.Text, 1, 16);
            // The name text and the values 1 and 16 go to CheckStringName. A failed check turns
            // the box red and makes btnSet_Click stop before saving.
            if (checkString.CheckInputData() == false)
            {
                ret = false;
                this.txtMapName.BackColor = Color.Red;
            }
            else
            {
                // テキストボックスが赤色(エラー)の場合は戻す。
                if (this.txtMapName.BackColor.Equals(Color.Red))
                {
                    // A red box left by an earlier failed check or by ShowDuplication is reset
                    // once the name passes.
                    this.txtMapName.BackColor = SystemColors.Window;
                }
            }

            return ret;
        }

        /// <summary>
        /// 編集中のマップ情報を収集する
        /// </summary>
        /// <returns>MapSettingModel:マップ情報</returns>
        private logic.DataModel.SettingDataModel.MapSettingModel SetMonitorMapInfo()
        {
            // A new model is built each time the button is pressed, so pressing again after a
            // failed save starts from the current screen state.
            logic.DataModel.SettingDataModel.MapSettingModel mapInfo = new logic.DataModel.SettingDataModel.MapSettingModel();

            //データベースエントリの一覧を更新するためキーを設定する
            mapInfo.MapSeq = this._mapInfo.MapSeq;

            //マップ名
            mapInfo.MapName = this.txtMapName.Text;

            //マップ背景の設定も更新していた場合、
            if (this.pnlMap.BackgroundImage != null)
            {
                //そして、ファイルのパスに問題がなければ
                if (this._dispMapExtension != null)
                {
                    //１．新規に背景を設定した場合
                    //
                    //２．システムメモリに保持されているBitmapの参照が表示されている
                    //
                    //どちらの場合においても情報を更新する

                    //バイト列に変換して設定する
                    MemoryStream ms = new MemoryStream();

                    //拡張子バグ修正バグ2738
                    if (this._dispMapExtension.Equals(".bmp"))
                    {
                        // ".bmp" re-encodes as bitmap. Every other extension, which the dialog
                        // filter limits to ".jpg", re-encodes as JPEG.
                        this.pnlMap.BackgroundImage.Save(ms, ImageFormat.Bmp);
                    }
                    else
                    {
                        this.pnlMap.BackgroundImage.Save(ms, ImageFormat.Jpeg);
                    }

                    byte[] image = ms.GetBuffer();
                    mapInfo.MapImage = image;
                }
                else
                {
                    //再度編集している場合、更新しておいた背景イメージを再設定する
                    //
                    //再度編集ではない場合、ここは通らないはずなので更新しない
                    mapInfo.MapImage = this._mapInfo.MapImage;
                }
            }


            // Icons are collected in panel order, and controls whose Tag is neither setting model,
            // such as lblComent, are skipped. If there is no background image, MapImage stays at
            // the new model's default.
            foreach (Control control in this.pnlMap.Controls)
            {
                // マップ上からマップアイコン以外は含まない
                if (control is MiddleItemMonitorMapIcon)
                {
                    //描画したカメラアイコンの数だけカメラ設定情報を追加する
                    if (control.Tag is logic.DataModel.SettingDataModel.CameraSettingInfoModel)
                    {
                        logic.DataModel.SettingDataModel.CameraSettingInfoModel cameraInfo = (logic.DataModel.SettingDataModel.CameraSettingInfoModel)control.Tag;
                        //選択中のマップ情報にカメラアイコンのカメラ情報を追加する
                        mapInfo.CameraSettingInfoCollection.Add(cameraInfo);
                    }
                    else if (control.Tag is logic.DataModel.SettingDataModel.MapSettingInfoModel)
                    {
                        logic.DataModel.SettingDataModel.MapSettingInfoModel mapsetInfo = (logic.DataModel.SettingDataModel.MapSettingInfoModel)control.Tag;
                        //描画したマップアイコンの数だけマップ設定情報を追加する
                        mapInfo.MapSettingInfoCollection.Add(mapsetInfo);
                    }
                }
            }

            return mapInfo;
        }

        /// <summary>
        /// マップファイル選択ダイアログ初期化
        /// </summary>
        private void InitializeOpenFileDialog()
        {
            // 各フィールド設定
            this.openDialog.Title = this._resourceManager.GetString("MON_CTL_MAP_DIALOG_TITLE");

            // ファイル名が空の場合にディレクトリ情報を設定しないと、
            // チューリップが使用された際に除外されない
            this.openDialog.FileName = "";

            // マップファイル選択のデフォルトディレクトリを取得する。
            // マップ画像はサーバのデータベースに保存し、外部参照を行わない。
            // そのため、ここでは、マップ画像をセットしたビューに対して最後にアクセスしたディレクトリを保持する。
            this.openDialog.InitialDirectory = SetupData.Instance.MapOpenDialogDirectory;

            // Two filters, bmp first, so with the default FilterIndex of 1 the dialog opens on bmp
            // files. SetMonitorMapInfo's extension check expects one of these two types.
            this.openDialog.Filter = "bmp files (*.bmp)|*.bmp|jpg files (*.jpg)|*.jpg";
        }

        /// <summary>
        /// マップ一覧選択アイテム変更時の拡大表示処理
        /// </summary>
        /// <param name="icon">
        /// // 0 : カメラアイコン
        /// // 1 : マップアイコン
        /// </param>
        /// <param name="info">型により、カメラ情報、マップ情報にキャストして利用する</param>
        public void SearchViewItem(int icon, object info)
        {
            //格納したオブジェクトは型により異なるのでキャストする
            switch (icon)
            {
               // Code 0 means a camera icon and 1 a map icon. The cast throws InvalidCastException
               // if info is not the matching model, and any other code is ignored.
               case 0:
                    logic.DataModel.SettingDataModel.CameraSettingInfoModel cameraInfo = (logic.DataModel.SettingDataModel.CameraSettingInfoModel)info;
                    this.SelectCamaeraTreeView(cameraInfo);
                    break;

                case 1:
                    logic.DataModel.SettingDataModel.MapSettingInfoModel mapInfo = (logic.DataModel.SettingDataModel.MapSettingInfoModel)info;
                    this.SelectMapListView(mapInfo);
                    break;

                default:
                    // 何もしない
                    break;
            }
        }

        /// <summary>
        /// [マップ表示画面]アイコン選択時のカメラ一覧選択
        /// </summary>
        private void SelectCamaeraTreeView(logic.DataModel.SettingDataModel.CameraSettingInfoModel cameraInfo)
        {
            // The search goes one level deep. A standalone camera top node is compared directly;
            // for other top nodes, their direct children are compared by OriginCameraId. The first
            // match wins, and no match leaves the selection as it was.
            foreach (TreeNode topNode in this.tvwCameraList.Nodes)
            {
                //TreeViewに表示されているノード(本体装置)が、カメラ以外
                if (!this.CheckIndependentCamera(topNode))
                {
                    //選択したアイコンのカメラ情報(原点カメラ情報：変化しない)と同じ"Tag"のTreeViewノードを選択する
                    foreach (TreeNode contentNode in topNode.Nodes)
                    {
                        //カメラのTreeViewノードの場合
                        if (contentNode.Tag is Logic.DataModel.OperationDataModel.CameraModel)
                        {
                            //キャストし、比較する
                            Logic.DataModel.OperationDataModel.CameraModel camera = contentNode.Tag as Logic.DataModel.OperationDataModel.CameraModel;
                            if (cameraInfo.OriginCameraId.Equals(camera.CameraId))
                            {
                                // TreeView hides its selection while unfocused by default, so the
                                // tree is focused before the node is set.
                                this.tvwCameraList.Select();
                                this.tvwCameraList.SelectedNode = contentNode;
                                return;
                            }
                        }
                    }
                }
                else
                {
                    //当ノードがカメラのTreeViewノードの場合
                    Logic.DataModel.OperationDataModel.CameraModel camera = topNode.Tag as Logic.DataModel.OperationDataModel.CameraModel;
                    // CheckIndependentCamera returns true only for a non-null CameraModel Tag, so
                    // camera is never null here.
                    if (cameraInfo.OriginCameraId.Equals(camera.CameraId))
                    {
                        this.tvwCameraList.Select();
                        this.tvwCameraList.SelectedNode = topNode;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// [マップ表示画面]アイコン選択時のマップ一覧選択
        /// </summary>
        /// <param name="mapInfo">マップ情報</param>
        private void SelectMapListView(logic.DataModel.SettingDataModel.MapSettingInfoModel mapInfo)
        {
            foreach (ListViewItem item in this.lvwMapList.Items)
            {
                //リストにあるアイテム(＝マップ名称)の中にマップ情報がある場合
                if (item.Tag is logic.DataModel.SettingDataModel.MapSettingModel)
                {
                    //型キャストして比較する
                    logic.DataModel.SettingDataModel.MapSettingModel mapSetInfo = item.Tag as logic.DataModel.SettingDataModel.MapSettingModel;
                    // Items are matched by MapSeq against the icon's OriginMapSeq. The edited map
                    // is not in the list, so it never matches.
                    if (mapInfo.OriginMapSeq.Equals(mapSetInfo.MapSeq))
                    {
                        this.lvwMapList.Select();
                        // Items[item.Index] is the item being looped over. Setting Selected and
                        // Focused after focusing the list makes the highlight visible.
                        this.lvwMapList.Items[item.Index].Selected = true;
                        this.lvwMapList.Items[item.Index].Focused = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// カメラアイコンの配置数を数える
        /// </summary>
        /// <returns>カメラアイコンの配置数</returns>
        private int CountCameraIcon()
        {

            // Counts every panel control whose Tag is a camera setting model, not only icon
            // controls. The result feeds the label and the drag limits.
            var query = from mapInfo in pnlMap.Controls.OfType<Control>()
                              where ( mapInfo.Tag is logic.DataModel.SettingDataModel.CameraSettingInfoModel )
                              select mapInfo;
            int count = query.Count();

            return count;
        }

        /// <summary>
        /// マップアイコンの配置数を数える
        /// </summary>
        /// <returns>マップアイコンの配置数</returns>
        private int CountMapIcon()
        {
            // Same count for map setting models, feeding lblMapCount and the map drag limit.
            var query = from mapInfo in pnlMap.Controls.OfType<Control>()
                              where (mapInfo.Tag is logic.DataModel.SettingDataModel.MapSettingInfoModel)
                              select mapInfo;
            int count = query.Count();

            return count;
        }


        /// <summary>
        /// 重複した場合設定情報を改め、再設定を促す。
        /// </summary>
        private void ShowDuplication()
        {
            // Called for any non-zero add or update result. The red box is cleared by the next
            // passing name check.
            this.txtMapName.BackColor = Color.Red;
            MessageBox.Show(
                this._resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                this._resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// ドラッグしたアイコンが単独カメラ
        /// </summary>
        /// <param name="activeNode"></param>
        /// <returns>true：独立カメラの場合 false：独立カメラでない</returns>
        private bool CheckIndependentCamera(TreeNode activeNode)
        {
            // Equipment nodes carry an int Tag and fail this cast, so they always yield false.
            Logic.DataModel.OperationDataModel.CameraModel camera = activeNode.Tag as Logic.DataModel.OperationDataModel.CameraModel;
            if (camera != null)
            {
                //カメラの機種情報を取得する 
                string equipmentType = FW.Equipments.EquipmentManager.Instance.GetEquipmentType(camera.CatalogName, camera.VersionNo).GetInfo("Type");

                //単独カメラの場合 
                if (equipmentType == "Camera")
                {
                    return true;
                }
            }
            // Only a catalog type of exactly "Camera" counts as standalone. Any other type, or a
            // Tag that is not a CameraModel, returns false.
            return false;
        }

        #endregion
    }


}
