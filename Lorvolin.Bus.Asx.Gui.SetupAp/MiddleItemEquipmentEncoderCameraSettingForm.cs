/*
 * Shows up to four encoder channels in a grid and writes the edited name, pan-tilt type,
 * compression type and frame rate back into the caller's CameraModel objects. On Load, the channel
 * rows are collected by control name and the shared combo items are built. Each channel that has a
 * camera record is then bound from catalogue lists and stored values. Changing a compression combo
 * rebuilds that channel's frame-rate list and the form-wide resolution value. On OK, an
 * administrator check and a name check run first, then every camera with a matching row is updated
 * and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// Settings dialog for up to four encoder channels. It edits the CameraModel objects passed in
    /// directly, so the caller's list holds the new values once the dialog closes with OK.
    /// </summary>
    public class MiddleItemEquipmentEncoderCameraSettingForm : Form
    {
        /// <summary>
        /// Fixed to the four rows built in InitializeComponent. CreateControlList looks up controls
        /// suffixed 01 to 04 from this count, so changing it needs matching controls.
        /// </summary>
        private const int DISP_MAX_CAMERA_COUNT = 4;


        /// <summary>
        /// These fields hold one value for the whole form, not one per camera. SetCameraInfoList
        /// overwrites them for each camera in key order, so on save every camera receives the
        /// values of the highest-keyed camera shown.
        /// </summary>
        private int _getTarget;
        /// <summary>
        /// Only IndependentEncoderParameter fills these, during Load. btnOk_Click writes them only
        /// to cameras whose key matched a row, and each such camera has already passed through that
        /// method. The null these fields start with is therefore never saved.
        /// </summary>
        private String _dispCatalogName, _IpAddress;
        /// <summary>
        /// _setAlready == 0 means a new registration, so lists start at catalogue defaults. Any
        /// other value means editing, so lists start from the values stored in the camera.
        /// </summary>
        private int _resolutionType, _setAlready;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlCameraListPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblChannel;
        private System.Windows.Forms.Label lblCameraTitle;
        private System.Windows.Forms.Label lblPanTiltType;
        private System.Windows.Forms.Label lblCompressType;
        private System.Windows.Forms.Label lblChannel1;
        private System.Windows.Forms.Label lblChannel2;
        private System.Windows.Forms.Label lblChannel3;
        private System.Windows.Forms.Label lblChannel4;
        private System.Windows.Forms.Panel pnlCameraTitle1;
        private System.Windows.Forms.Panel pnlCameraTitle2;
        private System.Windows.Forms.Panel pnlCameraTitle3;
        private System.Windows.Forms.Panel pnlCameraTitle4;
        private System.Windows.Forms.Panel panPanTiltType1;
        private System.Windows.Forms.Panel panPanTiltType2;
        private System.Windows.Forms.Panel panPanTiltType3;
        private System.Windows.Forms.Panel panPanTiltType4;
        private System.Windows.Forms.Panel pnlCompressType1;
        private System.Windows.Forms.Panel pnlCompressType2;
        private System.Windows.Forms.Panel pnlCompressType3;
        private System.Windows.Forms.Panel pnlCompressType4;
        /// <summary>
        /// CreateControlList searches for the 01 to 04 suffixes of these text boxes and combos by
        /// name, so renaming one stops its channel from being found.
        /// </summary>
        private System.Windows.Forms.TextBox txtCameraName01;
        private System.Windows.Forms.TextBox txtCameraName02;
        private System.Windows.Forms.TextBox txtCameraName03;
        private System.Windows.Forms.TextBox txtCameraName04;
        private System.Windows.Forms.ComboBox cboPanTiltType01;
        private System.Windows.Forms.ComboBox cboPanTiltType02;
        private System.Windows.Forms.ComboBox cboPanTiltType03;
        private System.Windows.Forms.ComboBox cboPanTiltType04;
        private System.Windows.Forms.ComboBox cboCompressType01;
        private System.Windows.Forms.ComboBox cboCompressType02;
        private System.Windows.Forms.ComboBox cboCompressType03;
        private System.Windows.Forms.ComboBox cboCompressType04;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.Panel pnlFrameRate1;
        private System.Windows.Forms.ComboBox cboFrameRate01;
        private System.Windows.Forms.Panel pnlFrameRate2;
        private System.Windows.Forms.ComboBox cboFrameRate02;
        private System.Windows.Forms.Panel pnlFrameRate3;
        private System.Windows.Forms.ComboBox cboFrameRate03;
        private System.Windows.Forms.Panel pnlFrameRate4;
        private System.Windows.Forms.ComboBox cboFrameRate04;

        /// <summary>
        /// カメラ数分のコントロール用構造体を保持するリスト
        /// </summary>
        private SortedList<int, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int, ctlCameraInfo>();

        /// <summary>
        /// Keyed by channel number. After construction this is the caller's list. Only keys 1 to 4
        /// have a row, so a camera under any other key is never shown, validated or saved.
        /// </summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();

        /// <summary>
        /// Filled by CreateSelectItems, which must run before SetCameraInfoList binds these items.
        /// </summary>
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[2];

        /// <summary>
        /// Holds the single Unknown item. SetFrameRateItem puts this same object into a new array
        /// for each combo and selects its ItemValue whenever no rate list is offered.
        /// </summary>
        private UnknownItem[] _unknownItems = new UnknownItem[1];

        /// <summary>
        /// 共通モジュール管理インスタンス
        /// </summary>
        private ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

        /// <summary>
        /// カメラ登録確認画面を使用するためのコンストラクタ
        /// </summary>
        /// <param name="cameraList">カメラ情報リスト</param>
        /// <param name="maxCamera">最大登録可能カメラ数</param>
        public MiddleItemEquipmentEncoderCameraSettingForm(SortedList<int, CameraModel> cameraList, int okFlag, int maxCamera)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.MiddleItemEquipmentEncoderCameraSettingForm()");

            // Creates every control and attaches the Load handler, so it must run before any
            // control is searched or bound.
            InitializeComponent();

            // The list must not be null, because the Load handler calls TryGetValue on it for each
            // of the four rows.
            _cameraInfoList = cameraList;

            // Decides whether compression type and resolution start from catalogue defaults (0) or
            // from the stored camera values.
            _setAlready = okFlag;
        }

        /// <summary>
        /// 画面表示時に発生するイベント
        /// </summary>
        private void MiddleItemEquipmentEncoderCameraSettingForm_Load(object sender, EventArgs e)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.MiddleItemEquipmentEncoderCameraSettingForm_Load() Start");

            // The current cursor is kept so that the wait cursor set below can be swapped back
            // once binding finishes.
            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Order matters. The control list and combo items must exist before SetCameraInfoList
            // binds data to them.
            CreateControlList();
            // Fills _panTiltTypeItems and _unknownItems, which SetCameraInfoList then clones or
            // copies into each row's combos.
            CreateSelectItems();

            //画面の初期化
            SetCameraInfoList();

            // The handler is attached only after initial binding. Setting DataSource and
            // SelectedValue during initialisation therefore does not run the compress-type logic a
            // second time.
            foreach (KeyValuePair<int, ctlCameraInfo> ctlInfo in _ctlCameraInfoList)
            {
                ctlInfo.Value.CompressType.SelectedIndexChanged += new EventHandler(cboCompressType_SelectedIndexChanged);
            }

            Cursor.Current = tmpCursor;
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.MiddleItemEquipmentEncoderCameraSettingForm_Load() End");
        }

        /// <summary>
        /// [保存]ボタンクリック時の処理
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.btnOk_Click()");

            Cursor tmpCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            #region カメラ情報設定チェック

            // Only administrators may save. The check runs before validation, so
            // non-administrators never see name errors highlighted.
            if (SetupData.Instance.AdminFlag == false)
            {
                   // The dialog stays open, no camera is changed and DialogResult is left unset.
                   MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                   Cursor.Current = tmpCursor;
                   return;
 
            }

            //カメラ情報のチェック
            if (CheckCameraInfo() == false)
            {
                // Names that failed stay red, and the user can correct them and press the button
                // again. Nothing has been written to any camera yet.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = tmpCursor;
                return;
            }

            #endregion

            // Only channels that have a camera record are written back. Control rows without a
            // camera are ignored.
            foreach (KeyValuePair<int, CameraModel> camInfo in _cameraInfoList)
            {
                //カメラ情報の値をGUIから取得
                ctlCameraInfo ctlInfo;
                // Every camera key from 1 to 4 finds a row, because CreateControlList adds all
                // four rows whether or not a camera exists for them.
                if (_ctlCameraInfoList.TryGetValue(camInfo.Key, out ctlInfo))
                {
                    // The name is saved as typed. If its text box is enabled, CheckCameraInfo has
                    // already checked it.
                    camInfo.Value.CameraName = ctlInfo.CameraName.Text;
                    camInfo.Value.DispCatalogName = _dispCatalogName;
                    // Each cast to int requires the combo to have a selection. A null
                    // SelectedValue throws here.
                    camInfo.Value.PanTiltType = ctlInfo.PanTiltType.SelectedValue == null
                        ? camInfo.Value.PanTiltType : (int)ctlInfo.PanTiltType.SelectedValue;
                    camInfo.Value.GetTarget = _getTarget;
                    // The combos bind ValueMember to ItemValue, so SelectedValue is the chosen
                    // CompressTypeItem's value. That value is the int built from the catalogue's
                    // CompressType.
                    camInfo.Value.CompressType = (int)ctlInfo.CompressType.SelectedValue;
                    // The selected compression type is also stored in FtpPortNo.
                    // SetCompresstypeItem reads it back from FtpPortNo when editing, so the two
                    // must stay in step.
                    camInfo.Value.FtpPortNo = (int)ctlInfo.CompressType.SelectedValue;
                    // Holds the value from the most recent SetResolutionTypeItem call, whichever
                    // channel that was. For example, if channel 2 was the last one switched away
                    // from MPEG4, this is ResolutionType.NONE, and every camera receives it.
                    camInfo.Value.ResolutionType = _resolutionType;

                    // When the frame-rate combo holds only the Unknown item, the saved rate is
                    // that item's ItemValue divided by ten. This happens for a non-MPEG4 channel
                    // or when the catalogue gives a single rate.
                    if ((int)ctlInfo.CompressType.SelectedValue == CompressType.MPEG4.GetHashCode())
                    {
                        // Frame rate items hold the rate times ten as an int. For example, item 75
                        // saves as 75 / 10f = 7.5.
                        camInfo.Value.FrameRate = (int)ctlInfo.FrameRate.SelectedValue / 10f;
                    }
                    else
                    {
                        camInfo.Value.FrameRate = (int)ctlInfo.FrameRate.SelectedValue / 10f;
                    }

                    // Every camera receives the same IP address, catalogue display name, GetTarget
                    // and resolution type from the shared fields.
                    camInfo.Value.IPAddress = _IpAddress;
                }
            }

            // The window closes only after both checks pass. Each earlier return restores the
            // cursor itself.
            DialogResult = DialogResult.OK;
            // DialogResult is set before Close so that a caller using ShowDialog receives OK.
            Close();
            Cursor.Current = tmpCursor;
        }

        /// <summary>
        /// 圧縮形式コンボボックス変更時の処理
        /// </summary>
        private void cboCompressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.cboCompressType_SelectedIndexChanged()");


            // All handlers are detached while this channel's lists are rebuilt. No compress-type
            // change made during the rebuild can re-enter this method.
            foreach (KeyValuePair<int, ctlCameraInfo> ctlInfo in _ctlCameraInfoList)
            {
                // A new delegate for the same method on this form compares equal to the one
                // attached in Load, so this removes that handler. Removing a handler that is not
                // attached has no effect.
                ctlInfo.Value.CompressType.SelectedIndexChanged -= new EventHandler(cboCompressType_SelectedIndexChanged);
            }

            // The handler is attached only to the four compression combos, so this cast holds.
            ComboBox cmbSender = (ComboBox)sender;

            foreach (KeyValuePair<int, ctlCameraInfo> ctlInfo in _ctlCameraInfoList)
            {
                CameraModel camInfo;
                // The sender is matched to its channel by control name, because the handler is
                // shared by all four combos.
                if (ctlInfo.Value.CompressType.Name.Equals(cmbSender.Name) && _cameraInfoList.TryGetValue(ctlInfo.Key, out camInfo))
                {
                    //解像度形式リストと初期値を設定する
                    SetResolutionTypeItem(ctlInfo, camInfo);
                    // Only resolution and frame rate are rebuilt, and the compression combo keeps
                    // the user's choice. _setAlready still applies: a new registration goes back
                    // to the catalogue default resolution, and an edit goes back to the stored
                    // one. The frame rate is selected from the camera's stored rate in both modes.
                    SetFrameRateItem(ctlInfo, camInfo);
                }
            }

            // Handlers are reattached once per channel, balancing the detach above so none is
            // doubled.
            foreach (KeyValuePair<int, ctlCameraInfo> ctlInfo in _ctlCameraInfoList)
            {
                ctlInfo.Value.CompressType.SelectedIndexChanged += new EventHandler(cboCompressType_SelectedIndexChanged);
            }


        }

        #region 画面初期化系メソッド

        /// <summary>
        /// 画面にカメラ情報リストを表示する
        /// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.SetCameraInfoList()");

            // Rows whose key has no camera record keep empty, unbound controls.
            foreach (KeyValuePair<int, ctlCameraInfo> camCtlGroup in _ctlCameraInfoList)
            {
                CameraModel camInfo;
                // The same key lookup guards btnOk_Click and cboCompressType_SelectedIndexChanged,
                // so an unbound row is never read as if it held data.
                if (_cameraInfoList.TryGetValue(camCtlGroup.Key, out camInfo))
                {
                    //カメラ名
                    camCtlGroup.Value.CameraName.Text = (camCtlGroup.Value.CameraName.Equals(null)) ? "" : camInfo.CameraName;
                    // Copies this camera's encoder-wide values into the shared fields used on
                    // save.
                    IndependentEncoderParameter(camInfo);
                    //圧縮形式リストと初期値を設定する
                    camCtlGroup.Value.PanTiltType.DataSource = _panTiltTypeItems.Clone();
                    // Clone gives this combo its own array that holds the two shared item objects.
                    // If all four combos shared one array they would also share a binding
                    // position, and a choice in one row would move the others.
                    camCtlGroup.Value.PanTiltType.SelectedValue = camInfo.PanTiltType;
                    // Compression must be set first, because the resolution and frame-rate steps
                    // read its SelectedValue.
                    SetCompresstypeItem(camCtlGroup, camInfo);
                    SetResolutionTypeItem(camCtlGroup, camInfo);
                    SetFrameRateItem(camCtlGroup, camInfo);
                }
            }
        }

        /// <summary>
        /// 圧縮形式リストと初期値を設定する
        /// </summary>
        private void SetCompresstypeItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.SetCompresstypeItem()");

            //カタログより圧縮形式のリストを取得
            Collection<CompressType> compressTypes = CatalogInfoCommon.GetCompressTypes(cameraInfo.CatalogName, cameraInfo.VersionNo);

            //リストをコンボボックスに登録
            CompressTypeItem[] DisplayCompressTypeItems = new CompressTypeItem[compressTypes.Count];
            // The combo offers exactly the compression types the catalogue lists for this model
            // and version.
            for (int i = 0; i < compressTypes.Count; ++i)
            {
                // Each catalogue enum value is stored as its int, which is the value SelectedValue
                // returns later.
                DisplayCompressTypeItems[i] = new CompressTypeItem((int)compressTypes[i]);
            }
            // The catalogue must return at least one type. With an empty array no item is
            // selected, and the resolution and frame-rate steps cast SelectedValue to int, which
            // needs a selection.
            cameraControlGroup.Value.CompressType.DataSource = DisplayCompressTypeItems;

            //登録特には現在の圧縮形式を初期値に
            if (_setAlready == 0)
            {
                CompressType compressType = CatalogInfoCommon.GetDefaultCompressType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                // The catalogue default is selected by value, so it must be one of the types just
                // bound.
                cameraControlGroup.Value.CompressType.SelectedValue = (int)compressType;
            }
            //変更時は設定されている圧縮形式を初期値にする。
            else
            {
                // When editing, the stored compression type is read from FtpPortNo, matching what
                // btnOk_Click writes.
                cameraControlGroup.Value.CompressType.SelectedValue = cameraInfo.FtpPortNo;
            }
        }

        /// <summary>
        /// 解像度形式リストと初期値を設定する
        /// </summary>
        private void SetResolutionTypeItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            // No combo is bound here. This step only sets the form-wide _resolutionType, which
            // btnOk_Click writes to every camera.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.SetResolutionTypeItem()");

            //MPEG4
            if ((int)cameraControlGroup.Value.CompressType.SelectedValue == CompressType.MPEG4.GetHashCode())
            {
                //登録時は現在の解像度を初期値に
                if (_setAlready == 0)
                {
                    // For a new registration, the catalogue default for this model and version is
                    // used.
                    int ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                    _resolutionType = ResolutionType;
                }
                //変更時は設定されている解像度を初期値にする
                else
                {
                    _resolutionType = cameraInfo.ResolutionType;
                }

            }
            //MPEG4以外
            else
            {
                //今使用出来ているカメラと同様の圧縮形式で未使用カメラが存在しないため，
                //以下の場合は通らない。（解像度形式を用いないため写真圧縮形式の場合どの解像度形式でも動作は同じ）
                _resolutionType = (int)ResolutionType.NONE;
            }
        }

        /// <summary>
        /// フレームレート形式リストと初期値を設定する
        /// </summary>
        private void SetFrameRateItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.TRACE, "MiddleItemEquipmentEncoderCameraSettingForm.SetFrameRateItem()");


            //カタログよりフレームレート上限値のリストを取得
            Collection<float> floatrate =
                CatalogInfoCommon.GetFrameRates(
                    cameraInfo.CatalogName, cameraInfo.VersionNo);
            // The selectable rate list is offered only for MPEG4 and only when the catalogue gives
            // more than one rate. Otherwise the combo holds the single Unknown item.
            if (floatrate.Count > 1)
            {
                //MPEG4
                if ((int)cameraControlGroup.Value.CompressType.SelectedValue == CompressType.MPEG4.GetHashCode())
                {
                    //カタログに紐づいているフレームレートリストをコンボボックスに登録
                    FrameRateItem[] DisplayFrameRateItems = new FrameRateItem[floatrate.Count];
                    for (int i = 0; i < floatrate.Count; ++i)
                    {
                        // Catalogue rates are scaled by ten and truncated to int so ItemValue can
                        // be an int. For example, 7.5f becomes 75.
                        DisplayFrameRateItems[i] = new FrameRateItem((int)(floatrate[i] * 10.0f));
                    }
                    cameraControlGroup.Value.FrameRate.DataSource = DisplayFrameRateItems;
                }
                //MPEG4以外
                else
                {
                    // A fresh one-element array per combo keeps each combo's binding separate.
                    UnknownItem[] DisplayUnknownItems = new UnknownItem[1];
                    DisplayUnknownItems[0] = _unknownItems[0];
                    cameraControlGroup.Value.FrameRate.DataSource = DisplayUnknownItems;
                }
            }
            else
            {
                //フレームレート上限値でレートが1つだけ、かつEncoderカメラでは取得できないので（不明）入れておく
                UnknownItem[] DisplayUnknownItems = new UnknownItem[1];
                // This branch covers a catalogue with one rate or none. It applies to MPEG4 as
                // well, so such a model can only save the Unknown value.
                DisplayUnknownItems[0] = _unknownItems[0];
                cameraControlGroup.Value.FrameRate.DataSource = DisplayUnknownItems;
            }

            // The selection follows the same branches as the list just bound. A value must exist
            // in the bound items to be selected.
            if (floatrate.Count > 1)
            {
                if ((int)cameraControlGroup.Value.CompressType.SelectedValue == CompressType.MPEG4.GetHashCode())
                {
                    // The stored rate is scaled the same way as the items. For example, 15.0
                    // becomes 150.
                    cameraControlGroup.Value.FrameRate.SelectedValue = (int)(cameraInfo.FrameRate * 10.0f);

                }
                else
                {
                    // For a non-MPEG4 channel the list holds only Unknown, so this value is
                    // present.
                    cameraControlGroup.Value.FrameRate.SelectedValue = _unknownItems[0].ItemValue;
                }
            }
            else
            {
                // Unknown is the only item bound in this branch, so this selection always finds a
                // match.
                cameraControlGroup.Value.FrameRate.SelectedValue = _unknownItems[0].ItemValue;

            }

            // The frame-rate combo is editable only for MPEG4. For other formats it stays on
            // Unknown.
            if ((int)cameraControlGroup.Value.CompressType.SelectedValue == CompressType.MPEG4.GetHashCode())
            {
                // MPEG4 enables the combo even when it holds only Unknown because the catalogue
                // gave a single rate.
                cameraControlGroup.Value.FrameRate.Enabled = true;
            }
            else
            {
                // A disabled combo still reports its selected Unknown value, and btnOk_Click saves
                // that value.
                cameraControlGroup.Value.FrameRate.Enabled = false;
            }

        }

        /// <summary>
        ///  コントロールをリストに登録する
        /// </summary>
        private void CreateControlList()
        {
            // ctlCameraInfo is a struct. Each Add stores a copy, so reusing one variable still
            // gives every channel its own controls.
            ctlCameraInfo ctlInfo = new ctlCameraInfo();
            string strChannelName;
            // All four names must exist in the form. FindControl returns null for a missing name,
            // the as cast keeps that null, and later code uses these fields without a null check.
            for (int i = 1; i <= DISP_MAX_CAMERA_COUNT; i++)
            {
                // Two-digit suffix to match the control names. For example, 1 becomes "01" and
                // finds txtCameraName01.
                strChannelName = i.ToString("00;00");

                //カメラName
                ctlInfo.CameraName = FindControl(this, "txtCameraName" + strChannelName) as TextBox;
                //ホームポジション
                ctlInfo.PanTiltType = FindControl(this, "cboPanTiltType" + strChannelName) as ComboBox;
                //圧縮形式
                ctlInfo.CompressType = FindControl(this, "cboCompressType" + strChannelName) as ComboBox;
                //フレームレート
                ctlInfo.FrameRate = FindControl(this, "cboFrameRate" + strChannelName) as ComboBox;

                // Add throws on a duplicate key. This method must therefore run only once per form
                // instance.
                _ctlCameraInfoList.Add(i, ctlInfo);
            }
        }

        /// <summary>
        /// 植設対象名から対応するコントロールの実体を探し、呼び出し先へ返す。
        /// </summary>
        /// <param name="name">コントロール名</param>
        /// <returns>検索したコントロール: 見つかった場合は 検索したコントロール / null:見つからなかった場合</returns>
        public static Control FindControl(Control parent, string name)
        {
            //全コントロールに呼び出されるためあえてログなし
            Control ctlChild = null;
            // A null parent throws instead of returning null. A missing name returns null.
            if (parent == null)
            {
                throw new ArgumentNullException("MiddleItemEquipmentCameraRegisterForm.FindControl");
            }

            // 指定したコントロール名から該当するコントロールを検索
            Control[] ctls = parent.Controls.Find(name, true);
            // Find searches nested children because each text box and combo sits inside a panel
            // within the table and split container, not directly on the form.
            if (ctls.Length > 0)
            {
                // If several controls share the name, the first one found is used.
                ctlChild = ctls[0];
            }

            //見つかった場合
            if (ctlChild != null)
            {
                return ctlChild;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// コンボボックス用のアイテムを生成
        /// </summary>
        private void CreateSelectItems()
        {
            // Every row is offered only these two pan-tilt options, in this order.
            _panTiltTypeItems[0] = new PanTiltTypeItem((int)PanTiltType.Normal);
            _panTiltTypeItems[1] = new PanTiltTypeItem((int)PanTiltType.Flipping);

            _unknownItems[0] = new UnknownItem((int)FrameRate.Unknown);
        }

        /// <summary>
        /// カメラ情報チェック
        /// </summary>
        private bool CheckCameraInfo()
        {
            // Starts true and can only become false, so a single bad name fails the whole save.
            bool result = true;

            foreach (KeyValuePair<int, ctlCameraInfo> ctlInfo in _ctlCameraInfoList)
            {
                //テキストボックスがDisableのときはチェック不要
                if (ctlInfo.Value.CameraName.Enabled)
                {
                    //カメラ名のチェック
                    CheckStringName camName = new CheckStringName(ctlInfo.Value.CameraName.Text, 1, 16);
                    // Only channels with a camera record are validated. Empty rows never fail.
                    if (_cameraInfoList.ContainsKey(ctlInfo.Key) && !camName.CheckInputData())
                    {
                        // Checking continues after a failure, so every invalid name is marked red
                        // in one pass.
                        result = false;
                        ctlInfo.Value.CameraName.BackColor = Color.Red;
                    }
                    else if (ctlInfo.Value.CameraName.BackColor.Equals(Color.Red))
                    {
                        // Only a red box is reset, so a row that passes keeps whatever other
                        // colour it already had.
                        ctlInfo.Value.CameraName.BackColor = SystemColors.Window;
                    }
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Copies one camera's display catalogue name, GetTarget, IP address and resolution type
        /// into the form-wide fields. SetCameraInfoList calls it for each bound row in ascending
        /// key order, so the last bound camera's values remain. SetResolutionTypeItem then replaces
        /// _resolutionType for that same camera straight away.
        /// </summary>
        private void IndependentEncoderParameter(CameraModel cameraInfo)
        {
            _dispCatalogName = cameraInfo.DispCatalogName;
            _getTarget = cameraInfo.GetTarget;
            _IpAddress = cameraInfo.IPAddress;
            _resolutionType = cameraInfo.ResolutionType;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer. The base
            // Form disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-column grid. Row 0 holds the headings and rows 1 to 4 hold the channels,
        /// with columns for channel label, name, pan-tilt, compression and frame rate. Every combo
        /// uses DropDownList with DisplayMember ItemName and ValueMember ItemValue, so
        /// SelectedValue is the chosen item's ItemValue and the user cannot type a value. Texts,
        /// sizes and positions come from the form's resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemEquipmentEncoderCameraSettingForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlCameraListPage = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblCameraTitle = new System.Windows.Forms.Label();
            this.lblPanTiltType = new System.Windows.Forms.Label();
            this.lblCompressType = new System.Windows.Forms.Label();
            this.lblChannel1 = new System.Windows.Forms.Label();
            this.lblChannel2 = new System.Windows.Forms.Label();
            this.lblChannel3 = new System.Windows.Forms.Label();
            this.lblChannel4 = new System.Windows.Forms.Label();
            this.pnlCameraTitle1 = new System.Windows.Forms.Panel();
            this.txtCameraName01 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle2 = new System.Windows.Forms.Panel();
            this.txtCameraName02 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle3 = new System.Windows.Forms.Panel();
            this.txtCameraName03 = new System.Windows.Forms.TextBox();
            this.pnlCameraTitle4 = new System.Windows.Forms.Panel();
            this.txtCameraName04 = new System.Windows.Forms.TextBox();
            this.panPanTiltType1 = new System.Windows.Forms.Panel();
            this.cboPanTiltType01 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType2 = new System.Windows.Forms.Panel();
            this.cboPanTiltType02 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType3 = new System.Windows.Forms.Panel();
            this.cboPanTiltType03 = new System.Windows.Forms.ComboBox();
            this.panPanTiltType4 = new System.Windows.Forms.Panel();
            this.cboPanTiltType04 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType1 = new System.Windows.Forms.Panel();
            this.cboCompressType01 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType2 = new System.Windows.Forms.Panel();
            this.cboCompressType02 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType3 = new System.Windows.Forms.Panel();
            this.cboCompressType03 = new System.Windows.Forms.ComboBox();
            this.pnlCompressType4 = new System.Windows.Forms.Panel();
            this.cboCompressType04 = new System.Windows.Forms.ComboBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.pnlFrameRate1 = new System.Windows.Forms.Panel();
            this.cboFrameRate01 = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate2 = new System.Windows.Forms.Panel();
            this.cboFrameRate02 = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate3 = new System.Windows.Forms.Panel();
            this.cboFrameRate03 = new System.Windows.Forms.ComboBox();
            this.pnlFrameRate4 = new System.Windows.Forms.Panel();
            this.cboFrameRate04 = new System.Windows.Forms.ComboBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlCameraListPage.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlCameraTitle1.SuspendLayout();
            this.pnlCameraTitle2.SuspendLayout();
            this.pnlCameraTitle3.SuspendLayout();
            this.pnlCameraTitle4.SuspendLayout();
            this.panPanTiltType1.SuspendLayout();
            this.panPanTiltType2.SuspendLayout();
            this.panPanTiltType3.SuspendLayout();
            this.panPanTiltType4.SuspendLayout();
            this.pnlCompressType1.SuspendLayout();
            this.pnlCompressType2.SuspendLayout();
            this.pnlCompressType3.SuspendLayout();
            this.pnlCompressType4.SuspendLayout();
            this.pnlFrameRate1.SuspendLayout();
            this.pnlFrameRate2.SuspendLayout();
            this.pnlFrameRate3.SuspendLayout();
            this.pnlFrameRate4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splitContainer1.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.BackGraund;
            this.splitContainer1.Panel2.Controls.Add(this.pnlCameraListPage);
            this.splitContainer1.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlCameraListPage
            // 
            this.pnlCameraListPage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlCameraListPage.Controls.Add(this.btnOk);
            this.pnlCameraListPage.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.pnlCameraListPage, "pnlCameraListPage");
            this.pnlCameraListPage.Name = "pnlCameraListPage";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblChannel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCameraTitle, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPanTiltType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCompressType, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblChannel4, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlCameraTitle4, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.panPanTiltType4, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlCompressType4, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblFrameRate, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate1, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate2, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate3, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlFrameRate4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblChannel
            // 
            this.lblChannel.AutoEllipsis = true;
            this.lblChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.ForeColor = System.Drawing.Color.White;
            this.lblChannel.Name = "lblChannel";
            // 
            // lblCameraTitle
            // 
            this.lblCameraTitle.AutoEllipsis = true;
            this.lblCameraTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCameraTitle, "lblCameraTitle");
            this.lblCameraTitle.ForeColor = System.Drawing.Color.White;
            this.lblCameraTitle.Name = "lblCameraTitle";
            // 
            // lblPanTiltType
            // 
            this.lblPanTiltType.AutoEllipsis = true;
            this.lblPanTiltType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblPanTiltType, "lblPanTiltType");
            this.lblPanTiltType.ForeColor = System.Drawing.Color.White;
            this.lblPanTiltType.Name = "lblPanTiltType";
            // 
            // lblCompressType
            // 
            this.lblCompressType.AutoEllipsis = true;
            this.lblCompressType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblCompressType, "lblCompressType");
            this.lblCompressType.ForeColor = System.Drawing.Color.White;
            this.lblCompressType.Name = "lblCompressType";
            // 
            // lblChannel1
            // 
            this.lblChannel1.AutoEllipsis = true;
            this.lblChannel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel1, "lblChannel1");
            this.lblChannel1.ForeColor = System.Drawing.Color.White;
            this.lblChannel1.Name = "lblChannel1";
            // 
            // lblChannel2
            // 
            this.lblChannel2.AutoEllipsis = true;
            this.lblChannel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel2, "lblChannel2");
            this.lblChannel2.ForeColor = System.Drawing.Color.White;
            this.lblChannel2.Name = "lblChannel2";
            // 
            // lblChannel3
            // 
            this.lblChannel3.AutoEllipsis = true;
            this.lblChannel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel3, "lblChannel3");
            this.lblChannel3.ForeColor = System.Drawing.Color.White;
            this.lblChannel3.Name = "lblChannel3";
            // 
            // lblChannel4
            // 
            this.lblChannel4.AutoEllipsis = true;
            this.lblChannel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblChannel4, "lblChannel4");
            this.lblChannel4.ForeColor = System.Drawing.Color.White;
            this.lblChannel4.Name = "lblChannel4";
            // 
            // pnlCameraTitle1
            // 
            this.pnlCameraTitle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle1.Controls.Add(this.txtCameraName01);
            resources.ApplyResources(this.pnlCameraTitle1, "pnlCameraTitle1");
            this.pnlCameraTitle1.Name = "pnlCameraTitle1";
            // 
            // txtCameraName01
            // 
            resources.ApplyResources(this.txtCameraName01, "txtCameraName01");
            this.txtCameraName01.Name = "txtCameraName01";
            // 
            // pnlCameraTitle2
            // 
            this.pnlCameraTitle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle2.Controls.Add(this.txtCameraName02);
            resources.ApplyResources(this.pnlCameraTitle2, "pnlCameraTitle2");
            this.pnlCameraTitle2.Name = "pnlCameraTitle2";
            // 
            // txtCameraName02
            // 
            resources.ApplyResources(this.txtCameraName02, "txtCameraName02");
            this.txtCameraName02.Name = "txtCameraName02";
            // 
            // pnlCameraTitle3
            // 
            this.pnlCameraTitle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle3.Controls.Add(this.txtCameraName03);
            resources.ApplyResources(this.pnlCameraTitle3, "pnlCameraTitle3");
            this.pnlCameraTitle3.Name = "pnlCameraTitle3";
            // 
            // txtCameraName03
            // 
            resources.ApplyResources(this.txtCameraName03, "txtCameraName03");
            this.txtCameraName03.Name = "txtCameraName03";
            // 
            // pnlCameraTitle4
            // 
            this.pnlCameraTitle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCameraTitle4.Controls.Add(this.txtCameraName04);
            resources.ApplyResources(this.pnlCameraTitle4, "pnlCameraTitle4");
            this.pnlCameraTitle4.Name = "pnlCameraTitle4";
            // 
            // txtCameraName04
            // 
            resources.ApplyResources(this.txtCameraName04, "txtCameraName04");
            this.txtCameraName04.Name = "txtCameraName04";
            // 
            // panPanTiltType1
            // 
            this.panPanTiltType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType1.Controls.Add(this.cboPanTiltType01);
            resources.ApplyResources(this.panPanTiltType1, "panPanTiltType1");
            this.panPanTiltType1.Name = "panPanTiltType1";
            // 
            // cboPanTiltType01
            // 
            this.cboPanTiltType01.DisplayMember = "ItemName";
            this.cboPanTiltType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType01.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType01, "cboPanTiltType01");
            this.cboPanTiltType01.Name = "cboPanTiltType01";
            this.cboPanTiltType01.ValueMember = "ItemValue";
            // 
            // panPanTiltType2
            // 
            this.panPanTiltType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType2.Controls.Add(this.cboPanTiltType02);
            resources.ApplyResources(this.panPanTiltType2, "panPanTiltType2");
            this.panPanTiltType2.Name = "panPanTiltType2";
            // 
            // cboPanTiltType02
            // 
            this.cboPanTiltType02.DisplayMember = "ItemName";
            this.cboPanTiltType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType02.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType02, "cboPanTiltType02");
            this.cboPanTiltType02.Name = "cboPanTiltType02";
            this.cboPanTiltType02.ValueMember = "ItemValue";
            // 
            // panPanTiltType3
            // 
            this.panPanTiltType3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType3.Controls.Add(this.cboPanTiltType03);
            resources.ApplyResources(this.panPanTiltType3, "panPanTiltType3");
            this.panPanTiltType3.Name = "panPanTiltType3";
            // 
            // cboPanTiltType03
            // 
            this.cboPanTiltType03.DisplayMember = "ItemName";
            this.cboPanTiltType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType03.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType03, "cboPanTiltType03");
            this.cboPanTiltType03.Name = "cboPanTiltType03";
            this.cboPanTiltType03.ValueMember = "ItemValue";
            // 
            // panPanTiltType4
            // 
            this.panPanTiltType4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panPanTiltType4.Controls.Add(this.cboPanTiltType04);
            resources.ApplyResources(this.panPanTiltType4, "panPanTiltType4");
            this.panPanTiltType4.Name = "panPanTiltType4";
            // 
            // cboPanTiltType04
            // 
            this.cboPanTiltType04.DisplayMember = "ItemName";
            this.cboPanTiltType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPanTiltType04.FormattingEnabled = true;
            resources.ApplyResources(this.cboPanTiltType04, "cboPanTiltType04");
            this.cboPanTiltType04.Name = "cboPanTiltType04";
            this.cboPanTiltType04.ValueMember = "ItemValue";
            // 
            // pnlCompressType1
            // 
            this.pnlCompressType1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType1.Controls.Add(this.cboCompressType01);
            resources.ApplyResources(this.pnlCompressType1, "pnlCompressType1");
            this.pnlCompressType1.Name = "pnlCompressType1";
            // 
            // cboCompressType01
            // 
            this.cboCompressType01.DisplayMember = "ItemName";
            this.cboCompressType01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType01.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType01, "cboCompressType01");
            this.cboCompressType01.Name = "cboCompressType01";
            this.cboCompressType01.ValueMember = "ItemValue";
            // 
            // pnlCompressType2
            // 
            this.pnlCompressType2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType2.Controls.Add(this.cboCompressType02);
            resources.ApplyResources(this.pnlCompressType2, "pnlCompressType2");
            this.pnlCompressType2.Name = "pnlCompressType2";
            // 
            // cboCompressType02
            // 
            this.cboCompressType02.DisplayMember = "ItemName";
            this.cboCompressType02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType02.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType02, "cboCompressType02");
            this.cboCompressType02.Name = "cboCompressType02";
            this.cboCompressType02.ValueMember = "ItemValue";
            // 
            // pnlCompressType3
            // 
            this.pnlCompressType3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType3.Controls.Add(this.cboCompressType03);
            resources.ApplyResources(this.pnlCompressType3, "pnlCompressType3");
            this.pnlCompressType3.Name = "pnlCompressType3";
            // 
            // cboCompressType03
            // 
            this.cboCompressType03.DisplayMember = "ItemName";
            this.cboCompressType03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType03.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType03, "cboCompressType03");
            this.cboCompressType03.Name = "cboCompressType03";
            this.cboCompressType03.ValueMember = "ItemValue";
            // 
            // pnlCompressType4
            // 
            this.pnlCompressType4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCompressType4.Controls.Add(this.cboCompressType04);
            resources.ApplyResources(this.pnlCompressType4, "pnlCompressType4");
            this.pnlCompressType4.Name = "pnlCompressType4";
            // 
            // cboCompressType04
            // 
            this.cboCompressType04.DisplayMember = "ItemName";
            this.cboCompressType04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompressType04.FormattingEnabled = true;
            resources.ApplyResources(this.cboCompressType04, "cboCompressType04");
            this.cboCompressType04.Name = "cboCompressType04";
            this.cboCompressType04.ValueMember = "ItemValue";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.AutoEllipsis = true;
            resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
            this.lblFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblFrameRate.ForeColor = System.Drawing.Color.White;
            this.lblFrameRate.Name = "lblFrameRate";
            // 
            // pnlFrameRate1
            // 
            this.pnlFrameRate1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate1.Controls.Add(this.cboFrameRate01);
            resources.ApplyResources(this.pnlFrameRate1, "pnlFrameRate1");
            this.pnlFrameRate1.Name = "pnlFrameRate1";
            // 
            // cboFrameRate01
            // 
            this.cboFrameRate01.DisplayMember = "ItemName";
            this.cboFrameRate01.DropDownHeight = 500;
            this.cboFrameRate01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate01.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate01, "cboFrameRate01");
            this.cboFrameRate01.Name = "cboFrameRate01";
            this.cboFrameRate01.ValueMember = "ItemValue";
            // 
            // pnlFrameRate2
            // 
            this.pnlFrameRate2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate2.Controls.Add(this.cboFrameRate02);
            resources.ApplyResources(this.pnlFrameRate2, "pnlFrameRate2");
            this.pnlFrameRate2.Name = "pnlFrameRate2";
            // 
            // cboFrameRate02
            // 
            this.cboFrameRate02.DisplayMember = "ItemName";
            this.cboFrameRate02.DropDownHeight = 500;
            this.cboFrameRate02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate02.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate02, "cboFrameRate02");
            this.cboFrameRate02.Name = "cboFrameRate02";
            this.cboFrameRate02.ValueMember = "ItemValue";
            // 
            // pnlFrameRate3
            // 
            this.pnlFrameRate3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate3.Controls.Add(this.cboFrameRate03);
            resources.ApplyResources(this.pnlFrameRate3, "pnlFrameRate3");
            this.pnlFrameRate3.Name = "pnlFrameRate3";
            // 
            // cboFrameRate03
            // 
            this.cboFrameRate03.DisplayMember = "ItemName";
            this.cboFrameRate03.DropDownHeight = 500;
            this.cboFrameRate03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate03.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate03, "cboFrameRate03");
            this.cboFrameRate03.Name = "cboFrameRate03";
            this.cboFrameRate03.ValueMember = "ItemValue";
            // 
            // pnlFrameRate4
            // 
            this.pnlFrameRate4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate4.Controls.Add(this.cboFrameRate04);
            resources.ApplyResources(this.pnlFrameRate4, "pnlFrameRate4");
            this.pnlFrameRate4.Name = "pnlFrameRate4";
            // 
            // cboFrameRate04
            // 
            this.cboFrameRate04.DisplayMember = "ItemName";
            this.cboFrameRate04.DropDownHeight = 500;
            this.cboFrameRate04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFrameRate04.DropDownWidth = 100;
            this.cboFrameRate04.FormattingEnabled = true;
            resources.ApplyResources(this.cboFrameRate04, "cboFrameRate04");
            this.cboFrameRate04.Name = "cboFrameRate04";
            this.cboFrameRate04.ValueMember = "ItemValue";
            // 
            // MiddleItemEquipmentEncoderCameraSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemEquipmentEncoderCameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemEquipmentEncoderCameraSettingForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.pnlCameraListPage.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlCameraTitle1.ResumeLayout(false);
            this.pnlCameraTitle1.PerformLayout();
            this.pnlCameraTitle2.ResumeLayout(false);
            this.pnlCameraTitle2.PerformLayout();
            this.pnlCameraTitle3.ResumeLayout(false);
            this.pnlCameraTitle3.PerformLayout();
            this.pnlCameraTitle4.ResumeLayout(false);
            this.pnlCameraTitle4.PerformLayout();
            this.panPanTiltType1.ResumeLayout(false);
            this.panPanTiltType2.ResumeLayout(false);
            this.panPanTiltType3.ResumeLayout(false);
            this.panPanTiltType4.ResumeLayout(false);
            this.pnlCompressType1.ResumeLayout(false);
            this.pnlCompressType2.ResumeLayout(false);
            this.pnlCompressType3.ResumeLayout(false);
            this.pnlCompressType4.ResumeLayout(false);
            this.pnlFrameRate1.ResumeLayout(false);
            this.pnlFrameRate2.ResumeLayout(false);
            this.pnlFrameRate3.ResumeLayout(false);
            this.pnlFrameRate4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region struct

        /// <summary>
        /// 一つのカメラに付き一つのコントロールグループを構成
        /// </summary>
        private struct ctlCameraInfo
        {
            /// <summary>
            /// Groups the four input controls of one channel. It is keyed by channel number 1 to 4
            /// in _ctlCameraInfoList.
            /// </summary>
            public TextBox CameraName;
            /// <summary>
            /// Bound to a clone of _panTiltTypeItems. When it has no selection, btnOk_Click keeps
            /// the camera's stored pan-tilt type.
            /// </summary>
            public ComboBox PanTiltType;
            /// <summary>
            /// The only control in this form with a SelectedIndexChanged handler, which is attached
            /// in Load. Its value decides what the frame-rate combo offers.
            /// </summary>
            public ComboBox CompressType;
            /// <summary>
            /// Holds catalogue rates times ten for MPEG4, or only the Unknown item. btnOk_Click
            /// divides the selected value by ten.
            /// </summary>
            public ComboBox FrameRate;
        }

        #endregion
    }
}
