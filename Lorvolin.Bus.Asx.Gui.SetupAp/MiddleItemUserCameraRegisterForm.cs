/*
 * Lets an administrator choose which cameras a user may see and writes that choice back into the
 * user's settings. On load it makes sure the user's partition list exists, builds a two-level
 * checkbox tree from the equipment list, then checks nodes according to the stored settings. In
 * the tree, equipment nodes carry an int equipment ID in their Tag, camera nodes carry their
 * CameraModel, and a lone camera appears as a top-level node. The AfterCheck handler keeps parent
 * and child checks in step for user clicks only, so programmatic checking elsewhere never
 * cascades. On OK, a non-administrator gets a message and nothing changes; otherwise the tree's
 * check state becomes either the all-cameras flag or a list of per-equipment camera ID entries,
 * and the dialog closes with OK.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目カメラ登録画面
    /// </summary>
    public partial class MiddleItemUserCameraRegisterForm : Form
    {
        #region 定数の宣言

        // ImageList上のindexの定数
        /// <summary>
        /// UI上のカメラ画像名称：HD300
        /// </summary>
        private const int HD300_IMAGE_INDEX = 0;
        /// <summary>
        /// UI上のカメラ画像名称：ND300
        /// </summary>
        private const int ND300_IMAGE_INDEX = 1;
        /// <summary>
        /// UI上のカメラ画像名称：ND200
        /// </summary>
        private const int ND200_IMAGE_INDEX = 2;
        /// <summary>
        /// UI上のカメラ画像名称：NT304
        /// </summary>
        private const int NT304_IMAGE_INDEX = 3;
        /// <summary>
        /// UI上のカメラ画像名称：RT416
        /// </summary>
        private const int RT416_IMAGE_INDEX = 4;
        /// <summary>
        /// UI上のカメラ画像名称：ND400
        /// </summary>
        private const int ND400_IMAGE_INDEX = 5;
        /// <summary>
        /// UI上のカメラ画像名称：HD600
        /// </summary>
        private const int HD600_IMAGE_INDEX = 6;
        /// <summary>
        /// UI上のカメラ画像名称：PAN_TILT CAMERA
        /// </summary>
        private const int PAN_TILT_CAMERA_IMAGE_INDEX = 7;
        /// <summary>
        /// UI上のカメラ画像名称：FIX CAMERA
        /// </summary>
        private const int FIX_CAMERA_IMAGE_INDEX = 8;
        /// <summary>
        /// UI上のカメラ画像名称：NV200
        /// </summary>
        private const int NV200_IMAGE_INDEX = 9;

        /// <summary>
        /// ICONTYPE定数
        /// </summary>
        private const string ICON_TYPE = "IconType";

        /// <summary>
        /// HD300定数
        /// </summary>
        private const string HD300 = "HD300";
        /// <summary>
        /// ND300定数
        /// </summary>
        private const string ND300 = "ND300";
        /// <summary>
        /// ND200定数
        /// </summary>
        private const string ND200 = "ND200";
        /// <summary>
        /// NT304定数
        /// </summary>
        private const string NT304 = "NT304";
        /// <summary>
        /// RT416定数
        /// </summary>
        private const string RT416 = "RT416";
        /// <summary>
        /// ND400定数
        /// </summary>
        private const string ND400 = "ND400";
        /// <summary>
        /// HD600定数
        /// </summary>
        private const string HD600 = "HD600";
        /// <summary>
        /// NV200定数
        /// </summary>
        private const string NV200 = "NV200";
        /// <summary>
        /// パンチルト可能定数
        /// </summary>
        private const int PAN_TILT_POSSIBLE = 1;
        /// <summary>
        /// パンチルト不可能定数
        /// </summary>
        private const int PAN_TILT_IMPOSSIBILITY = 2;

        #endregion 定数の宣言

        #region メンバ変数の宣言

        /// <summary>
        /// 編集タイプ
        /// </summary>
        private SetupEditType _EditType;

        /// <summary>ResourceManager</summary>
        private ResourceManager _resourceManager = new ResourceManager(
            "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserCameraRegisterForm).Assembly);

        /// <summary>ユーザー情報</summary>
        private UserSettingDataModel _userInfo = new UserSettingDataModel();

        /// <summary>機器設定</summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();

        /// <summary>機器情報</summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        #endregion メンバ変数の宣言

        #region イベントハンドラ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="user">ユーザー情報</param>
        /// <param name="type">編集区分</param>
        public MiddleItemUserCameraRegisterForm(UserSettingDataModel user, SetupEditType type)
        {
            // InitializeComponent creates the controls and wires the Load, click, check and mouse
            // handlers; the user data given here is only read later, in Load and on OK.
            InitializeComponent();
            // The form reads this object's AllEnabledFlag and CameraPartInfo when loading, and on
            // OK rewrites the flag and clears and refills CameraPartInfo in place.
            this._userInfo = user;
            this._EditType = type;
        }

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        /// <param name="sender">処理の主体</param>
        /// <param name="e">ロード画面</param>
        private void MiddleItemUserCameraRegisterForm_Load(object sender, EventArgs e)
        {
            // 処理概要）カメラ登録画面をロードする
            Cursor oldCursor;            // 初期のカーソル

            // 現在のカーソルをバックアップしてから砂時計カーソル（処理待ちカーソル）に切替える
            oldCursor = Cursor.Current;
            // The three steps below must run in this order: the partition list must be non-null
            // before DispCameraPartInfo enumerates it, and the tree must exist before checks can
            // be applied to it.
            Cursor.Current = Cursors.WaitCursor;

            // カメラ一部公開情報作成
            this.CreateCameraPartInfo();

            // カメラリスト初期化
            this.DispCameraList();

            // カメラ一部公開情報登録
            this.DispCameraPartInfo();

            // カーソルを元に戻す
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// ＯＫボタンクリック処理
        /// </summary>
        /// <param name="sender">処理の主体</param>
        /// <param name="e">押下ボタン</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // 現在のカーソルをバックアップしてから砂時計カーソル（処理待ちカーソル）に切替える
            Cursor oldCursor = Cursor.Current;
            // The wait cursor is restored on both the early-return path and the normal path.
            Cursor.Current = Cursors.WaitCursor;

            // ユーザーが管理者でない場合
            if (!SetupData.Instance.AdminFlag)
            {
                // A non-administrator sees an information message and the dialog stays open with
                // the user's settings untouched; the final 0 passes no MessageBoxOptions.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1,
                    0);

                // マウスの復元
                Cursor.Current = oldCursor;
                return;
            }

            // 画面の値設定
            this.SetCameraPartInfo();

            // マウスの復元
            Cursor.Current = oldCursor;

            // フォームを閉じる
            this.DialogResult = DialogResult.OK;
            // Closing with DialogResult.OK tells the caller that _userInfo now holds the new
            // selection.
            this.Close();
        }

        /// <summary>
        /// 全選択ボタンクリック処理
        /// </summary>
        /// <param name="sender">処理の主体</param>
        /// <param name="e">押下ボタン</param>
        private void btnCheckingAll_Click(object sender, EventArgs e)
        {
            // 現在のカーソルをバックアップしてから砂時計カーソル（処理待ちカーソル）に切替える
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 機器リスト全チェック
            foreach (TreeNode pNode in this.tvwCameraList.Nodes)
            {
                // チェックボックスを着ける
                pNode.Checked = true;

                // The tree has only two levels, so parents and their direct children cover every
                // node. These assignments are programmatic, so AfterCheck sees
                // TreeViewAction.Unknown and does not cascade; that is why each level is set
                // explicitly here.
                foreach (TreeNode nNode in pNode.Nodes)
                {
                    // チェックボックスを着ける
                    nNode.Checked = true;
                }
            }

            // カーソルを元に戻す
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// ツリービューの項目のチェック状態が変更された時に発生します。
        /// </summary>
        /// <param name="sender">処理の主体</param>
        /// <param name="e">チェック状態が変更されたTreeNodeを格納しているTreeViewEventArgsオブジェクト</param>
        private void tvwCameraList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // 現在のカーソルをバックアップしてから砂時計カーソル（処理待ちカーソル）に切替える
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // チェックボックスクリックの場合
            if (e.Action != TreeViewAction.Unknown)
            {
                // チェックボックスのBool値保持
                bool cflag = e.Node.Checked;

                // 子要素が持っていたら、子要素にチェックを着ける
                if (e.Node.Nodes.Count > 0 || e.Node.Level == 0)
                {
                    // Any top-level node lands in this branch, including a lone camera with no
                    // children, so Parent is never read for level 0. Each assignment raises
                    // AfterCheck again with Action Unknown, which the outer test ignores, so the
                    // cascade stops after one level.
                    foreach (TreeNode node in e.Node.Nodes)
                    {
                        node.Checked = cflag;
                    }
                }
                // 子要素が持っていないと、親要素がチェックのありなし判断し
                else
                {
                    // This branch handles a camera under an equipment node: the parent ends up
                    // checked if at least one sibling, this node included, is checked. Example:
                    // with cameras 1 and 2 checked, unchecking 1 leaves the parent checked, and
                    // then unchecking 2 unchecks it. Setting the parent is programmatic, so it
                    // does not push the change back down to the siblings.
                    bool parentFlag = false;

                    foreach (TreeNode pNode in e.Node.Parent.Nodes)
                    {
                        if (pNode.Checked == true)
                        {
                            // The flag starts false and is only ever set to true, so after the
                            // loop it records whether any sibling is checked.
                            parentFlag = pNode.Checked;
                        }
                    }

                    // 親要素にチェックを着ける
                    e.Node.Parent.Checked = parentFlag;
                }
            }

            // カーソルを元に戻す
            Cursor.Current = oldCursor;
        }

        /// <summary>
        /// ツリーで右クリックを押した時、選択状態にする
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void tvwCameraList_MouseDown(object sender, MouseEventArgs e)
        {
            // イベント発生オブジェクトをTreeViewに変換する
            TreeView treeView = (TreeView)sender;

            // クリックした位置のノードを選択状態に変更する
            treeView.SelectedNode = treeView.GetNodeAt(e.X, e.Y);
        }

        #endregion イベントハンドラ

        #region プライベートメソッド

        /// <summary>
        /// カメラList
        /// </summary>
        private void DispCameraList()
        {
            // DispCameraPartInfo and SetCameraPartInfo rely on the tree layout built here: an
            // equipment node's Tag is its int EquipmentId, and every camera node's Tag is its
            // CameraModel.
            TreeNode facilityNode;
            TreeNode equipmentNode;
            int imageIndex;
            TreeNode cameraNode;
            int cameraImageIndex;

            // 機器情報の取得
            if (this.GetEquipmentList())
            {
                // ツリーを初期化
                this.tvwCameraList.Nodes.Clear();

                // nameプロパティに値が入るので気をつける
                foreach (EquipmentModel equipment in this._equipments)
                {
                    // カメラ単体以外の機器の場合
                    if (!equipment.EquipmentType.Equals(1))
                    {
                        // ツリーに登録
                        facilityNode = new TreeNode(equipment.EquipmentName.ToString());
                        // The ID is stored boxed as an int, and later code unboxes it with (int)
                        // casts, so the Tag must stay an int.
                        facilityNode.Tag = equipment.EquipmentId;
                        // 機器のタイプを考える
                        imageIndex = SerchEquipmentIconType(equipment.EquipmentId);
                        // 機器アイコンを決定。
                        facilityNode.ImageIndex = imageIndex;
                        facilityNode.SelectedImageIndex = imageIndex;
                    }
                    // カメラ単体の場合は、機器名なしのノード
                    else
                    {
                        // Equipment of type 1 gets an unnamed placeholder; its first camera then
                        // replaces the placeholder and becomes a top-level node whose Tag is a
                        // CameraModel. If such equipment has no cameras, the placeholder itself is
                        // added with a null Tag, and later passes skip it.
                        facilityNode = new TreeNode();
                    }

                    // On type-1 equipment, a second camera finds facilityNode.Text no longer empty
                    // (when the first camera's name is non-empty) and becomes a child of that
                    // first camera node.
                    foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList)
                    {
                        // ツリーに登録
                        cameraNode = new TreeNode(camera.Value.CameraName);
                        cameraNode.Tag = camera.Value;

                        // アイコンの判別要素を考える
                        cameraImageIndex = SerchCameraIconType(camera.Value.PanTiltType);
                        // アイコンの決定
                        cameraNode.ImageIndex = cameraImageIndex;
                        cameraNode.SelectedImageIndex = cameraImageIndex;

                        // 機器名初期値が空かどうか
                        if (facilityNode.Text.Equals(string.Empty))
                        {
                            // 空だったら、機器名をカメラ名に変える
                            facilityNode = cameraNode;
                        }
                        else
                        {
                            // 登録されている場合
                            facilityNode.Nodes.Add(cameraNode);
                        }
                    }

                    this.tvwCameraList.Nodes.Add(facilityNode);
                }

                // 機器のカメラ登録
                if (this.tvwCameraList.Nodes.Count > 0)
                {
                    // カメラの登録があるかどうか
                    // 1番目の機器を選択状態にする
                    this.tvwCameraList.SelectedNode = this.tvwCameraList.Nodes[0];
                    // ノードの表示を行う
                    this.tvwCameraList.Nodes[0].Expand();
                    // ノードの表示を行う
                    this.tvwCameraList.Nodes[0].Collapse();
                }
            }
        }

        /// <summary>
        /// 機器情報取得
        /// </summary>
        /// <returns>処理結果</returns>
        private bool GetEquipmentList()
        {
            // The out argument writes straight into _equipments, so the field is replaced by
            // whatever the call assigns, even when the call does not return RetValue.OK.
            bool ret = false;
            // 機器情報を取得
            if (this._eqSetting.GetEquipmentInfoList(out this._equipments) == RetValue.OK)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 機器アイコンのタイプ選定
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>機器アイコン</returns>
        private static int SerchEquipmentIconType(int equipmentId)
        {
            // Asks EquipmentManager for the equipment's "IconType" value and maps the model string
            // to an ImageList index. Any other value, null included, falls to the default and
            // shows the HD300 image at index 0.
            int ret;

            // 機器のタイプを考える
            switch (EquipmentManager.Instance.GetInfo(equipmentId, ICON_TYPE, null))
            {
                case HD300:
                    ret = HD300_IMAGE_INDEX;
                    break;
                case ND300:
                    ret = ND300_IMAGE_INDEX;
                    break;
                case ND200:
                    ret = ND200_IMAGE_INDEX;
                    break;
                case NT304:
                    ret = NT304_IMAGE_INDEX;
                    break;
                case RT416:
                    ret = RT416_IMAGE_INDEX;
                    break;
                case ND400:
                    ret = ND400_IMAGE_INDEX;
                    break;
                case HD600:
                    ret = HD600_IMAGE_INDEX;
                    break;
                case NV200:
                    ret = NV200_IMAGE_INDEX;
                    break;
                default: // 通常
                    ret = HD300_IMAGE_INDEX;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// カメラアイコンのタイプ選定
        /// </summary>
        /// <param name="panTiltType">パン教ティルトタイプ</param>
        /// <returns>カメラアイコン画像</returns>
        private static int SerchCameraIconType(int panTiltType)
        {
            // A pan-tilt type of 1 gives the pan-tilt camera image (index 7); 2 and every other
            // value give the fixed camera image (index 8).
            int ret;

            // カメラオブジェクトが取れるカメラであるかどうか
            switch (panTiltType)
            {
                case PAN_TILT_POSSIBLE: // パンチルト可能
                    ret = PAN_TILT_CAMERA_IMAGE_INDEX;
                    break;
                case PAN_TILT_IMPOSSIBILITY: // パンチルト不可能
                    ret = FIX_CAMERA_IMAGE_INDEX;
                    break;
                default:
                    ret = FIX_CAMERA_IMAGE_INDEX;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// カメラ一部公開情報を登録
        /// </summary>
        private void DispCameraPartInfo()
        {
            // 全カメラ公開かどうか
            if (this._userInfo.AllEnabledFlag)
            {
                // When all cameras are public, every node is checked. These are programmatic
                // changes, so AfterCheck does not cascade, and both levels are set here.
                foreach (TreeNode facNode in this.tvwCameraList.Nodes)
                {
                    facNode.Checked = true;

                    foreach (TreeNode node in facNode.Nodes)
                    {
                        node.Checked = true;
                    }
                }
            }
            // 一部カメラ公開の場合
            else
            {
                // Otherwise each top-level node is compared with every stored partition entry, so
                // the work grows with nodes times entries.
                foreach (TreeNode facNode in this.tvwCameraList.Nodes)
                {
                    foreach (UserDataCameraPartition cameraPart in this._userInfo.CameraPartInfo)
                    {
                        int equipmentId;

                        // A lone camera node carries a CameraModel, so its equipment ID comes from
                        // the model; an equipment node carries the int ID; a placeholder has a
                        // null Tag.
                        CameraModel pCameraNode = facNode.Tag as CameraModel;
                        if (pCameraNode != null)
                        {
                            equipmentId = pCameraNode.EquipmentId;
                        }
                        else if (facNode.Tag != null)
                        {
                            equipmentId = (int)facNode.Tag;
                        }
                        else
                        {
                            // This continue moves on to the next partition entry, not the next
                            // node, so a null-Tag node is skipped once for each entry.
                            continue;
                        }

                        // カメラのIDを取得し、マッチしている場合
                        if (cameraPart.CameraPartEquip == equipmentId)
                        {
                            // ノードをチェック
                            facNode.Checked = true;
                        }

                        // The equipment match above checks a top-level node even when none of its
                        // cameras are listed, and it is the only test a lone camera node gets
                        // because it has no children. Each child is matched against the current
                        // entry's camera IDs, whichever equipment that entry names.
                        foreach (TreeNode node in facNode.Nodes)
                        {
                            // Child Tags built by DispCameraList are always CameraModel, so this
                            // direct cast holds for those nodes.
                            CameraModel cameraNode = (CameraModel)node.Tag;

                            // カメラ一部公開情報が一致しているかどうか
                            if (cameraPart.CameraPartCameraID.Contains(cameraNode.CameraId))
                            {
                                // ノードをチェック
                                node.Checked = true;

                                // カメラがチェックしている場合、それらの親要素もチェック
                                node.Parent.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラ一部公開情報を作成
        /// </summary>
        private void SetCameraPartInfo()
        {
            // チェック状態
            bool allEnabledFlag = true;

            // ツリーのチェック状態を判断する
            foreach (TreeNode facNode in this.tvwCameraList.Nodes)
            {
                // Any unchecked node at either level makes the selection partial. The inner break
                // only leaves the camera loop, but the flag is already false, so the result is the
                // same; an empty tree leaves the flag true.
                if (!facNode.Checked)
                {
                    allEnabledFlag = false;
                    break;
                }

                foreach (TreeNode node in facNode.Nodes)
                {
                    if (!node.Checked)
                    {
                        allEnabledFlag = false;
                        break;
                    }
                }
            }

            // The old entries are cleared even when all cameras are public, so a full selection is
            // stored as the flag plus an empty list.
            this._userInfo.AllEnabledFlag = allEnabledFlag;

            // 登録済みのカメラ一部公開情報の初期化
            this._userInfo.CameraPartInfo.Clear();

            // 全カメラを公開状態でない場合
            if (!allEnabledFlag)
            {
                // Only checked top-level nodes with a Tag produce an entry; unchecked nodes and
                // null-Tag placeholders are left out.
                foreach (TreeNode facilityNode in this.tvwCameraList.Nodes)
                {
                    // 初期化
                    UserDataCameraPartition cameraPart = new UserDataCameraPartition();
                    // Each entry gets a fresh ID list, so no two entries share a collection.
                    cameraPart.CameraPartCameraID = new Collection<int>();

                    // 機器がチェック状態の場合
                    if (facilityNode.Checked && facilityNode.Tag != null)
                    {
                        // 機器IDをカメラ一部公開情報に登録
                        CameraModel pCameraNode = facilityNode.Tag as CameraModel;
                        // A lone camera node yields an entry with its equipment ID and its single
                        // camera ID; the inner Checked test always holds, because the outer
                        // condition already required it.
                        if (pCameraNode != null)
                        {
                            // 単一カメラの処理
                            cameraPart.CameraPartEquip = pCameraNode.EquipmentId;

                            // カメラのチェック状態を決める
                            if (facilityNode.Checked)
                            {
                                cameraPart.CameraPartCameraID.Add(pCameraNode.CameraId);
                            }
                        }
                        else // 通常
                        {
                            // An equipment node yields its ID and the IDs of its checked children,
                            // possibly none. Example: equipment 5 with cameras 11 and 12, where
                            // only 11 is checked, gives equipment 5 with camera list [11].
                            cameraPart.CameraPartEquip = (int)facilityNode.Tag;

                            // チェックされたカメラのみ登録
                            foreach (TreeNode node in facilityNode.Nodes)
                            {
                                // カメラのチェック状態を決める
                                if (node.Checked)
                                {
                                    CameraModel cameraNode = (CameraModel)node.Tag;
                                    cameraPart.CameraPartCameraID.Add(cameraNode.CameraId);
                                }
                            }
                        }

                        // カメラ一部公開情報登録
                        this._userInfo.CameraPartInfo.Add(cameraPart);
                    }
                }
            }
        }

        /// <summary>
        /// カメラ一部公開情報初期化
        /// </summary>
        private void CreateCameraPartInfo()
        {
            // カメラ一部公開情報がない場合
            if (this._userInfo.CameraPartInfo == null)
            {
                // カメラ一部公開情報の領域を初期化
                this._userInfo.CameraPartInfo = new Collection<UserDataCameraPartition>();
            }
        }
        #endregion プライベートメソッド
    }
}
