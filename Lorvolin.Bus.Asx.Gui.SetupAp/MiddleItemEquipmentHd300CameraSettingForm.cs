/*
 * Lets the user edit the names and pan-tilt setting of up to 16 cameras, writing the results back
 * into the CameraModel objects the caller passed in. On load, the form pairs each row's text box
 * and combo box by building their names from a two-digit index. It then fills the pan-tilt
 * choices, shows each camera whose key is 1 to 16, and disables rows that have no camera. The
 * settings common to all cameras (address, target, catalog name, compression, resolution, frame
 * rate) are read into shared fields while the rows are shown. The set button checks the admin flag
 * and the names, then copies the row values and those shared fields into each shown camera and
 * closes with OK.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using System.Collections.Generic;
using System.Resources;
using Lorvolin.Bus.Asx.Gui.SetupAp.Properties;
using System.Drawing;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器設定画面／HD300カメラ登録画面
    /// </summary>
    public partial class MiddleItemEquipmentHd300CameraSettingForm : Form
    {
        #region 定数

        /// <summary>
        /// メーカー名(その他)
        /// </summary>
        private const string CATALOG_NAME_OTHER = "other";
        /// <summary>
        /// 表示可能カメラ台数
        /// </summary>
        private const int DISP_MAX_CAMERA_COUNT = 16;

        #endregion 定数

        #region 変数

        /// <summary>
        /// リソースマネージャー
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager
            ( "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

        /// <summary>
        /// 機器設定画面用機器カタログ設定Logic
        /// </summary>
        private EquipmentCatalogSetting _eqCatalogSetting = new EquipmentCatalogSetting();

        /// <summary>
        /// 台数ごとのカメラパネル情報
        /// </summary>
        private SortedList<int, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int,ctlCameraInfo>();

        /// <summary>
        /// 各コントロールの情報を格納
        /// </summary>
        private struct ctlCameraInfo
        {
            /// <summary>
            /// カメラ名
            /// </summary>
            public TextBox CameraName;
            /// <summary>
            /// パンチルト取付け
            /// </summary>
            public ComboBox PanTiltType;
        }

        /// <summary>
        /// 機器情報List
        /// </summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();
        
        /// <summary>
        /// パンチルト取付けItem
        /// </summary>
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[2];
        /// <summary>
        /// 画像圧縮方式Item
        /// </summary>
        private CompressTypeItem[] _compressTypeItems = new CompressTypeItem[2];
        /// <summary>
        /// 解像度Item
        /// </summary>
        private ResolutionTypeItem[] _resolutionTypeItems = new ResolutionTypeItem[5];
        /// <summary>
        /// フレームレートItem
        /// </summary>
        private FrameRateItem[] _frameRateItems = new FrameRateItem[13];
        /// <summary>
        /// 不明Item
        /// </summary>
        private UnknownItem[] _unknownItems = new UnknownItem[1];
        
        /// <summary>
        /// 変更用の編集タイプ
        /// </summary>
        private SetupEditType _EditType;
        /// <summary>
        /// 作成可能な最大のカメラ台数
        /// </summary>
        private int _maxCameraCount;

        /// <summary>
        /// カタログメーカー名
        /// </summary>
        private string _dispCatalogName;

        /// <summary>
        /// カメラ取得先
        /// </summary>
        private int _getTarget;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// 画像圧縮方式
        /// </summary>
        private int _compressType;

        /// <summary>
        /// 解像度
        /// </summary>
        private int _resolutionType;

        /// <summary>
        /// フレームレート
        /// </summary>
        private float _frameRate;

        /// <summary>
        /// 適用ボタンが押されたかを判定する判定値
        /// </summary>
        private int _setAlready;

        #endregion 変数
        
        #region 初期化

        /// <summary>
        /// MiddleItemEquipmentHd300CameraSettingForm クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="cameraList">カメラ情報一覧</param>
        /// <param name="type">変更用の編集タイプ</param>
        /// <param name="okFlag">適用ボタン押下の判定値</param>
        /// <param name="maxCamera">作成可能な最大のカメラ台数</param>
        public MiddleItemEquipmentHd300CameraSettingForm
                ( SortedList<int, CameraModel> cameraList,
                    SetupEditType type, int okFlag, int maxCamera)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Info,
                "MiddleItemEquipmentHd300CameraSettingForm.MiddleItemEquipmentHd300CameraSettingForm()");

            InitializeComponent();

            // The list is kept by reference, and btnSet_Click changes its CameraModel objects in
            // place, so the caller sees the edits through its own list after the dialog returns
            // OK.
            _cameraInfoList = cameraList;
            _EditType = type;
            _setAlready = okFlag;
            _maxCameraCount = maxCamera;
        }

        /// <summary>
        /// フォーム読み込み時
        /// </summary>
        private void MiddleItemEquipmentHd300CameraSettingForm_Load(object sender,
                                            EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Info,
                "MiddleItemEquipmentHd300CameraSettingForm.MiddleItemEquipmentHd300CameraSettingForm_Load() Start");

            // The previous cursor is saved so it can be put back after the wait cursor shown
            // during loading.
            Cursor currentCursor = Cursor.Current;
            // The three steps below must keep this order: SetCameraInfoList walks the row list
            // that CreateControlList builds, and it binds each combo to the items that
            // CreateSelectItems makes, which would still be null if that ran later.
            Cursor.Current = Cursors.WaitCursor;

            // 各コントロールを登録
            CreateControlList();

            //選択肢作成処理
            CreateSelectItems();

            // カメラ設定一覧の作成
            SetCameraInfoList();

            Cursor.Current = currentCursor;

            APLog.Print("SetupAp", APLog.LogLevel.Info,
                "MiddleItemEquipmentHd300CameraSettingForm.MiddleItemEquipmentHd300CameraSettingForm_Load() End");
        }

        #endregion 初期化

        #region ボタンのイベント

        /// <summary>
        /// 適用時の処理
        /// </summary>
        /// <param name="sender">イベント発生者</param>
        /// <param name="e">イベントデータ</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Info,
                "MiddleItemEquipmentHd300CameraSettingForm.btnSet_Click()");

            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 管理者権限設定決定フラグをチェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Without the admin flag the dialog only informs the user and stays open; no
                // camera model has been touched yet at this point.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0);
                // The cursor must be put back on this early path too, or the wait cursor would
                // stay after returning.
                Cursor.Current = currentCursor;
                return;
            }

            // カメラ設定情報をチェック
            if (!CheckCameraInfo())
            {
                // CheckCameraInfo has already marked each bad name red; the dialog stays open so
                // the user can correct them, and no camera model is changed.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    (MessageBoxOptions)0);
                Cursor.Current = currentCursor;
                return;
            }

            // 入力値をもとに各カメラModelの値をセット
            foreach (KeyValuePair<int, CameraModel> pair in _cameraInfoList)
            {
                // Only cameras whose key has a row (1 to 16) are updated; a camera under any other
                // key is left exactly as it was passed in.
                ctlCameraInfo cameraInfo;
                if (_ctlCameraInfoList.TryGetValue(pair.Key, out cameraInfo))
                {
                    pair.Value.CameraName
                        = cameraInfo.CameraName.Text;
                    pair.Value.DispCatalogName
                        = _dispCatalogName;
                    // A stored type the combo does not offer selects nothing, and is then kept.
                    pair.Value.PanTiltType
                        = cameraInfo.PanTiltType.SelectedValue == null
                        ? pair.Value.PanTiltType
                        : (int)cameraInfo.PanTiltType.SelectedValue;
                    // The shared fields hold the values of the last camera that SetCameraInfoList
                    // showed, so every updated camera gets the same values. For example, if camera
                    // 1 had address A and camera 3 had address B, both end up with B.
                    pair.Value.GetTarget = _getTarget;
                    pair.Value.IPAddress = _ipAddress;
                    pair.Value.CompressType = _compressType;
                    pair.Value.ResolutionType = _resolutionType;
                    pair.Value.FrameRate = _frameRate;
                }
            }

            // 引き継ぎ情報を更新
            DialogResult = DialogResult.OK;
            // With DialogResult set to OK, a caller using ShowDialog receives OK; all models were
            // updated before this point.
            Close();

            Cursor.Current = currentCursor;
        }
        #endregion ボタンのイベント

        #region 専用メソッドなど

        /// <summary>
        /// カメラ情報一覧を画面に表示する
        /// (カメラ情報の無い項目はコントロールを無効にする)
        /// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Info,
                "MiddleItemEquipmentHd300CameraSettingForm.SetCameraInfoList()");

            CameraModel cameraInfo;
            // Rows are walked in key order 1 to 16, because the SortedList keeps its keys sorted.
            foreach (KeyValuePair<int, ctlCameraInfo> pair in _ctlCameraInfoList)
            {
                // A row whose key is not in the camera list is disabled; a camera at key 17 or
                // above never gets a row.
                if (_cameraInfoList.TryGetValue(pair.Key, out cameraInfo))
                {
                    pair.Value.CameraName.Text
                        = pair.Value.CameraName.Equals(null)
                        ? ""
                        : cameraInfo.CameraName;
                    // カメラ共通情報
                    IndependentCameraParameter(cameraInfo);
                    // 以下、独自情報

                    //パンチルト取付け
                    pair.Value.PanTiltType.DataSource = _panTiltTypeItems.Clone();
                    // Each combo was bound above to its own copy of the item array, because
                    // WinForms combos bound to the same list object share one position and would
                    // change selection together. The stored value is then matched against the
                    // items' ValueMember.
                    pair.Value.PanTiltType.SelectedValue = cameraInfo.PanTiltType;
                }
                else
                {
                    //使われてない項目はコントロール無効
                    pair.Value.CameraName.Enabled = false;
                    // Disabled rows are skipped by CheckCameraInfo and have no model to update in
                    // btnSet_Click.
                    pair.Value.PanTiltType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// カメラパネル ループ用にコントロールのリストを作成する
        /// </summary>
        private void CreateControlList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Info,
                "MiddleItemEquipmentHd300CameraSettingForm.CreateControlList()");

            ctlCameraInfo ctl = new ctlCameraInfo();
            // Rows 1 to DISP_MAX_CAMERA_COUNT are added in order; a second call would throw, since
            // SortedList.Add rejects a duplicate key.
            for (int i = 1; i <= DISP_MAX_CAMERA_COUNT; i++)
            {
                // The format gives two digits, so 7 becomes "07" and 12 stays "12", matching names
                // such as txtCameraName07 and cboPanTiltType12.
                string name = i.ToString("00;00");
                // The as casts below leave a field null if no control with that name and type is
                // found.
                ctl = new ctlCameraInfo();
                    //カメラ名
                    ctl.CameraName = FindControl(this, "txtCameraName" + name) as TextBox;
                    //パンチルト取付け
                    ctl.PanTiltType = FindControl(this, "cboPanTiltType" + name) as ComboBox;
                // Key i is the same key used in the camera list, which is how rows and cameras are
                // paired.
                _ctlCameraInfoList.Add(i, ctl);
            }
        }

        /// <summary>
        /// 指定名称のコントロールを返す
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <param name="name">コントロールの名称</param>
        /// <returns>一致したコントロール無：null、一致したコントロール有：その値</returns>
        public static Control FindControl(Control parent, string name)
        {
            Control control = null;

            // A null parent is rejected with ArgumentNullException before any search.
            if (parent == null)
            {
                throw new ArgumentNullException("MiddleItemEquipmentHd300CameraSettingForm.FindControl");
            }

            // Passing true makes Find search nested children too, which is needed here because the
            // boxes sit inside panels inside the table layout, not directly on the form.
            Control[] controls = parent.Controls.Find(name, true);
            if (controls.Length > 0)
            {
                // If several controls share the name, the first one Find returns is used.
                control = controls[0];
            }

            if (control != null)
            {
                return control;
            }

            // No match gives null, which the callers' as casts pass through.
            return null;
        }

        /// <summary>
        /// 選択肢一覧を作成
        /// </summary>
        private void CreateSelectItems()
        {
            //パンチルト取付けItem作成
            _panTiltTypeItems[0] = new PanTiltTypeItem(1);
            // Only these two pan-tilt choices are offered; each combo's DataSource copies this
            // array, so it must be filled before SetCameraInfoList runs.
            _panTiltTypeItems[1] = new PanTiltTypeItem(2);
            //不明Item作成
            _unknownItems[0] = new UnknownItem(0);
        }
        
        /// <summary>
        /// カメラ設定情報の入力値をチェックする
        /// </summary>
        /// <returns>True:正常  False:異常</returns>
        private bool CheckCameraInfo()
        {
            // The result starts as valid and can only turn false; the loop does not stop at the
            // first bad name, so every bad name gets marked.
            bool result = true;

            foreach (KeyValuePair<int, ctlCameraInfo> pair in _ctlCameraInfoList)
            {
                // Disabled rows, which have no camera, are not checked and keep their colour.
                if (pair.Value.CameraName.Enabled)
                {
                    // カメラ名
                    CheckStringName strCameraName
                        = new CheckStringName(pair.Value.CameraName.Text, 1, 16);
                    // CheckStringName is given the text with the bounds 1 and 16; a name that
                    // fails turns its box red.
                    if (_cameraInfoList.ContainsKey(pair.Key)
                        && !strCameraName.CheckInputData())
                    {
                        result = false;
                        pair.Value.CameraName.BackColor = Color.Red;
                    }
                    else if (pair.Value.CameraName.BackColor.Equals(Color.Red))
                    {
                        // A name that now passes loses its earlier red mark, so after a retry only
                        // the boxes that are still bad stay red.
                        pair.Value.CameraName.BackColor = SystemColors.Window;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 機器の同じ情報のセット
        /// </summary>
        /// <param name="cameraInfo">引継ぎのカメラ情報</param>
        private void IndependentCameraParameter(CameraModel cameraInfo)
        {
            // This runs once per shown camera, and each call overwrites the last, so the fields
            // end with the values of the highest-keyed shown camera. btnSet_Click later writes
            // those values to all cameras.
            _ipAddress = cameraInfo.IPAddress;
            _getTarget = cameraInfo.GetTarget;
            _dispCatalogName = cameraInfo.DispCatalogName;
            _compressType = cameraInfo.CompressType;
            _resolutionType = cameraInfo.ResolutionType;
            _frameRate = cameraInfo.FrameRate;
        }

        #endregion 専用メソッドなど
    }
}
