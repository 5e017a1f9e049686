/*
 * Lets an administrator register a new camera group or edit an existing one: a group name, a
 * screen split count of 1, 4, 9 or 16, and which cameras sit in which area of that split. On Load
 * the tree is filled from the equipment settings, each camera node carrying a
 * GroupSettingInfoModel in its Tag, and a split table built from _groupInfo is placed in
 * pnlCameraUnit. Cameras are dragged from the tree with a Copy effect, and the split-count picture
 * boxes swap the table for a new, empty one. The Set button checks the admin flag and the name,
 * builds a fresh GroupSettingModel from the table's panels, and then calls Add or Update depending
 * on which constructor created the form. A non-normal result shows the duplicate message and keeps
 * the form open.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// タイトル：バス監視システム(ASTERISK) SP-DECSPEC-24
    ///        カメラグループ登録画面クラス
    /// </summary>
    public partial class MiddleItemCameraGroupRegisterForm : Form
    {
        #region 定数

        // アイコン情報
        private const int HD300_IMAGE_INDEX = 0;
        /// <summary>
        /// These are positions in imageListEquipmentTree, which is assigned to tvwCameraList in the
        /// designer. Reordering the designer's image list changes which icon each constant shows.
        /// </summary>
        private const int ND300_IMAGE_INDEX = 1;
        private const int ND200_IMAGE_INDEX = 2;
        private const int NT304_IMAGE_INDEX = 3;
        private const int RT416_IMAGE_INDEX = 4;
        private const int ND400_IMAGE_INDEX = 5;
        private const int HD600_IMAGE_INDEX = 6;
        private const int PAN_TILT_CAMERA_IMAGE_INDEX = 7;
        private const int FIX_CAMERA_IMAGE_INDEX = 8;
        private const int NV200_IMAGE_INDEX = 9;

        // アイコン情報プロパティ
        private const string ICON_TYPE = "IconType";

        // アイコン情報タイプ
        private const string HD300 = "HD300";
        /// <summary>
        /// These are compared in SerchEquipmentIconType with the "IconType" value that
        /// EquipmentManager returns for an equipment ID. Any string not listed here gets the HD300
        /// icon.
        /// </summary>
        private const string ND300 = "ND300";
        private const string ND200 = "ND200";
        private const string NT304 = "NT304";
        private const string RT416 = "RT416";
        private const string ND400 = "ND400";
        private const string HD600 = "HD600";
        private const string NV200 = "NV200";

        // パンチチルトカメラ有無
        private const int PAN_TILT_POSSIBLE = 1; 
        /// <summary>
        /// These are CameraModel.PanTiltType values. Only 1 gives the pan-tilt icon; 2 and any
        /// other value give the fixed-camera icon.
        /// </summary>
        private const int PAN_TILT_IMPOSSIBILITY = 2;

        //画面分割数
        private const int CAMERA_GROUP_UNIT_1 = 1;
        /// <summary>
        /// ScreenCount values. DispGroupInfo maps them to the Unit1/4/9/16 table classes, and
        /// SetCameraGroupInfo maps the table class back to the value, so both mappings must change
        /// together.
        /// </summary>
        private const int CAMERA_GROUP_UNIT_4 = 4;
        private const int CAMERA_GROUP_UNIT_9 = 9;
        private const int CAMERA_GROUP_UNIT_16 = 16;

        #endregion 定数

        #region フィールド

        /// <summary>リソースファイル</summary>
        private readonly ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCameraGroupRegisterForm).Assembly);

        /// <summary>設定タイプ別メッセージ</summary>
        private SetupEditType _EditType;

        /// <summary>グループ設定ロジック呼出し</summary>
        private GroupSetting _groupSetting = new GroupSetting();
        /// <summary>機器設定ロジック呼出し</summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();

        /// <summary>グループ登録情報</summary>
        private GroupSettingModel _groupInfo = new GroupSettingModel();
        /// <summary>機器情報</summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        /// <summary>画面ボタン左クリックフラグ</summary>
        private bool _isScreenPictureBoxLeftClick;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（登録用）
        /// </summary>
        public MiddleItemCameraGroupRegisterForm()
        {
            InitializeComponent();
            // Register mode. InitializeGroupInfo gives the new model an empty name and ScreenCount
            // 4, so Load shows an empty four-area table.
            _EditType = SetupEditType.AddType;
            InitializeGroupInfo();
        }

        /// <summary>
        /// コンストラクタ（変更用）
        /// </summary>
        public MiddleItemCameraGroupRegisterForm(GroupSettingModel group)
        {
            InitializeComponent();
            _EditType = SetupEditType.UpdateType;
            // Edit mode keeps the caller's model, so its ScreenCount and SettingInfoCollection
            // decide the table shown on Load. SetCameraGroupInfo copies its CameraGroupSeq, so the
            // update targets the same group.
            _groupInfo = group;
        }

        #endregion コンストラクタ

        #region イベントメソッド（public）

        #region Loadイベント

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemCameraGroupRegisterForm_Load(object sender, System.EventArgs e)
        {
            // The wait cursor is shown while the equipment list is read and both the tree and the
            // split table are built. The previous cursor is restored afterwards.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            DispCameraList();
            DispGroupInfo();

            Cursor.Current = cursor;
        }

        #endregion Loadイベント

        #region 設定ボタンイベント

        /// <summary>
        /// 設定ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 操作権限をチェックする
            if (SetupData.Instance.AdminFlag == false)
            {
                // A user without the admin flag only gets an information message and nothing is
                // saved. Every early return restores the cursor itself, because no try/finally
                // does it.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                Cursor.Current = cursor;
                return;
            }

            // 入力チェック
            if (CheckCameraGroupInfo() == false)
            {
                // Only the group-name check in CheckCameraGroupInfo can reach here; the contents
                // of the split table are not validated before saving.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Cursor.Current = cursor;
                return;
            }

            // A new model is built from the controls, so _groupInfo is not changed even when
            // saving fails.
            GroupSettingModel group = SetCameraGroupInfo();

            bool blnRet = true;
            // Any return other than RetValue.NORMAL from Add or Update is treated as a duplicate:
            // the name box turns red, the message appears, and the form stays open for correction.
            if (_EditType == SetupEditType.AddType)
            {
                // 登録処理
                if (_groupSetting.AddGroupSetting(group) != (int)RetValue.NORMAL)
                {
                    blnRet = false;
                }
            }
            else
            {
                // 更新処理
                if (_groupSetting.UpdateGroupSetting(group) != (int)RetValue.NORMAL)
                {
                    blnRet = false;
                }
            }

            if (blnRet == false)
            {
                ShowDuplication();
                Cursor.Current = cursor;
                return;
            }

            Cursor.Current = cursor;
            // The form closes only after a successful save.
            this.Close();
        }

        #endregion 設定ボタンイベント    

        #region 解除ボタンイベント

        /// <summary>
        /// 解除ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // This cast expects exactly one MiddleItemCameraGroupTable at index 0 of
            // pnlCameraUnit. Each area panel is reset through InitializeInfo, while the split
            // count stays as it is.
            MiddleItemCameraGroupTable table = (MiddleItemCameraGroupTable)this.pnlCameraUnit.Controls[0];
            foreach (MiddleItemCameraGroupPanel panel in table.CameraControlList)
            {
                panel.InitializeInfo();
            }

            Cursor.Current = cursor;
        }

        #endregion 解除ボタンイベント

        #region 表示分割数選択イベント

        #region 1画面

        /// <summary>
        /// 表示分割数選択イベント1画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxScreenNumber01_Click(object sender, System.EventArgs e)
        {
            //ダブルクリックの場合はメソッドを呼び出されないようにする
            if (!_isScreenPictureBoxLeftClick)
            {
                // _isScreenPictureBoxLeftClick is set by pbxScreen_MouseDown, which runs before
                // Click. A click started with a button other than the left one therefore changes
                // nothing.
                return;
            }

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //現在の配置をクリア
            int num = this.pnlCameraUnit.Controls.Count;
            // Normally pnlCameraUnit holds one table. Disposing it removes it from the panel and
            // discards every camera placed in it, so switching the split count never carries
            // assignments over.
            for (int i = 0; i < num; i++)
            {
                this.pnlCameraUnit.Controls[i].Dispose();
            }

            // A new, empty one-area table is placed at the panel origin. It becomes the only
            // control that SetCameraGroupInfo and btnClear_Click read, at index 0.
            MiddleItemCameraGroupUnit1 table = new MiddleItemCameraGroupUnit1();
            table.Location = new Point(0, 0);
            table.TabStop = false;
            this.pnlCameraUnit.Controls.Add(table);

            Cursor.Current = cursor;
        }

        #endregion 1画面

        #region 4画面

        /// <summary>
        /// 表示分割数選択イベント4画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxScreenNumber04_Click(object sender, System.EventArgs e)
        {
            //ダブルクリックの場合はメソッドを呼び出されないようにする
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //現在の配置をクリア
            int num = this.pnlCameraUnit.Controls.Count;
            for (int i = 0; i < num; i++)
            {
                this.pnlCameraUnit.Controls[i].Dispose();
            }

            // Same sequence as the one-screen handler, but with a four-area table; earlier
            // placements are lost.
            MiddleItemCameraGroupUnit4 table = new MiddleItemCameraGroupUnit4();
            table.Location = new Point(0, 0);
            table.TabStop = false;
            this.pnlCameraUnit.Controls.Add(table);
            Cursor.Current = cursor;
        }

        #endregion 4画面

        #region 9画面

        /// <summary>
        /// 表示分割数選択イベント9画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxScreenNumber09_Click(object sender, System.EventArgs e)
        {
            //ダブルクリックの場合はメソッドを呼び出されないようにする
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //現在の配置をクリア
            int num = this.pnlCameraUnit.Controls.Count;
            for (int i = 0; i < num; i++)
            {
                this.pnlCameraUnit.Controls[i].Dispose();
            }

            // Same sequence with a nine-area table.
            MiddleItemCameraGroupUnit9 table = new MiddleItemCameraGroupUnit9();
            table.Location = new Point(0, 0);
            table.TabStop = false;
            this.pnlCameraUnit.Controls.Add(table);

            Cursor.Current = cursor;
        }

        #endregion 9画面

        #region 16画面

        /// <summary>
        /// 表示分割数選択イベント16画面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxScreenNumber16_Click(object sender, System.EventArgs e)
        {
            //ダブルクリックの場合はメソッドを呼び出されないようにする
            if (!_isScreenPictureBoxLeftClick)
            {
                return;
            }

            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //現在の配置をクリア
            int num = this.pnlCameraUnit.Controls.Count;
            for (int i = 0; i < num; i++)
            {
                this.pnlCameraUnit.Controls[i].Dispose();
            }

            // Same sequence with a sixteen-area table.
            MiddleItemCameraGroupUnit16 table = new MiddleItemCameraGroupUnit16();
            table.Location = new Point(0, 0);
            table.TabStop = false;
            this.pnlCameraUnit.Controls.Add(table);

            Cursor.Current = cursor;
        }

        #endregion 16画面

        #region 分割数選択表示分割数選択マウスダウン

        /// <summary>
        /// PictureBoxマウスダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbxScreen_MouseDown(object sender, MouseEventArgs e)
        {
            // 左クリックされているか
            if (e.Button == MouseButtons.Left)
            {
                // All four picture boxes share this flag. A left press sets it and any other
                // button clears it, so the following Click handler knows which button started the
                // click.
                _isScreenPictureBoxLeftClick = true;
            }
            else
            {
                _isScreenPictureBoxLeftClick = false;
            }
        }

        #endregion 分割数選択表示分割数選択マウスダウン

        #endregion 分割数選択一覧選択イベント

        #region カメラDragDropイベント

        /// <summary>
        /// 選択カメラItem Dragイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwSelectingCamera_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // 左クリックされていない場合は処理しない
            if (e.Button != MouseButtons.Left)
            {
                // Only a left-button drag starts a drag-and-drop; a right-button drag is ignored.
                return;
            }

            TreeNode node = (TreeNode)e.Item;

            // ドラッグ時にそのノードを選択状態にする
            TreeView tempTree = (TreeView)sender;
            // The dragged node is selected first, so the highlighted node matches the node being
            // dragged.
            tempTree.SelectedNode = node;

            // The TreeNode itself is the drag data. A recorder node, whose Tag is an int equipment
            // ID, can be dragged as well as a camera node, whose Tag is a GroupSettingInfoModel.
            this.DoDragDrop(e.Item, DragDropEffects.Copy);
        }

        /// <summary>
        /// 選択カメラItem DragOverイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwSelectingCamera_DragOver(object sender, DragEventArgs e)
        {
            // While anything is dragged over the tree, the tree reports Copy as the effect.
            e.Effect = DragDropEffects.Copy;
        }

        #endregion カメラDragDropイベント

        #region カメラ一覧イベント

        /// <summary>
        /// TreeViewMouseDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwCameraList_MouseDown(object sender, MouseEventArgs e)
        {
            TreeView tempTreeView = (TreeView)sender;

            // This makes any mouse button select the node under the pointer. GetNodeAt returns
            // null on an empty area, which clears the selection.
            tempTreeView.SelectedNode = tempTreeView.GetNodeAt(e.X, e.Y);
        }

        #endregion カメラ一覧イベント

        #endregion イベントメソッド（public）

        #region 内部メソッド

        #region コントロールの初期化 ＋ DBデータの表示

        /// <summary>
        /// グループ情報を表示する。
        /// </summary>
        private void DispGroupInfo()
        {
            //グループ名
            txtGroupName.Text = _groupInfo.GroupName;

            //グループ設定
            MiddleItemCameraGroupTable table;
            // An unknown ScreenCount is logged at Severe level and shown as a four-area table.
            // Saving then stores 4 as the ScreenCount.
            int selectNum = _groupInfo.ScreenCount;
            switch (selectNum)
            {
                case CAMERA_GROUP_UNIT_1:
                    table = new MiddleItemCameraGroupUnit1();
                    break;
                case CAMERA_GROUP_UNIT_4:
                    table = new MiddleItemCameraGroupUnit4();
                    break;
                case CAMERA_GROUP_UNIT_9:
                    table = new MiddleItemCameraGroupUnit9();
                    break;
                case CAMERA_GROUP_UNIT_16:
                    table = new MiddleItemCameraGroupUnit16();
                    break;
                default:
                    APLog.Print("TRACE", APLog.LogLevel.Severe, "MiddleItemCameraGroupRegistForm.DispGroupInfo()");
                    table = new MiddleItemCameraGroupUnit4();
                    break;
            }

            foreach (GroupSettingInfoModel groupSettingInfoModel in _groupInfo.SettingInfoCollection)
            {
                // AreaNo is 1-based: an entry with AreaNo 3 goes to CameraControlList[2]. Each
                // AreaNo must lie between 1 and the table's area count (for example 1 to 9 for
                // Unit9), or the index is out of range.
                table.CameraControlList[(groupSettingInfoModel.AreaNo) - 1].ChangeInfo(groupSettingInfoModel, Color.Black, Color.White);
            }

            // Called once from Load, when pnlCameraUnit is still empty, so after this call the
            // panel holds exactly one table.
            table.Location = new Point(0, 0);
            table.TabStop = false;
            this.pnlCameraUnit.Controls.Add(table);
        }

        /// <summary>
        /// グループ情報を初期化する。
        /// </summary>
        private void InitializeGroupInfo()
        {
            //グループ名
            _groupInfo.GroupName = string.Empty;
            //表示台数
            _groupInfo.ScreenCount = CAMERA_GROUP_UNIT_4;
        }

        #endregion コントロールの初期化 ＋ DBデータの表示

        #region 機器リストの取得

        /// <summary>
        /// DBを検索し、セットアップ情報の機器ＩＤと機器名を取得する
        /// </summary>
        /// <returns>true：成功 / false：失敗</returns>
        private bool GetEquipmentList()
        {
            // The out argument replaces _equipments. Any result other than NORMAL returns false,
            // and DispCameraList then leaves the tree unchanged.
            bool blnRet = false;

            if (_eqSetting.GetEquipmentInfoList(out _equipments) == RetValue.NORMAL)
            {
                // カメラリスト取得成功
                blnRet = true;                
            }

            return blnRet;
        }

        #endregion 機器リストの取得

        #region アイコンタイプを取得

        /// <summary>
        /// アイコンタイプのチェック
        /// </summary>
        /// <param name="equipmentId">検索: 機器ＩＤ</param>
        /// <returns>アイコンタイプ</returns>
        private static int SerchEquipmentIconType(int equipmentId)
        {
            // The initial -1 is never returned, because the default branch always sets a value. A
            // null or unrecognised IconType goes to default and gets the HD300 icon; for example
            // "ND400" gives index 5.
            int returnValue = -1;

            switch ((string)EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE))
            {
                case HD300:
                    {
                        returnValue = HD300_IMAGE_INDEX;
                        break;
                    }
                case ND300:
                    {
                        returnValue = ND300_IMAGE_INDEX;
                        break;
                    }
                case ND200:
                    {
                        returnValue = ND200_IMAGE_INDEX;
                        break;
                    }
                case NT304:
                    {
                        returnValue = NT304_IMAGE_INDEX;
                        break;
                    }
                case RT416:
                    {
                        returnValue = RT416_IMAGE_INDEX;
                        break;
                    }
                case ND400:
                    {
                        returnValue = ND400_IMAGE_INDEX;
                        break;
                    }
                case HD600:
                    {
                        returnValue = HD600_IMAGE_INDEX;
                        break;
                    }
                case NV200:
                    {
                        returnValue = NV200_IMAGE_INDEX;
                        break;
                    }
                default:
                    {
                        returnValue = HD300_IMAGE_INDEX;
                        break;
                    }
            }

            return returnValue;
        }

        /// <summary>
        /// カメラアイコンタイプのチェック
        /// </summary>
        /// <param name="panTiltType">検索: パンチルト情報</param>
        /// <returns>アイコンタイプ</returns>
        private static int SerchCameraIconType(int panTiltType)
        {
            // Worked values: PanTiltType 1 gives 7, 2 gives 8, and 0 or any other number also
            // gives 8.
            int returnValue = -1;

            switch (panTiltType)
            {
                case PAN_TILT_POSSIBLE:
                    {
                        returnValue = PAN_TILT_CAMERA_IMAGE_INDEX;
                        break;
                    }

                case PAN_TILT_IMPOSSIBILITY:
                    {
                        returnValue = FIX_CAMERA_IMAGE_INDEX;
                        break;
                    }
                default:
                    {
                        returnValue = FIX_CAMERA_IMAGE_INDEX;
                        break;
                    }
            }

            return returnValue;
        }

        /// <summary>
        /// カメラ情報設定
        /// </summary>
        /// <param name="recorderId">機器ＩＤ</param>
        /// <param name="recorderName">機器名</param>
        /// <param name="cameraId">カメラＩＤ</param>
        /// <param name="cameraName">カメラ名</param>
        /// <returns>カメラ情報モデル</returns>
        private static GroupSettingInfoModel SetCameraInfoModel(int recorderId, string recorderName, int cameraId, string cameraName)
        {
            GroupSettingInfoModel cameraInfo = new GroupSettingInfoModel();

            // AreaNo 0 marks a camera that has not yet been placed in any area.
            cameraInfo.AreaNo = 0;  //未設定
            cameraInfo.EquipmentId = recorderId;
            cameraInfo.EquipmentName = recorderName;
            cameraInfo.CameraId = cameraId;
            cameraInfo.CameraName = cameraName;

            return cameraInfo;
        }

        #endregion アイコンタイプを取得

        #region サーバリストの表示

        /// <summary>
        /// カメラリストの表示
        /// </summary>
        private void DispCameraList()
        {
            //機器、カメラ情報の取得
            if (GetEquipmentList() == true)
            {
                //カメラ一覧
                tvwCameraList.Nodes.Clear();

                foreach (EquipmentModel e in _equipments)
                {
                    TreeNode tempEquipementNode;

                    // Lencoderはツリーから省く
                    if (e.EquipmentType.Equals((int)ModelType.LENCODER))
                    {
                        // An LENCODER entry gets an empty, untagged node with no icon. The branch
                        // at the end of the camera loop relies on that empty Text.
                        tempEquipementNode = new TreeNode();
                    }
                    else
                    {
                        tempEquipementNode = new TreeNode(e.EquipmentName.ToString());
                        tempEquipementNode.Tag = e.EquipmentId;

                        // The recorder icon comes from the IconType that EquipmentManager holds
                        // for this equipment ID, not from EquipmentType.
                        int recorderIconType = SerchEquipmentIconType(e.EquipmentId);

                        tempEquipementNode.ImageIndex = recorderIconType;
                        tempEquipementNode.SelectedImageIndex = recorderIconType;
                    }

                    foreach (KeyValuePair<int, CameraModel> cameraInfo in e.CameraList)
                    {
                        //カメラ情報表示用ノード生成
                        TreeNode cameraNode = new TreeNode(cameraInfo.Value.CameraName);
                        //カメラ情報設定用オブジェクト生成
                        GroupSettingInfoModel cameraInfoModel = SetCameraInfoModel(e.EquipmentId, e.EquipmentName.ToString(), cameraInfo.Value.CameraId, cameraInfo.Value.CameraName);
                        //表示要先ラベルにオブジェクトをそれっぽく格納
                        cameraNode.Tag = cameraInfoModel;

                        // Each camera node carries its own new model built from the recorder ID
                        // and name and the camera ID and name. Its icon depends only on
                        // PanTiltType.
                        int cameraIconType = SerchCameraIconType(cameraInfo.Value.PanTiltType);

                        //カメラノードにパンチルト情報反映
                        cameraNode.ImageIndex = cameraIconType;
                        cameraNode.SelectedImageIndex = cameraIconType;

                        // For an LENCODER node with cameras A and B, A replaces the empty node and
                        // so becomes a top-level node, and B is added as a child of A. An LENCODER
                        // with no cameras adds an empty top-level node.
                        if (tempEquipementNode.Text.Equals(string.Empty))
                        {
                            tempEquipementNode = cameraNode;
                        }
                        else
                        {
                            tempEquipementNode.Nodes.Add(cameraNode);
                        }
                    }

                    // Recorders with no cameras are still added to the tree.
                    tvwCameraList.Nodes.Add(tempEquipementNode);
                }

                if (tvwCameraList.Nodes.Count > 0)
                {
                    // The first top-level node is selected, and after Expand then Collapse it is
                    // left collapsed.
                    tvwCameraList.SelectedNode = tvwCameraList.Nodes[0];
                    tvwCameraList.Nodes[0].Expand();
                    tvwCameraList.Nodes[0].Collapse();
                }
            }
        }

        #endregion サーバリストの表示

        #region ハードウェア情報更新

        /// <summary>
        /// カメラグループ情報セット
        /// </summary>
        /// <returns>カメラグループ情報</returns>
        private GroupSettingModel SetCameraGroupInfo()
        {
            // Only CameraGroupSeq comes from _groupInfo; the name, split count and placements are
            // all read from the controls.
            GroupSettingModel group = new GroupSettingModel();

            //グループＳＥＱ
            group.CameraGroupSeq = _groupInfo.CameraGroupSeq;
            //グループ名
            group.GroupName = this.txtGroupName.Text;

            // If pnlCameraUnit does not hold exactly one control, ScreenCount and
            // SettingInfoCollection keep the defaults of a new GroupSettingModel.
            if (this.pnlCameraUnit.Controls.Count == 1)
            {
                MiddleItemCameraGroupTable unitTable = (MiddleItemCameraGroupTable)this.pnlCameraUnit.Controls[0];
                //画面分割数
                if (unitTable is MiddleItemCameraGroupUnit1)
                {
                    group.ScreenCount = CAMERA_GROUP_UNIT_1;
                }
                else if (unitTable is MiddleItemCameraGroupUnit4)
                {
                    group.ScreenCount = CAMERA_GROUP_UNIT_4;
                }
                else if (unitTable is MiddleItemCameraGroupUnit9)
                {
                    group.ScreenCount = CAMERA_GROUP_UNIT_9;
                }
                else if (unitTable is MiddleItemCameraGroupUnit16)
                {
                    group.ScreenCount = CAMERA_GROUP_UNIT_16;
                }

                //グループ情報
                foreach (MiddleItemCameraGroupPanel groupPanel in unitTable.CameraControlList)
                {
                    // Areas whose Tag is null are skipped. An entry equal to one already collected
                    // is not added again, and the entries follow the order of CameraControlList.
                    if (groupPanel.Tag != null && group.SettingInfoCollection.Contains((GroupSettingInfoModel)groupPanel.Tag) == false)
                    {
                        group.SettingInfoCollection.Add((GroupSettingInfoModel)groupPanel.Tag);
                    }
                }
            }

            return group;
        }

        #endregion ハードウェア情報更新

        #region 入力チェック

        /// <summary>
        /// 設定入力情報のチェック
        /// </summary>
        /// <returns>True:正常 / false:エラー</returns>
        private bool CheckCameraGroupInfo()
        {
            // CheckStringName is given the limits 1 and 16 for the group-name length check, so an
            // empty name fails.
            bool ret = true;

            // グループ名文字数チェック
            CheckStringName checkText = new CheckStringName(this.txtGroupName.Text, 1, 16);

            if (checkText.CheckInputData() == false)
            {
                ret = false;
                // The red background marks the failed field. A later successful check turns it
                // back to the window colour, but only if it is currently red, so any other colour
                // is kept.
                this.txtGroupName.BackColor = Color.Red;
            }
            else
            {
                if(this.txtGroupName.BackColor.Equals(Color.Red))
                {
                    this.txtGroupName.BackColor = SystemColors.Window;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// 設定入力情報のグループのエリア番号、機器ＩＤ、カメラＩＤの重複のチェック
        /// </summary>
        /// <param name="group">input: グループ</param>
        /// <returns>True:正常 / false:重複</returns>
        private static bool CheckDuplication(GroupSettingModel group)
        {
            // Returns false if ScreenCount is not 1, 4, 9 or 16, or if two entries share an AreaNo
            // or a CameraId. For example, (area 1, camera 5) followed by (area 2, camera 5) fails
            // at the second entry. A bad ScreenCount keeps the result false even when the loop
            // finds no repeat.
            bool ret = true;

            switch (group.ScreenCount)
            {
                case CAMERA_GROUP_UNIT_1:
                case CAMERA_GROUP_UNIT_4:
                case CAMERA_GROUP_UNIT_9:
                case CAMERA_GROUP_UNIT_16:
                    break;
                default:
                    {
                        ret = false;
                        break;
                    }
            }

            Collection<int> areaNoList = new Collection<int>();
            Collection<int> cameraIdList = new Collection<int>();
            
            foreach (GroupSettingInfoModel groupSettingInfoModel in group.SettingInfoCollection)
            {
                if (areaNoList.Contains(groupSettingInfoModel.AreaNo) ||
                    cameraIdList.Contains( groupSettingInfoModel.CameraId) )
                {
                    ret = false;
                    break;
                }

                areaNoList.Add(groupSettingInfoModel.AreaNo);
                cameraIdList.Add(groupSettingInfoModel.CameraId);
            }

            return ret;
        }

        /// <summary>
        /// 重複メッセージの表示
        /// </summary>
        private void ShowDuplication()
        {
            // The red background set here is cleared by the next successful CheckCameraGroupInfo
            // run.
            this.txtGroupName.BackColor = Color.Red;
            MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        
        #endregion 入力チェック

        #endregion 内部メソッド

    }
}
