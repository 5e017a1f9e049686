/*
 * Shows one camera's settings in a dialog, lets an administrator edit them, and writes the chosen
 * values back into the CameraModel objects of the list passed to the constructor. On load, the
 * named controls are gathered into one group stored under key 1 and the pan/tilt choices are
 * built. Every group whose key also exists in the camera list is then filled from that camera;
 * groups and cameras are paired only by equal keys. The compression combo drives the rest: its
 * selected value decides whether the resolution and frame-rate combos get real choices (MJPEG) or
 * the stream-mode combo does (any other type), and its change handler rebuilds those three combos.
 * The Set button checks the admin flag and the camera name, copies every selection into the model,
 * and closes the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ設定画面(センス搭載)
    /// </summary>
    public partial class MiddleItemEquipmentSelfCameraSettingForm : Form
    {
        #region メンバ変数宣言

        // リソースファイル
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager(
              "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

        /// <summary>
        /// カメラ設定エリアのコントロール
        /// </summary>
        private SortedList<int, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int, ctlCameraInfo>();

        /// <summary>
        /// カメラの設定情報
        /// </summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();

        /// <summary>
        /// 雲台方向固定/可変選択アイテム
        /// 0は本アプリでの未設定値なのでセットしない
        /// </summary>
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[2];

        /// <summary>
        /// 動画像圧縮形式選択付加アイテム(組み直し打の時にセットする｢情報を取得できませんでした。｣)
        /// </summary>
        private UnknownItem[] _unknownItems = new UnknownItem[1];

        #endregion

        /// <summary>
        /// 本クラスが使用するプロパティのセット
        /// </summary>
        private struct ctlCameraInfo
        {
            /// <summary>
            /// カメラ名称
            /// </summary>
            public TextBox CameraName;

            /// <summary>
            /// 雲台方向固定/可変
            /// </summary>
            public ComboBox PanTiltType;

            /// <summary>
            /// 動画圧縮形式
            /// </summary>
            public ComboBox CompressType;

            /// <summary>
            /// 動画解像度
            /// </summary>
            public ComboBox ResolutionType;

            /// <summary>
            /// フレームレート
            /// </summary>
            public ComboBox FrameRate;

            /// <summary>
            /// ストリームモード
            /// </summary>
            public ComboBox StreamType;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemEquipmentSelfCameraSettingForm(SortedList<int, CameraModel> cameraList, int okFlag)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.MiddleItemEquipmentSelfCameraSettingForm()");
            InitializeComponent();

            // The caller's list replaces the empty list created by the field initializer.
            // CameraModel must be a class for the Set button's property writes to compile, so the
            // values written there reach the caller's objects directly.
            this._cameraInfoList = cameraList;
        }

        #region メソッド

        /// <summary>
        /// ロード処理
        /// </summary>
        private void MiddleItemEquipmentSelfCameraSettingForm_Load(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.MiddleItemEquipmentSelfCameraSettingForm_Load() Start");
            // The wait cursor covers building and filling the combos, which queries equipment
            // catalog data once per list; the previous cursor is put back once filling is done.
            Cursor oldCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //カメラ設定情報のコントロールのリストの作成
            CreateControlList();
            //選択アイテムの作成
            CreateSelectItems();

            // カメラ設定情報のセット
            SetCameraInfoList();
            // The compression handler is attached only after the first fill. Setting the
            // compression combo's data source and selection during loading therefore does not
            // trigger a second rebuild, and the initial state of the dependent combos comes from
            // SetCameraInfoList alone.
            cboCompressType.SelectedIndexChanged += new EventHandler(cboCompressType_SelectedIndexChanged);
            Cursor.Current = oldCur;
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.MiddleItemEquipmentSelfCameraSettingForm_Load() End");
        }

        /// <summary>
        /// カメラの設定情報欄のコントロールのリストを作成
        /// </summary>
        private void CreateControlList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.CreateControlList()");
            // ctlCameraInfo is a struct, so the group is filled locally and then copied into the
            // list by Add; any field set after the Add would not reach the stored copy.
            ctlCameraInfo ctlItem = new ctlCameraInfo();

            // カメラ名称
            ctlItem.CameraName = (TextBox)FindControl(this, "txtCameraName");

            // 雲台方向固定/可変
            ctlItem.PanTiltType = (ComboBox)FindControl(this, "cboPanTiltType");

            // 動画圧縮形式
            ctlItem.CompressType = (ComboBox)FindControl(this, "cboCompressType");

            // 動画解像度
            ctlItem.ResolutionType = (ComboBox)FindControl(this, "cboResolutionType");

            // フレームレート
            ctlItem.FrameRate = (ComboBox)FindControl(this, "cboFrameRate");

            // ストリームモード
            ctlItem.StreamType = (ComboBox)FindControl(this, "cboStreamMode");

            // リストには設定画面は1つだが、新規登録と同じ構造で扱うために用意
            _ctlCameraInfoList.Add(1, ctlItem);
        }

        /// <summary>
        /// 選択アイテムの作成
        /// </summary>
        private void CreateSelectItems()
        {
            // 雲台方向固定/可変
            _panTiltTypeItems[0] = new PanTiltTypeItem((int)PanTiltType.FIXED);
            // Only the fixed and variable values are offered, and the array has exactly two slots,
            // so a third pan/tilt choice would also need the array size changed.
            _panTiltTypeItems[1] = new PanTiltTypeItem((int)PanTiltType.VARIABLE);

            // 動画像圧縮形式(フレームレートとストリームモードは動画圧縮形式で必要なアイテムが変わるので、
            // 各コントロールにデータソースをセットする前にコントロールごとに作成する。)
            //「0」は本アプリでの未設定時の値なのでセットしない
            _unknownItems[0] = new UnknownItem((int)UnknownType.UNKNOWN);
        }

        /// <summary>
        /// カメラの設定情報のセット
        /// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.SetCameraInfoList()");
            CameraModel ci;
            // Groups and cameras are paired by key. With the single group under key 1, only the
            // camera stored under key 1 is shown, and a group with no matching camera is left
            // unfilled.
            foreach (KeyValuePair<int, ctlCameraInfo> cont2CamInfoPair in _ctlCameraInfoList)
            {
                if (_cameraInfoList.TryGetValue(cont2CamInfoPair.Key, out ci))
                {
                    // カメラ名称
                    cont2CamInfoPair.Value.CameraName.Text = cont2CamInfoPair.Value.CameraName.Equals(null) ? "": ci.CameraName;

                    // 雲台方向固定/可変
                    cont2CamInfoPair.Value.PanTiltType.DataSource = _panTiltTypeItems.Clone();
                    // Each binding gets its own array from Clone, and SelectedValue is matched
                    // against the items' ItemValue. A stored value matching neither item selects
                    // nothing, and the Set button then keeps the stored pan/tilt value.
                    cont2CamInfoPair.Value.PanTiltType.SelectedValue = ci.PanTiltType;

                    // Compression must be filled first, because the three calls after it read
                    // CompressType.SelectedValue to decide whether they offer real choices or a
                    // single locked item.
                    SetCompresstypeItem(cont2CamInfoPair, ci);
                    SetResolutionTypeItem(cont2CamInfoPair, ci);
                    SetFrameRateItem(cont2CamInfoPair, ci);
                    SetStreamModeItem(cont2CamInfoPair, ci);

                    // The stream types are fetched again here, from the same source
                    // SetStreamModeItem uses, only to decide whether the compact layout applies.
                    Collection<StreamType> streamMode;

                    if ("True" == EquipmentManager.Instance.GetEquipmentType(ci.CatalogName, ci.VersionNo).GetInfo("CapabilityInfo"))
                    {
                        streamMode = CapabilityInfoCommon.GetStreamTypes(ci.DispCatalogName, ci.VersionNo);
                    }
                    else
                    {
                        streamMode = CatalogInfoCommon.GetStreamTypes(ci.CatalogName, ci.VersionNo);
                    }

                    // A camera whose catalog lists at most one stream type and whose stored stream
                    // type is UNKNOWN gets the fixed compact layout with the stream-mode row
                    // disabled; every other camera keeps the designer layout.
                    if (streamMode.Count <= 1 && ci.StreamType == (int)StreamType.UNKNOWN)
                    {
                        SetSelfCamForm();
                    }
                }
            }
        }

        /// <summary>
        /// コントロールを再帰的に探し返します
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <param name="name">コントロール名</param>
        /// <returns>Control:見つかったコントロール、null：見つからない場合</returns>
        public static Control FindControl(Control parent, string name)
        {
            Control target = null;
            if (parent == null)
            {
                // A null parent raises an exception instead of returning null, so a null result
                // can only mean that no control was found.
                throw new ArgumentNullException("MiddleItemEquipmentCameraRegisterForm.FindControl");
            }

            // Passing true searches all nested children, which is needed because the combos sit
            // inside panels inside the table layout; if several controls share the name, the first
            // match is returned.
            Control[] controls = parent.Controls.Find(name, true);
            if (controls.Length > 0)
            {
                target = controls[0];
            }

            if (target != null)
            {
                return target;
            }
          
            return null;
        }

        /// <summary>
        /// 設定ボタン押下時処理
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.btnSet_Click()");
            Cursor oldCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // 入力情報のチェック
            // 入力情報の初期チェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Without admin rights, only an information message is shown; no model value
                // changes and the dialog stays open.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = oldCur;
                return;
            }

            #region 入力チェック

            // CheckCameraInfo marks a failing name box red before this warning appears, and the
            // dialog stays open so the user can correct the name and press Set again.
            if (!CheckCameraInfo())
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                 _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = oldCur;
                return;
            }
            #endregion

            // 入力値をセット
            ctlCameraInfo ctlItem;
            // Values are copied only for cameras that have a control group under the same key,
            // which in this form means key 1. Pan/tilt keeps the model's value when nothing is
            // selected. The other four values are unboxed to int directly, which requires each of
            // those combos to have a selected item. Frame rate comes back from tenths: an item
            // value of 75 is stored as 7.5.
            foreach (KeyValuePair<int, CameraModel> camInfo2Pair in _cameraInfoList)
            {
                if (_ctlCameraInfoList.TryGetValue(camInfo2Pair.Key, out ctlItem))
                {
                    // カメラ名称
                    camInfo2Pair.Value.CameraName = ctlItem.CameraName.Text;

                    // 雲台方向固定/可変
                    camInfo2Pair.Value.PanTiltType = ctlItem.PanTiltType.SelectedValue == null
                        ? camInfo2Pair.Value.PanTiltType : (int)ctlItem.PanTiltType.SelectedValue;

                    // 動画圧縮形式
                    camInfo2Pair.Value.CompressType = (int)ctlItem.CompressType.SelectedValue;

                    // 動画解像度
                    camInfo2Pair.Value.ResolutionType = (int)ctlItem.ResolutionType.SelectedValue;

                    // フレームレート
                    camInfo2Pair.Value.FrameRate = (int)ctlItem.FrameRate.SelectedValue / 10f;

                    // ストリームモード
                    camInfo2Pair.Value.StreamType = (int)ctlItem.StreamType.SelectedValue;
                }
            }
            // DialogResult is set to OK before Close so the caller can tell that the models were
            // updated; the early returns above leave the dialog open instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
            Cursor.Current = oldCur;
        }

        /// <summary>
        /// 動画圧縮形式によるコントロールの制御
        /// </summary>
        private void cboCompressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.cboCompressType_SelectedIndexChanged()");
            // The handler detaches itself while the dependent combos are rebuilt and reattaches at
            // the end, so a selection change raised during the rebuild does not run it again.
            cboCompressType.SelectedIndexChanged -= new EventHandler(cboCompressType_SelectedIndexChanged);
            ComboBox cb = (ComboBox)sender;
            CameraModel ci;
            foreach (KeyValuePair<int, ctlCameraInfo> cont2CamInfoPair in _ctlCameraInfoList)
            {
                // The group is found by comparing its compression combo's name with the sender's
                // name, and it is rebuilt only if a camera exists under the same key. The
                // compression list itself is not rebuilt, so the user's new selection stays.
                if (cont2CamInfoPair.Value.CompressType.Name.Equals(cb.Name)
                            && _cameraInfoList.TryGetValue(cont2CamInfoPair.Key, out ci))
                {
                    // Each rebuild reads the newly selected compression but the stored camera
                    // values; the model itself changes only when Set is pressed.
                    SetResolutionTypeItem(cont2CamInfoPair, ci);
                    SetFrameRateItem(cont2CamInfoPair, ci);
                    SetStreamModeItem(cont2CamInfoPair, ci);
                }
            }
            cboCompressType.SelectedIndexChanged += new EventHandler(cboCompressType_SelectedIndexChanged);
        }

        /// <summary>
        /// 動画圧縮形式のリストの生成
        /// </summary>
        /// <param name="cameraControlGroup">カメラ設定情報</param>
        /// <param name="cameraInfo">カメラの設定情報</param>
        private void SetCompresstypeItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.SetCompresstypeItem()");
            Collection<CompressType> compressTypes;
            // When the equipment type reports "True" for CapabilityInfo, the device is looked up
            // by display catalog name in CapabilityInfoCommon; otherwise it is looked up by
            // catalog name in CatalogInfoCommon. The same choice is repeated for every list and
            // default below.
            if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
            {
                compressTypes = CapabilityInfoCommon.GetCompressTypes(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
            }
            else
            {
                compressTypes = CatalogInfoCommon.GetCompressTypes(cameraInfo.CatalogName, cameraInfo.VersionNo);
            }

            CompressTypeItem[] compressTypeItems;
            int selectedValue;
            bool isEnabled;
            // With two or more supported types the user may choose. For example, if three types
            // are listed and the stored type is one of them, it stays selected; if it is not, the
            // catalog default is selected. With one type or none, the list holds only the stored
            // type and is locked.
            if (compressTypes.Count >= 2)
            {
                bool flg = false;

                compressTypeItems = new CompressTypeItem[compressTypes.Count];
                for (int i = 0; i < compressTypes.Count; i++)
                {
                    compressTypeItems[i] = new CompressTypeItem((int)compressTypes[i]);
                    // flg only records whether the stored value is among the offered items; all
                    // items are built either way.
                    if (compressTypeItems[i].ItemValue == cameraInfo.CompressType)
                    {
                        flg = true;
                    }
                }

                if (flg)
                {
                    selectedValue = cameraInfo.CompressType;
                }
                else
                {
                    if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                    {
                        selectedValue = (int)CapabilityInfoCommon.GetDefaultCompressType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                    }
                    else
                    {
                        selectedValue = (int)CatalogInfoCommon.GetDefaultCompressType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                    }
                }
                isEnabled = true;
            }
            else
            {
                // The single item is built from the stored value, not from compressTypes, so the
                // stored type is shown even if the catalog lists a different one.
                compressTypeItems = new CompressTypeItem[] { new CompressTypeItem(cameraInfo.CompressType) };
                selectedValue = compressTypeItems[0].ItemValue;
                isEnabled = false;
            }

            // DataSource is assigned before SelectedValue because the value is matched against the
            // new items; a value not among them leaves nothing selected.
            cameraControlGroup.Value.CompressType.DataSource = compressTypeItems;
            cameraControlGroup.Value.CompressType.SelectedValue = selectedValue;
            cameraControlGroup.Value.CompressType.Enabled = isEnabled;
        }

        /// <summary>
        /// 動画解像度のリストの生成
        /// </summary>
        /// <param name="cameraControlGroup">カメラ設定情報</param>
        /// <param name="cameraInfo">カメラの設定情報</param>
        private void SetResolutionTypeItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.SetResolutionTypeItem()");
            ResolutionTypeItem[] resolutionTypeItems;
            int selectedValue;
            bool isEnabled;

            // Resolution choices exist only while the combo currently shows MJPEG; any other
            // compression gets a single locked UNKNOWN item.
            if ((int)cameraControlGroup.Value.CompressType.SelectedValue == (int)CompressType.MJPEG)
            {
                Collection<ResolutionType> resolutionTypes;
                if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                {
                    resolutionTypes = CapabilityInfoCommon.GetResolutionTypes(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                }
                else
                {
                    resolutionTypes = CatalogInfoCommon.GetResolutionTypes(cameraInfo.CatalogName, cameraInfo.VersionNo);
                }

                if (resolutionTypes.Count >= 2)
                {
                    bool flg = false;

                    resolutionTypeItems = new ResolutionTypeItem[resolutionTypes.Count];
                    for (int i = 0; i < resolutionTypes.Count; i++)
                    {
                        resolutionTypeItems[i] = new ResolutionTypeItem((int)resolutionTypes[i]);
                        if (resolutionTypeItems[i].ItemValue == cameraInfo.ResolutionType)
                        {
                            flg = true;
                        }
                    }
                    // Array.Sort orders the items by their own comparison, so the shown order can
                    // differ from catalog order; flg was set before sorting and is unaffected.
                    Array.Sort(resolutionTypeItems);

                    // The stored resolution is kept only if the stored compression is also MJPEG
                    // and the value is offered. After the user switches from another compression
                    // to MJPEG, the default is chosen even when the stored value is in the list.
                    if (cameraInfo.CompressType == (int)CompressType.MJPEG && flg)
                    {
                        selectedValue = cameraInfo.ResolutionType;
                    }
                    else
                    {
                        if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        {
                            selectedValue = (int)CapabilityInfoCommon.GetDefaultResolutionType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                        }
                        else
                        {
                            selectedValue = (int)CatalogInfoCommon.GetDefaultResolutionType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                        }
                    }
                    isEnabled = true;
                }
                else
                {
                    // With one listed resolution or none, the stored resolution is shown alone and
                    // locked.
                    resolutionTypeItems = new ResolutionTypeItem[] { new ResolutionTypeItem(cameraInfo.ResolutionType) };
                    selectedValue = resolutionTypeItems[0].ItemValue;
                    isEnabled = false;
                }
            }
            else
            {
                resolutionTypeItems = new ResolutionTypeItem[] { new ResolutionTypeItem((int)ResolutionType.UNKNOWN) };
                selectedValue = resolutionTypeItems[0].ItemValue;
                isEnabled = false;
            }

            cameraControlGroup.Value.ResolutionType.DataSource = resolutionTypeItems;
            cameraControlGroup.Value.ResolutionType.SelectedValue = selectedValue;
            cameraControlGroup.Value.ResolutionType.Enabled = isEnabled;
        }

        /// <summary>
        /// フレームレートのリストの生成
        /// </summary>
        /// <param name="cameraControlGroup">カメラ設定情報</param>
        /// <param name="cameraInfo">カメラの設定情報</param>
        private void SetFrameRateItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.SetFrameRateItem()");
            // Frame rates follow the same MJPEG gate as resolution; any other compression shows
            // the single locked unknown item.
            if ((int)cameraControlGroup.Value.CompressType.SelectedValue == (int)CompressType.MJPEG)
            {
                Collection<float> frameRates;
                if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                {
                    frameRates = CapabilityInfoCommon.GetFrameRates(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                }
                else
                {
                    frameRates = CatalogInfoCommon.GetFrameRates(cameraInfo.CatalogName, cameraInfo.VersionNo);
                }
                
                FrameRateItem[] frameRateItems;
                int selectedValue;
                bool isEnabled;

                if (frameRates.Count >= 2)
                {
                    bool flg = false;

                    frameRateItems = new FrameRateItem[frameRates.Count];
                    for (int i = 0; i < frameRates.Count; i++)
                    {
                        // Rates are held as integer tenths so items compare exactly: 7.5 becomes
                        // 75 and 30 becomes 300. The cast truncates, so 7.49 would become 74.
                        frameRateItems[i] = new FrameRateItem((int)(frameRates[i] * 10));
                        // The stored rate is scaled the same way, so a stored 15.0 matches the
                        // item 150.
                        if (frameRateItems[i].ItemValue.Equals((int)(cameraInfo.FrameRate * 10)))
                        {
                            flg = true;
                        }
                    }

                    // As with resolution, the stored rate is kept only when the stored compression
                    // was already MJPEG and the rate is offered.
                    if (cameraInfo.CompressType == (int)CompressType.MJPEG && flg)
                    {
                        selectedValue = (int)(cameraInfo.FrameRate * 10);
                    }
                    else
                    {
                        float value;
                        if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        {
                           value = CapabilityInfoCommon.GetDefaultFrameRate(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                        }
                        else
                        {
                            value = CatalogInfoCommon.GetDefaultFrameRate(cameraInfo.CatalogName, cameraInfo.VersionNo);
                        }
                        // The default rate is scaled to tenths too, so a default of 10 selects the
                        // item 100.
                        selectedValue = (int)(value * 10);
                    }
                    isEnabled = true;
                }
                else
                {
                    // With one listed rate or none, the stored rate, scaled to tenths, is shown
                    // alone and locked.
                    frameRateItems = new FrameRateItem[] { new FrameRateItem((int)(cameraInfo.FrameRate * 10)) };
                    selectedValue = frameRateItems[0].ItemValue;
                    isEnabled = false;
                }

                cameraControlGroup.Value.FrameRate.DataSource = frameRateItems;
                cameraControlGroup.Value.FrameRate.SelectedValue = selectedValue;
                cameraControlGroup.Value.FrameRate.Enabled = isEnabled;
            }
            else
            {
                // The shared unknown item is wrapped in a new one-element array, so each binding
                // gets its own array while the item object itself is shared.
                UnknownItem[] unknownItems = new UnknownItem[] { _unknownItems[0] };

                cameraControlGroup.Value.FrameRate.DataSource = unknownItems;
                cameraControlGroup.Value.FrameRate.SelectedValue = unknownItems[0].ItemValue;
                cameraControlGroup.Value.FrameRate.Enabled = false;
            }
        }

        /// <summary>
        /// ストリームモードのリストの生成
        /// </summary>
        /// <param name="cameraControlGroup">カメラ設定情報</param>
        /// <param name="cameraInfo">カメラの設定情報</param>
        private void SetStreamModeItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            APLog.Print("SetupAp", APLog.LogLevel.DEBUG, "MiddleItemEquipmentSelfCameraSettingForm.SetStreamModeItem()");
            StreamTypeItem[] streamTypeItems;
            int selectedValue;
            bool isEnabled;
            // Stream modes are the reverse of resolution and frame rate: there are real choices
            // only when the selected compression is not MJPEG, and MJPEG gets a single locked
            // UNKNOWN item.
            if ((int)cameraControlGroup.Value.CompressType.SelectedValue != (int)CompressType.MJPEG)
            {
                Collection<StreamType> streamTypes;

                if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                {
                    streamTypes = CapabilityInfoCommon.GetStreamTypes(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                }
                else
                {
                    streamTypes = CatalogInfoCommon.GetStreamTypes(cameraInfo.CatalogName, cameraInfo.VersionNo);
                }

                if (streamTypes.Count >= 2)
                {
                    bool flg = false;
                    streamTypeItems = new StreamTypeItem[streamTypes.Count];
                    for (int j = 0; j < streamTypes.Count; j++)
                    {
                        streamTypeItems[j] = new StreamTypeItem((int)streamTypes[j]);
                        if (streamTypeItems[j].ItemValue == cameraInfo.StreamType)
                        {
                            flg = true;
                        }
                    }

                    // The stored stream type is kept only if the stored compression was also not
                    // MJPEG and the value is offered; otherwise the catalog default is selected.
                    if (cameraInfo.CompressType != (int)CompressType.MJPEG && flg)
                    {
                        selectedValue = cameraInfo.StreamType;
                    }
                    else
                    {
                        if ("True" == EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        {
                            selectedValue = (int)CapabilityInfoCommon.GetDefaultStreamType(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                        }
                        else
                        {
                            selectedValue = (int)CatalogInfoCommon.GetDefaultStreamType(cameraInfo.CatalogName, cameraInfo.VersionNo);
                        }
                    }
                    isEnabled = true;
                }
                else
                {
                    // With one listed stream type or none, the stored type is shown alone and
                    // locked. When that stored type is UNKNOWN, this is the same case in which
                    // SetCameraInfoList applies the compact layout.
                    streamTypeItems = new StreamTypeItem[] { new StreamTypeItem(cameraInfo.StreamType) };
                    selectedValue = streamTypeItems[0].ItemValue;
                    isEnabled = false;
                }

            }
            else
            {
                streamTypeItems = new StreamTypeItem[] { new StreamTypeItem((int)StreamType.UNKNOWN) };
                selectedValue = streamTypeItems[0].ItemValue;
                isEnabled = false;
            }

            // The binding order matches the other lists: items first, then the selection matched
            // against them, then the enabled state.
            cameraControlGroup.Value.StreamType.DataSource = streamTypeItems;
            cameraControlGroup.Value.StreamType.SelectedValue = selectedValue;
            cameraControlGroup.Value.StreamType.Enabled = isEnabled;
        }

        /// <summary>
        /// カメラ設定情報の入力情報のチェック
        /// </summary>
        /// <returns>入力情報のチェック結果　true:OK false:NG</returns>
        private bool CheckCameraInfo()
        {
            bool retVal = true;

            #region カメラ設定情報の入力情報のチェック
            
            CheckStringName chkStrText;
            // Only enabled name boxes are checked. A failing name turns its box red, and a passing
            // box that was red is set back to the window color, so pressing Set again clears
            // earlier marks.
            foreach (KeyValuePair<int, ctlCameraInfo> con2CamInfoPair in _ctlCameraInfoList)
            {
                //表示されているものだけチェックする
                if (con2CamInfoPair.Value.CameraName.Enabled == true)
                {
                    // カメラ名称は存在していることと
                    // 属性チェック結果がOKであることが必須
                    chkStrText
                        = new CheckStringName(con2CamInfoPair.Value.CameraName.Text,
                                                        1,
                                                        16);

                    // A name is judged only when a camera exists under the same key.
                    // CheckStringName receives the text with the arguments 1 and 16, and any
                    // failure makes the whole check fail while the loop still visits the remaining
                    // boxes.
                    if (_cameraInfoList.ContainsKey(con2CamInfoPair.Key)
                        && !chkStrText.CheckInputData())
                    {
                        retVal = false;
                        con2CamInfoPair.Value.CameraName.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        if (con2CamInfoPair.Value.CameraName.BackColor.Equals(System.Drawing.Color.Red))
                        {
                            con2CamInfoPair.Value.CameraName.BackColor = System.Drawing.SystemColors.Window;
                        }
                    }
                }
            }
            #endregion

            return retVal;
        }

        /// <summary>
        /// センス搭載カメラの時は明示的に編集不可の状態にする
        /// </summary>
        private void SetSelfCamForm()
        {

            // Fixed pixel sizes replace the designer layout: the table becomes 200 high, the base
            // panel 272, the split container 274 and the form 377, and the Set button moves to top
            // 233 inside the base panel.
            tableLayoutPanel1.Height = 200;
            pnlBase1.Height = 272;
            splTop.Height = 274;
            this.Height = 377;
            btnSet.Top = 233;


            // ストリームモードのコントロールを編集不可にする
            cboStreamMode.Enabled = false;
            // The label and its panel are disabled along with the combo, so the whole stream-mode
            // row is disabled, not only the combo.
            lblStreamMode.Enabled = false;
            pnlStramMode.Enabled = false;

        }

        #endregion

    }
}
