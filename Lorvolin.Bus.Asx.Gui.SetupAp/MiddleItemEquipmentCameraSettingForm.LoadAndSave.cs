/*
 * Loads a sorted list of CameraModel entries, keyed by camera number, into per-camera control
 * groups on a settings form, and writes the edited values back into the same objects when OK is
 * pressed. On load, SetCameraInfoList fills each group through a fixed chain: acquisition target,
 * then compression, then resolution, frame rate and stream mode. Each step reads the combo values
 * that the earlier steps selected. Changing a target or compression combo reruns the later part of
 * that chain for the matching group, with both handlers detached. The compression step may query
 * the camera over HTTP for capability data before it allows a switch away from LIVE, and that
 * query can overwrite a model's VersionNo before OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Collections;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目 - 機器設定(ｶﾒﾗ)画面
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        #region private初期値
        /// <summary>
        /// リソースマネージャ定義
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentCameraSettingForm).Assembly);

        /// <summary>
        /// カメラ設定グループリスト
        /// </summary>
        private SortedList<int, ctlCameraInfo> _ctlCameraInfoList = new SortedList<int, ctlCameraInfo>();
        /// <summary>
        /// カメラ情報リスト
        /// </summary>
        private SortedList<int, CameraModel> _cameraInfoList = new SortedList<int, CameraModel>();
        /// <summary>
        /// パン/チルトデバイスタイプ項目
        /// </summary>
        private PanTiltTypeItem[] _panTiltTypeItems = new PanTiltTypeItem[2];
        /// <summary>
        /// カメラ取得先タイプ項目
        /// </summary>
        private GetTargetItem[] _liveGetTargetItems = new GetTargetItem[2];
        /// <summary>
        /// 不明項目
        /// </summary>
        private UnknownItem[] _unknownItems = new UnknownItem[1];
        #endregion

        #region public
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraList">カメラ情報リスト</param>
        /// <param name="maxCamera">最大カメラ数</param>
        public MiddleItemEquipmentCameraSettingForm(SortedList<int, CameraModel> cameraList, int maxCamera)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.MiddleItemEquipmentCameraSettingForm()");
            InitializeComponent();

            // The caller's list is kept by reference, not copied, so btnOk_Click and
            // CheckGetTarget write straight into the caller's CameraModel objects.
            _cameraInfoList = cameraList;
            // Kept for the load handler, which passes it to SetTabPage.
            _maxCameraCount = maxCamera;

        }
        #endregion

        #region private
        /// <summary>
        /// 【ロード時】画面ロードイベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void MiddleItemEquipmentCameraSettingForm_Load(object sender, EventArgs e)
        {
            // The order below matters. SetCameraInfoList walks _ctlCameraInfoList and binds the
            // item arrays, so it runs last. The handlers are attached only after it, so that the
            // many DataSource and SelectedValue assignments made while filling the form do not
            // fire them.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.MiddleItemEquipmentCameraSettingForm_Load() Start");
            //処理中カーソルの押下
            Cursor currentCursor = Cursor.Current;
            // The wait cursor covers the whole build, which calls the catalog or capability
            // lookups once per camera and per setting. The saved cursor is restored after the
            // handlers are attached.
            Cursor.Current = Cursors.WaitCursor;

            //リソース文字列取得
            SetResources();
            //カメラ設定グループを生成
            CreateControlList();
            //表示項目作成
            CreateSelectItems();
            //TabPageの設定
            SetTabPage(_maxCameraCount);
            //カメラ情報設定
            SetCameraInfoList();

            //イベントハンドラ登録
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                //カメラ取得先タイプ変更時
                targetCameraControlGroup.Value.GetTarget.SelectedIndexChanged +=
                    new EventHandler(cboGetTarget_SelectedIndexChanged);
                //圧縮指定　取得方法変更時
                targetCameraControlGroup.Value.CompressType.SelectedIndexChanged +=
                    new EventHandler(cboCompressType_SelectedIndexChanged);
            }
            //処理中カーソルの押下解除
            Cursor.Current = currentCursor;

            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.MiddleItemEquipmentCameraSettingForm_Load() End");
        }
        /// <summary>
        /// 【OK押下時】OKボタン押下イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント情報</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.btnOk_Click()");
            //処理中カーソルの押下
            Cursor currentCursor = Cursor.Current;
            // The previous cursor is saved here, and each of the three exits below restores it.
            Cursor.Current = Cursors.WaitCursor;

            //管理者モードチェック
            if (!SetupData.Instance.AdminFlag)
            {
                // Edits are refused unless SetupData reports admin mode. No model is touched and
                // the dialog stays open.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                0);
                Cursor.Current = currentCursor;
                return;
            }
            else if (!CheckCameraInfo())
            {
                // CheckCameraInfo runs before any model is written, so a failed check leaves every
                // CameraModel exactly as it was and keeps the dialog open.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                0);
                Cursor.Current = currentCursor;
                return;
            }
            else
            {
                //使用中カメラ・機器捕捉リストの情報を、画面設定値で更新する
                //（使用中カメラ・機器捕捉リストの件数は、カメラ設定グループリスト以上であるから、
                //カメラ設定グループから取得できなかった場合もあり得る）
                ctlCameraInfo targetCtlCameraInfo;
                // The loop iterates the cameras rather than the control groups. A camera without a
                // group keeps its values, and a group without a camera (disabled at load) is never
                // read.
                foreach (KeyValuePair<int, Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.CameraModel> targetCameraInfo in _cameraInfoList)
                {
                    if (_ctlCameraInfoList.TryGetValue(targetCameraInfo.Key, out targetCtlCameraInfo))
                    {
                        targetCameraInfo.Value.CameraName = targetCtlCameraInfo.CameraName.Text;
                        // If the pan/tilt combo has no selection, for example because the saved
                        // value matched none of its items, SelectedValue is null and the model
                        // keeps its previous value instead of failing on the cast.
                        targetCameraInfo.Value.PanTiltType = targetCtlCameraInfo.PanTiltType.SelectedValue == null
                            ? targetCameraInfo.Value.PanTiltType : (int)targetCtlCameraInfo.PanTiltType.SelectedValue;
                        targetCameraInfo.Value.GetTarget = (int)targetCtlCameraInfo.GetTarget.SelectedValue;

                        //ライブ取得モードを[live]に設定した場合、配信形式は非配信でなく、レコーダー配信に設定する。
                        if ((int)targetCtlCameraInfo.GetTarget.SelectedValue == 1)
                        {
                            // The compression combo feeds one of two model fields depending on the
                            // selected target. The target value 1 stores it as CompressType; any
                            // other value stores it as FtpPortNo.
                            targetCameraInfo.Value.CompressType = (int)targetCtlCameraInfo.CompressType.SelectedValue;
                        }
                        else //ライブ取得モードを[NAS]に設定した場合
                        {
                            // FtpPortNo is also the value that SetCompresstypeItem looks for when
                            // it rebuilds the list outside the LIVE branch, so the saved choice is
                            // found again the next time the form opens.
                            targetCameraInfo.Value.FtpPortNo = (int)targetCtlCameraInfo.CompressType.SelectedValue;
                        }
                        targetCameraInfo.Value.ResolutionType = (int)targetCtlCameraInfo.ResolutionType.SelectedValue;
                        // The frame-rate combo holds tenths of a frame per second as integers.
                        // Dividing by 10f restores the float; for example, item 75 becomes 7.5 and
                        // item 300 becomes 30.0.
                        targetCameraInfo.Value.FrameRate = (int)targetCtlCameraInfo.FrameRate.SelectedValue / (float)10;
                        targetCameraInfo.Value.StreamType = (int)targetCtlCameraInfo.StreamType.SelectedValue;
                        targetCameraInfo.Value.IPAddress = targetCtlCameraInfo.IpAddress.Text;
                    }
                }
                // DialogResult.OK tells the caller that the models were updated. Close then ends
                // the dialog.
                this.DialogResult = DialogResult.OK;
                this.Close();
                // The cursor is restored after Close, as it is on the two early-return paths.
                Cursor.Current = currentCursor;
            }
        }
        /// <summary>
		/// 【コンボボックス変更時】カメラ設定グループ内のカメラ取得先タイプ選択値変更イベント
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベント情報</param>
        private void cboGetTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both handlers are detached for every group first, because assigning DataSource or
            // SelectedValue below raises SelectedIndexChanged. Without this, a refresh would
            // re-enter these handlers, and so would the forced switch back to LIVE that
            // SetCompresstypeItem can make.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.cboGetTarget_SelectedIndexChanged()");
            //変更通知したコンボボックスの取得
            ComboBox cmb_GetTarget = (ComboBox)sender;

            //イベントハンドラ解除
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                //カメラ取得先タイプ変更時
                targetCameraControlGroup.Value.GetTarget.SelectedIndexChanged -=
                    new EventHandler(cboGetTarget_SelectedIndexChanged);
                //圧縮指定　取得方法変更時
                targetCameraControlGroup.Value.CompressType.SelectedIndexChanged -=
                    new EventHandler(cboCompressType_SelectedIndexChanged);
            }

            // The group is found by comparing control Names with the sender. Every group whose
            // target combo has the same Name is refreshed, so the names have to differ between
            // groups.
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                if (targetCameraControlGroup.Value.GetTarget.Name.Equals(cmb_GetTarget.Name))
                {
                    //対象のカメラ情報を取得
                    CameraModel targetCameraInfo;
                    // Compression, resolution, frame rate and stream mode are rebuilt in that
                    // order, because each later step reads the compression combo that the earlier
                    // step selected. The target combo itself is not rebuilt. Groups without a
                    // camera model are skipped.
                    if (_cameraInfoList.TryGetValue(targetCameraControlGroup.Key, out targetCameraInfo))
                    {
                        //カメラ取得先タイプ（圧縮指定　取得方法）
                        SetCompresstypeItem(targetCameraControlGroup, targetCameraInfo);
                        //解像度
                        SetResolutionTypeItem(targetCameraControlGroup, targetCameraInfo);
                        //フレームレート
                        SetFrameRateItem(targetCameraControlGroup, targetCameraInfo);
                        //ストリームモード
                        SetStreamModeItem(targetCameraControlGroup, targetCameraInfo);
                    }
                }
            }

            //イベントハンドラ登録
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                //カメラ取得先タイプ変更時
                targetCameraControlGroup.Value.GetTarget.SelectedIndexChanged +=
                    new EventHandler(cboGetTarget_SelectedIndexChanged);
                //圧縮指定　取得方法変更時
                targetCameraControlGroup.Value.CompressType.SelectedIndexChanged +=
                    new EventHandler(cboCompressType_SelectedIndexChanged);
            }
        }
        /// <summary>
		/// 【コンボボックス変更時】カメラ設定グループ内のカメラ取得先　圧縮指定　取得方法　選択値変更イベント
		/// </summary>
		/// <param name="sender">呼び出し元</param>
		/// <param name="e">イベント情報</param>
        private void cboCompressType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This handler uses the same detach, refresh and reattach pattern as the target
            // handler. Only the three steps that depend on the compression choice are rerun; the
            // compression list itself is left as it is.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.cboCompressType_SelectedIndexChanged()");
            //変更通知したコンボボックスの取得
            ComboBox cmb_CompressType = (ComboBox)sender;

            //イベントハンドラ解除
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                //カメラ取得先タイプ変更時
                targetCameraControlGroup.Value.GetTarget.SelectedIndexChanged -=
                    new EventHandler(cboGetTarget_SelectedIndexChanged);
                //圧縮指定　取得方法変更時
                targetCameraControlGroup.Value.CompressType.SelectedIndexChanged -=
                    new EventHandler(cboCompressType_SelectedIndexChanged);
            }

            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                // The matching group is found by control Name, as in the target handler.
                if (targetCameraControlGroup.Value.CompressType.Name.Equals(cmb_CompressType.Name))
                {
                    //対象のカメラ情報を取得
                    CameraModel targetCameraInfo;
                    if (_cameraInfoList.TryGetValue(targetCameraControlGroup.Key, out targetCameraInfo))
                    {
                        //解像度
                        SetResolutionTypeItem(targetCameraControlGroup, targetCameraInfo);
                        //フレームレート
                        SetFrameRateItem(targetCameraControlGroup, targetCameraInfo);
                        //ストリームモード
                        SetStreamModeItem(targetCameraControlGroup, targetCameraInfo);
                    }
                }
            }

            //イベントハンドラ登録
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                //カメラ取得先タイプ変更時
                targetCameraControlGroup.Value.GetTarget.SelectedIndexChanged +=
                    new EventHandler(cboGetTarget_SelectedIndexChanged);
                //圧縮指定　取得方法変更時
                targetCameraControlGroup.Value.CompressType.SelectedIndexChanged +=
                    new EventHandler(cboCompressType_SelectedIndexChanged);
            }
        }
        /// <summary>
		/// 画面に取得したカメラ情報を設定する
		/// </summary>
        private void SetCameraInfoList()
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.SetCameraInfoList()");
            CameraModel targetCameraInfo;

            string beforeName;
            string afterName;
            // This runs once at load for every control group. Groups whose key has no camera model
            // are left unbound and get every control disabled, which is also why btnOk_Click never
            // reads them.
            foreach (KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup in _ctlCameraInfoList)
            {
                // Each combo gets its own Clone of the shared item array. This is a shallow copy:
                // a new array holding the same items. WinForms keeps one currency manager per data
                // source object within a binding context, so binding the same array to several
                // combos would make their selections move together.
                if (_cameraInfoList.TryGetValue(targetCameraControlGroup.Key, out targetCameraInfo))
                {
                    //カメラ名
                    targetCameraControlGroup.Value.CameraName.Text = targetCameraControlGroup.Value.CameraName.Equals(null) ?
                                                                     "" : targetCameraInfo.CameraName;
                    //カタログ名
                    //Null の場合、ノーカタログを表示する
                    beforeName = targetCameraInfo.DispCatalogName == null ? 
                                 _resourceManager.GetString("EQP_CTL_MAIN_CAMERA_NON_CATALOG_NAME") : targetCameraInfo.DispCatalogName;
                    // A null display catalog name is first replaced with the resource text for a
                    // camera without a catalog. Whichever name results is passed through
                    // NameChangeManager before it is shown.
                    afterName = NameChangeManager.Instance.GetAfterName(beforeName);
                    targetCameraControlGroup.Value.DispCatalogName.Text =afterName;

                    //パン/チルトデバイスタイプを作成
                    targetCameraControlGroup.Value.PanTiltType.DataSource = _panTiltTypeItems.Clone();
                    //パン/チルトデバイスタイプ
                    targetCameraControlGroup.Value.PanTiltType.SelectedValue = targetCameraInfo.PanTiltType;
                    //カメラ取得先タイプ
                    SetGetTargetItem(targetCameraControlGroup, targetCameraInfo);
                    //圧縮指定　取得方法
                    SetCompresstypeItem(targetCameraControlGroup, targetCameraInfo);
                    //解像度
                    SetResolutionTypeItem(targetCameraControlGroup, targetCameraInfo);
                    //フレームレート
                    SetFrameRateItem(targetCameraControlGroup, targetCameraInfo);
                    //ストリームモード
                    SetStreamModeItem(targetCameraControlGroup, targetCameraInfo);
                    //IPアドレス
                    targetCameraControlGroup.Value.IpAddress.Text = targetCameraInfo.IPAddress == null ?
                                                                    "" : targetCameraInfo.IPAddress;
                }
                else
                {
                    //該当するカメラ情報が無い場合
                    //カメラ名
                    targetCameraControlGroup.Value.CameraName.Enabled = false;
                    //カタログ名
                    targetCameraControlGroup.Value.DispCatalogName.Enabled = false;
                    //パン/チルトデバイスタイプ
                    targetCameraControlGroup.Value.PanTiltType.Enabled = false;
                    //カメラ取得先タイプ
                    targetCameraControlGroup.Value.GetTarget.Enabled = false;
                    //圧縮指定　取得方法
                    targetCameraControlGroup.Value.CompressType.Enabled = false;
                    //解像度
                    targetCameraControlGroup.Value.ResolutionType.Enabled = false;
                    //フレームレート
                    targetCameraControlGroup.Value.FrameRate.Enabled = false;
                    //IPアドレス
                    targetCameraControlGroup.Value.IpAddress.Enabled = false;
                    //ストリームモード
                    targetCameraControlGroup.Value.StreamType.Enabled = false;
                }
            }
        }
        /// <summary>
		/// カメラ取得先タイプ　選択値の設定を行います
		/// </summary>
		/// <param name="targetCameraControlGroup">カメラ設定グループリスト</param>
		/// <param name="targetCameraInfo">カメラ情報リスト</param>
        private void SetGetTargetItem(KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup, CameraModel targetCameraInfo)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.SetGetTargetItem()");

            //カメラ取得先タイプ（圧縮指定　取得方法）を作成
            targetCameraControlGroup.Value.GetTarget.DataSource = _liveGetTargetItems.Clone();

            // A camera whose CatalogName equals CATALOG_NAME_OTHER is pinned to LIVE with the
            // combo disabled. Any other camera shows its saved GetTarget and can be changed.
            // SetCompresstypeItem reads this selection, so this call must come first.
            if (targetCameraInfo.CatalogName.Equals(CATALOG_NAME_OTHER))
            {
                //その他カタログの場合
                targetCameraControlGroup.Value.GetTarget.SelectedValue = (int)GetTargetCode.LIVE;
                targetCameraControlGroup.Value.GetTarget.Enabled = false;
            }
            else
            {
                targetCameraControlGroup.Value.GetTarget.SelectedValue = targetCameraInfo.GetTarget;
                targetCameraControlGroup.Value.GetTarget.Enabled = true;
            }
        }
        /// <summary>
		/// 圧縮指定　取得方法　選択値の設定を行います
		/// </summary>
		/// <param name="targetCameraControlGroup">カメラ設定グループリスト</param>
		/// <param name="targetCameraInfo">カメラ情報リスト</param>
        private void SetCompresstypeItem(KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup, CameraModel targetCameraInfo)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.SetCompresstypeItem()");
            //[ライブ]の場合
            if ((int)targetCameraControlGroup.Value.GetTarget.SelectedValue == (int)GetTargetCode.LIVE)
            {
                // In the LIVE case the list holds only the saved CompressType, selected and
                // disabled, so that stored value passes through OK unchanged.
                CompressTypeItem[] compressTypeItems = { new CompressTypeItem(targetCameraInfo.CompressType) };
                int indexValue = compressTypeItems[0].ItemValue;
                //圧縮指定　取得方法が使用できないようにする
                bool generalCodeState = false;
                //圧縮指定　取得方法　設定
                targetCameraControlGroup.Value.CompressType.DataSource = compressTypeItems;
                //圧縮指定　取得方法　選択値　設定
                targetCameraControlGroup.Value.CompressType.SelectedValue = indexValue;
                //圧縮指定　取得方法　使用可否　設定
                targetCameraControlGroup.Value.CompressType.Enabled = generalCodeState;
            }
            else //[NAS]の場合
            {
                // Outside LIVE, the method first decides whether switching away from LIVE is
                // permitted.
                CheckGetTargetResult checkGetTargetResult;
                //保存済み値が無い場合は、カメラ取得先タイプの切り替え可否をチェックしない
                if (targetCameraControlGroup.Value.CompressType.DataSource == null)
                {
                    // CompressType.DataSource is still null only on the first call for a group,
                    // during SetCameraInfoList at load, because every branch of this method
                    // assigns an array to it. The stored target is then accepted without
                    // contacting the camera. Every later call, triggered by a user change of
                    // target, goes through CheckGetTarget.
                    checkGetTargetResult = CheckGetTargetResult.AllowSwitch;
                }
                else
                {
                    //カメラ取得先タイプの切り替え可否のチェックと、
                    //レコーダー下カメラのCapability情報取得を行う
                    checkGetTargetResult = CheckGetTarget(targetCameraInfo);
                }

                // Both AllowSwitch and AllowSwitchAndGetCapability take this branch. The choices
                // come from capability data keyed by DispCatalogName when the equipment type
                // reports CapabilityInfo as "True", and otherwise from catalog data keyed by
                // CatalogName. The resolution, frame-rate and stream steps repeat the same rule.
                if (checkGetTargetResult != CheckGetTargetResult.ProhibitSwitch)
                {
                    //カタログ情報から圧縮指定を取得
                    Collection<CompressType> compressTypeCollection =
                        "True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo") ?
                        CapabilityInfoCommon.GetCompressTypes(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo) :
                        CatalogInfoCommon.GetCompressTypes(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo);

                    // With two or more choices the combo is enabled. With one choice or none, it
                    // falls back to a single disabled item holding the saved FtpPortNo, so the
                    // stored value is kept even when the source lists nothing.
                    if (compressTypeCollection.Count >= 2)
                    {
                        //処理値がタイプの値に含まれているか判定して置く
                        CompressTypeItem[] compressTypeItems = new CompressTypeItem[compressTypeCollection.Count];
                        bool getCompressType = false;
                        for (int i = 0; i < compressTypeCollection.Count; ++i)
                        {
                            compressTypeItems[i] = new CompressTypeItem((int)compressTypeCollection[i]);
                            // This records whether the saved FtpPortNo is among the offered
                            // values, which the selection below depends on.
                            if (compressTypeItems[i].ItemValue == targetCameraInfo.FtpPortNo) { getCompressType = true; }
                        }

                        //判定における分岐
                        int indexValue;
                        // The saved FtpPortNo is reselected only if it is offered and no
                        // capability data was just fetched. Otherwise a saved CompressType other
                        // than COMPRESSTYPE_NONE is used. If CompressType is COMPRESSTYPE_NONE, it
                        // is replaced by the default from the same source the list came from, with
                        // no message. For example, with FtpPortNo missing from the list and
                        // CompressType at COMPRESSTYPE_NONE, the source's default compression is
                        // selected.
                        if (getCompressType && checkGetTargetResult != CheckGetTargetResult.AllowSwitchAndGetCapability) 
                        { indexValue = targetCameraInfo.FtpPortNo; }
                        else
                        {
                            //16/04/20　圧縮種別がオフだった場合、デフォルト値をメッセージなしに選択する
                            if ("True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                            {
                                if (targetCameraInfo.CompressType == (int)CompressTypeCode.COMPRESSTYPE_NONE)
                                { indexValue = (int)CapabilityInfoCommon.GetDefaultCompressType(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo); }
                                else
                                { indexValue = targetCameraInfo.CompressType; }
                            }
                            else
                            {
                                if (targetCameraInfo.CompressType == (int)CompressTypeCode.COMPRESSTYPE_NONE)
                                { indexValue = (int)CatalogInfoCommon.GetDefaultCompressType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo); }
                                else
                                { indexValue = targetCameraInfo.CompressType; }
                            }
                        }
                        
                        //圧縮指定　取得方法　設定
                        targetCameraControlGroup.Value.CompressType.DataSource = compressTypeItems;
                        //圧縮指定　取得方法　選択値　設定
                        targetCameraControlGroup.Value.CompressType.SelectedValue = indexValue;
                        //圧縮指定　取得方法　使用可否　設定
                        targetCameraControlGroup.Value.CompressType.Enabled = true;
                    }
                    else
                    {
                        //処理値を既存処理に適合させる
                        CompressTypeItem[] compressTypeItems = { new CompressTypeItem(targetCameraInfo.FtpPortNo) };

                        // The single item is built from FtpPortNo, selected, and disabled so that
                        // the user cannot change it.
                        int indexValue = compressTypeItems[0].ItemValue;
                        //圧縮指定　取得方法が使用できないようにする
                        bool generalCodeState = false;
                        //圧縮指定　取得方法　設定
                        targetCameraControlGroup.Value.CompressType.DataSource = compressTypeItems;
                        //圧縮指定　取得方法　選択値　設定
                        targetCameraControlGroup.Value.CompressType.SelectedValue = indexValue;
                        //圧縮指定　取得方法　使用可否　設定
                        targetCameraControlGroup.Value.CompressType.Enabled = generalCodeState;
                    }
                }
                else
                {
                    // Switching is prohibited. The target combo is forced back to LIVE, which does
                    // not re-enter the handler because the callers detached it. Compression
                    // shrinks to the saved CompressType and is disabled, and a message tells the
                    // user that the target could not be set. The later resolution, frame-rate and
                    // stream steps then see LIVE.
                    targetCameraControlGroup.Value.GetTarget.SelectedValue = (int)GetTargetCode.LIVE;
                    //圧縮指定　取得方法常時不可
                    CompressTypeItem[] compressTypeItems = { new CompressTypeItem(targetCameraInfo.CompressType) };
                    int indexValue = compressTypeItems[0].ItemValue;
                    //圧縮指定　取得方法が使用できないようにする
                    bool generalCodeState = false;
                    //圧縮指定　取得方法　設定
                    targetCameraControlGroup.Value.CompressType.DataSource = compressTypeItems;
                    //圧縮指定　取得方法　選択値　設定
                    targetCameraControlGroup.Value.CompressType.SelectedValue = indexValue;
                    //圧縮指定　取得方法　使用可否　設定
                    targetCameraControlGroup.Value.CompressType.Enabled = generalCodeState;

                    //NASが選べない旨を表示する
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NOT_SET_GETTARGET"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_GETTING_ERROR"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1,
                                    0);
                }
            }
        }
        /// <summary>
		/// カメラ取得先タイプの切り替え可否のチェックと、
        /// レコーダー下カメラのCapability情報取得を行う
		/// </summary>
		/// <param name="targetCameraInfo">カメラ情報リスト</param>
		/// <returns>カメラ取得先タイプの切り替え可否　チェック結果</returns>
        private CheckGetTargetResult CheckGetTarget(CameraModel targetCameraInfo)
        {
            //レコーダー下カメラのCapability情報取得有無が無効の場合は切り替え可能
            if ("False" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
            {
                // Only the exact string "False" from the equipment type ends the check here. Any
                // other value, including "True", continues.
                return CheckGetTargetResult.AllowSwitch;
            }

            //Capability情報が取得されている場合はその時点で判定可能
            if (CapabilityInfoCommon.ExistCapabilityInfo(targetCameraInfo.DispCatalogName))
            {
                // Capability data already held for this display catalog name settles the question
                // without contacting the camera.
                return CheckGetTargetResult.AllowSwitch;
            }

            //処理中カーソルの押下
            Cursor currentCursor = Cursor.Current;
            // From here on the camera is contacted over HTTP with the model's address, port and
            // credentials. The wait cursor is restored just before the single return at the end.
            Cursor.Current = Cursors.WaitCursor;

            //ここから先はカメラにアクセスする
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace,
                        "MiddleItemEquipmentCameraSettingForm.SetCompresstypeItem() " +
                        "レコーダー下カメラのCapability情報取得開始");

            //返答用
            CheckGetTargetResult result = CheckGetTargetResult.ProhibitSwitch;

            //HTTP接続用
            HttpConnection http = new HttpConnection(targetCameraInfo.IPAddress, targetCameraInfo.HttpPortNo, null, 0, false,
                                                     targetCameraInfo.CameraLogId, targetCameraInfo.CameraLogPass);

            //GetInfo.cgiを送信
            GetInfoData getInfoResult = GetInfoCgiSender.SendGetInfoCgiForCapability(http);

            //正常かどうか判断
            if (getInfoResult.Result == CatalogInfoCallCgiResult.OK)
            {
                //GetInfo.cgiの結果のバージョンを上書き
                targetCameraInfo.VersionNo = getInfoResult.Item.Version;

                //capaInfo.cgiを送信
                CapabilityInfoItem capabilityInfoItem = CapabilityCgiSender.Send(http);

                //レスポンスの状態判定
                if (capabilityInfoItem.Result == CapabilityCgiResult.OK)
                {
                    //カメラが接続されているかチェック
                    if (CapabilityInfoCommon.CheckCamera(capabilityInfoItem.ConvertedData))
                    {
                        //dataのパン/チルトデバイスタイプ、圧縮設定がデフォルト値と一致するか判定
                        if (CapabilityInfoCommon.CheckDefaultPanTiltType(capabilityInfoItem.ConvertedData) &&
                            CapabilityInfoCommon.CheckDefaultCompressType(capabilityInfoItem.ConvertedData))
                        {
                            //Capability情報を仮格納
                            CapabilityInfoManager.Instance.AddTemp(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo,
                                                                   capabilityInfoItem.Data);
                            //切り替え可能かつ取得成功
                            result = CheckGetTargetResult.AllowSwitchAndGetCapability;
                        }
                    }
                    else
                    {
                        // Capability data that does not describe a camera is discarded, and the
                        // result stays ProhibitSwitch.
                        APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Trace, "workProgressDialog_DoWork " +
                                                        "★Capability情報がカメラ以外の為破棄");
                    }
                }
            } 

            //処理中カーソルの押下解除
            Cursor.Current = currentCursor;

            // AllowSwitchAndGetCapability is returned only when GetInfo succeeds, the capability
            // request succeeds, the data describes a camera, and both default checks pass; the
            // data is then stored as temporary capability info. Every other path returns
            // ProhibitSwitch, although VersionNo has already been overwritten whenever GetInfo
            // succeeded.
            return result;
        }
        /// <summary>
		/// 解像度　選択値の設定を行います
		/// </summary>
		/// <param name="targetCameraControlGroup">カメラ設定グループリスト</param>
		/// <param name="targetCameraInfo">カメラ情報リスト</param>
        private void SetResolutionTypeItem(KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup, CameraModel targetCameraInfo)
        {
            // Resolution is selectable only when the target is NAS and compression is
            // COMPRESSTYPE_NONE. Any other combination shows a single disabled item. This step
            // reads the two combos set by the target and compression steps, so it must run after
            // them.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.SetResolutionTypeItem()");
            
            //[NAS]かつ[非配信]の場合
            if ((int)targetCameraControlGroup.Value.GetTarget.SelectedValue == (int)GetTargetCode.NAS &&
                (int)targetCameraControlGroup.Value.CompressType.SelectedValue == (int)CompressTypeCode.COMPRESSTYPE_NONE)
            {
                //カタログ情報から解像度を取得
                Collection<ResolutionType> resolutionTypeCollection =
                    "True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo") ?
                    CapabilityInfoCommon.GetResolutionTypes(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo) :
                    CatalogInfoCommon.GetResolutionTypes(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo);
                // With two or more choices the combo is enabled. Otherwise it shows only the saved
                // ResolutionType, disabled.
                if (resolutionTypeCollection.Count >= 2)
                {
                    //処理値がタイプの値に含まれているか判定して置く
                    ResolutionTypeItem[] resolutionTypeItems = new ResolutionTypeItem[resolutionTypeCollection.Count];
                    bool getResolutionType = false;
                    for (int i = 0; i < resolutionTypeCollection.Count; i++)
                    {
                        resolutionTypeItems[i] = new ResolutionTypeItem((int)resolutionTypeCollection[i]);
                        // This records whether the saved ResolutionType is among the offered
                        // values.
                        if (resolutionTypeItems[i].ItemValue == targetCameraInfo.ResolutionType) { getResolutionType = true; }
                    }
                    // Array.Sort uses ResolutionTypeItem's own ordering, so the resolution list is
                    // shown sorted, while the frame-rate and stream lists keep their source order.
                    Array.Sort(resolutionTypeItems);

                    //判定における分岐
                    int indexValue;
                    // The saved resolution is kept only when FtpPortNo equals
                    // CameraFtpPortNo.NONEUSE and the value is offered. Otherwise the default from
                    // the matching source is selected, with no message.
                    if ( targetCameraInfo.FtpPortNo == (int)CameraFtpPortNo.NONEUSE && getResolutionType == true )
                    { indexValue = targetCameraInfo.ResolutionType; }
                    else
                    {
                        //16/04/20　解像度がオフだった場合、デフォルト値をメッセージなしに選択する
                        if ("True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        { indexValue = (int)CapabilityInfoCommon.GetDefaultResolutionType(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo); }
                        else
                        { indexValue = (int)CatalogInfoCommon.GetDefaultResolutionType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo); }
                    }
                    
                    //解像度　設定
                    targetCameraControlGroup.Value.ResolutionType.DataSource = resolutionTypeItems;
                    //解像度　選択値　設定
                    targetCameraControlGroup.Value.ResolutionType.SelectedValue = indexValue;
                    //解像度　使用可否　設定
                    targetCameraControlGroup.Value.ResolutionType.Enabled = true;
                }
                else
                {
                    //処理値を既存処理に適合させる
                    ResolutionTypeItem[] resolutionTypeItems = { new ResolutionTypeItem(targetCameraInfo.ResolutionType) };
                    int indexValue = resolutionTypeItems[0].ItemValue;
                    //解像度が使用できないようにする
                    bool resolutionState = false;
                    //解像度　設定
                    targetCameraControlGroup.Value.ResolutionType.DataSource = resolutionTypeItems;
                    //解像度　選択値　設定
                    targetCameraControlGroup.Value.ResolutionType.SelectedValue = indexValue;
                    //解像度　使用可否　設定
                    targetCameraControlGroup.Value.ResolutionType.Enabled = resolutionState;
                }
            }
            else
            {
                //解像度を常時不可
                ResolutionTypeItem[] resolutionTypeItems = { new ResolutionTypeItem(0) };
                // This single disabled item has the value 0, which btnOk_Click then writes into
                // the model's ResolutionType for that camera.
                int indexValue = resolutionTypeItems[0].ItemValue;
                //解像度が使用できないようにする
                bool resolutionState = false;
                //解像度　設定
                targetCameraControlGroup.Value.ResolutionType.DataSource = resolutionTypeItems;
                //解像度　選択値　設定
                targetCameraControlGroup.Value.ResolutionType.SelectedValue = indexValue;
                //解像度　使用可否　設定
                targetCameraControlGroup.Value.ResolutionType.Enabled = resolutionState;
            }
        }
        /// <summary>
		/// フレームレート　選択値の設定を行います
		/// </summary>
		/// <param name="targetCameraControlGroup">カメラ設定グループリスト</param>
		/// <param name="targetCameraInfo">カメラ情報リスト</param>
        private void SetFrameRateItem(KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup, CameraModel targetCameraInfo)
        {
            // Frame rate uses the same NAS plus COMPRESSTYPE_NONE condition as resolution. Values
            // are handled in tenths so that float rates fit integer combo values. In every other
            // case a single shared UnknownItem is shown, disabled.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.SetFrameRateItem()");

            //[NAS]かつ[非配信]の場合
            if ((int)targetCameraControlGroup.Value.GetTarget.SelectedValue == (int)GetTargetCode.NAS &&
                (int)targetCameraControlGroup.Value.CompressType.SelectedValue == (int)CompressTypeCode.COMPRESSTYPE_NONE)
            {
                //カタログ情報からフレームレートを取得
                Collection<float> frameRateCollection =
                    "True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo") ?
                    CapabilityInfoCommon.GetFrameRates(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo) :
                    CatalogInfoCommon.GetFrameRates(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo);
                // With two or more rates the combo is enabled. Otherwise it shows only the saved
                // rate, disabled.
                if (frameRateCollection.Count >= 2)
                {

                    //処理値がタイプの値に含まれているか判定して置く
                    FrameRateItem[] frameRateItems = new FrameRateItem[frameRateCollection.Count];
                    bool getFrameRate = false;
                    for (int i = 0; i < frameRateCollection.Count; i++)
                    {
                        // Each float rate is multiplied by 10 and truncated to an int, for example
                        // 7.5 to 75 and 30 to 300. The saved FrameRate is scaled the same way, so
                        // the membership test compares integers.
                        frameRateItems[i] = new FrameRateItem((int)(frameRateCollection[i] * 10L));
                        if (frameRateItems[i].ItemValue.Equals((int)(targetCameraInfo.FrameRate * 10L))) { getFrameRate = true; }
                    }

                    //判定における分岐
                    int indexValue;
                    // The saved rate is kept when FtpPortNo is NONEUSE and its tenths value is
                    // offered. Otherwise the default rate, also converted to tenths, is selected.
                    if (targetCameraInfo.FtpPortNo == (int)CameraFtpPortNo.NONEUSE && getFrameRate == true) 
                    { indexValue = (int)(targetCameraInfo.FrameRate * 10L); }
                    else
                    {
                        //16/04/20　フレームレートがオフだった場合、デフォルト値をメッセージなしに選択する
                        if ("True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        { indexValue = (int)(CapabilityInfoCommon.GetDefaultFrameRate(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo) * 10L); }
                        else
                        { indexValue = (int)(CatalogInfoCommon.GetDefaultFrameRate(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo) * 10L); }
                    }

                    //フレームレート　設定
                    targetCameraControlGroup.Value.FrameRate.DataSource = frameRateItems;
                    //フレームレート　選択値　設定
                    targetCameraControlGroup.Value.FrameRate.SelectedValue = indexValue;
                    //フレームレート　使用可否　設定
                    targetCameraControlGroup.Value.FrameRate.Enabled = true;
                }
                else
                {
                    //処理値を既存処理に適合させる
                    FrameRateItem[] frameRateItems = { new FrameRateItem((int)(targetCameraInfo.FrameRate * 10L)) };
                    // The single item is the saved rate in tenths, disabled so that the user
                    // cannot change it.
                    int indexValue = frameRateItems[0].ItemValue;
                    //フレームレートが使用できないようにする
                    bool frameRateState = false;
                    //フレームレート　設定
                    targetCameraControlGroup.Value.FrameRate.DataSource = frameRateItems;
                    //フレームレート　選択値　設定
                    targetCameraControlGroup.Value.FrameRate.SelectedValue = indexValue;
                    //フレームレート　使用可否　設定
                    targetCameraControlGroup.Value.FrameRate.Enabled = frameRateState;
                }
            }
            else
            {
                //フレームレートを常時不可
                UnknownItem[] frameRateItems = { _unknownItems[0] };
                //フレームレート　設定
                targetCameraControlGroup.Value.FrameRate.DataSource = frameRateItems;
                //フレームレート　選択値　設定
                targetCameraControlGroup.Value.FrameRate.SelectedValue = frameRateItems[0].ItemValue;
                //フレームレート　使用可否　設定
                targetCameraControlGroup.Value.FrameRate.Enabled = false;
           }
        }
        /// <summary>
		/// ストリームモード　選択値の設定を行います
		/// </summary>
		/// <param name="targetCameraControlGroup">カメラ設定グループリスト</param>
		/// <param name="targetCameraInfo">カメラ情報リスト</param>
        private void SetStreamModeItem(KeyValuePair<int, ctlCameraInfo> targetCameraControlGroup, CameraModel targetCameraInfo)
        {
            // Stream mode is the complement of resolution and frame rate: it is selectable only
            // for NAS with a compression other than COMPRESSTYPE_NONE. Otherwise a single disabled
            // item with the value 0 is shown.
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentCameraSettingForm.SetStreamModeItem()");

            //[NAS]かつ[配信]の場合
            if ((int)targetCameraControlGroup.Value.GetTarget.SelectedValue == (int)GetTargetCode.NAS &&
                (int)targetCameraControlGroup.Value.CompressType.SelectedValue != (int)CompressTypeCode.COMPRESSTYPE_NONE)
            {
                //カタログ情報からストリームモードを取得
                Collection<StreamType> streamTypeCollection =
                    "True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo") ?
                    CapabilityInfoCommon.GetStreamTypes(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo) :
                    CatalogInfoCommon.GetStreamTypes(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo);
                // With two or more choices the combo is enabled. Otherwise it shows only the saved
                // StreamType, disabled.
                if (streamTypeCollection.Count >= 2)
                {
                    //処理値がタイプの値に含まれているか判定して置く
                    StreamTypeItem[] streamTypeItems = new StreamTypeItem[streamTypeCollection.Count];
                    bool getStreamType = false;
                    for (int i = 0; i < streamTypeCollection.Count; i++)
                    {
                        streamTypeItems[i] = new StreamTypeItem((int)streamTypeCollection[i]);
                        // This records whether the saved StreamType is among the offered values.
                        if (streamTypeItems[i].ItemValue == targetCameraInfo.StreamType) { getStreamType = true; }
                    }

                    //判定における分岐
                    int indexValue;
                    // The saved stream type is kept when FtpPortNo is not NONEUSE, which is the
                    // opposite test from resolution and frame rate, and when the value is offered.
                    // Otherwise the source's default stream type is selected.
                    if (targetCameraInfo.FtpPortNo != (int)CameraFtpPortNo.NONEUSE && getStreamType == true)
                    { indexValue = targetCameraInfo.StreamType; }
                    else
                    {
                        //16/04/20　ストリームモードがオフだった場合、デフォルト値をメッセージなしに選択する
                        if ("True" == EquipmentManager.Instance.GetEquipmentType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo).GetInfo("CapabilityInfo"))
                        { indexValue = (int)CapabilityInfoCommon.GetDefaultStreamType(targetCameraInfo.DispCatalogName, targetCameraInfo.VersionNo); }
                        else
                        { indexValue = (int)CatalogInfoCommon.GetDefaultStreamType(targetCameraInfo.CatalogName, targetCameraInfo.VersionNo); }
                    }
                    
                    //ストリームモード　設定
                    targetCameraControlGroup.Value.StreamType.DataSource = streamTypeItems;
                    //ストリームモード　選択値　設定
                    targetCameraControlGroup.Value.StreamType.SelectedValue = indexValue;
                    //ストリームモード　使用可否　設定
                    targetCameraControlGroup.Value.StreamType.Enabled = true;
                }
                else
                {
                    //処理値を既存処理に適合させる
                    StreamTypeItem[] streamTypeItems = { new StreamTypeItem(targetCameraInfo.StreamType) };
                    // The single item is the saved StreamType, disabled so that the user cannot
                    // change it.
                    int indexValue = streamTypeItems[0].ItemValue;
                    //ストリームモードが使用できないようにする
                    bool streamTypeState = false;
                    //ストリームモード　設定
                    targetCameraControlGroup.Value.StreamType.DataSource = streamTypeItems;
                    //ストリームモード　選択値　設定
                    targetCameraControlGroup.Value.StreamType.SelectedValue = indexValue;
                    //ストリームモード　使用可否　設定
                    targetCameraControlGroup.Value.StreamType.Enabled = streamTypeState;
                }
            }
            else
            {
                //ストリームモードを常時不可
                StreamTypeItem[] streamTypeItems = { new StreamTypeItem(0) };
                // This single disabled item has the value 0, which btnOk_Click then writes into
                // the model's StreamType for that camera.
                int indexValue = streamTypeItems[0].ItemValue;
                //ストリームモードが使用できないようにする
                bool streamTypeState = false;
                //ストリームモード　設定
                targetCameraControlGroup.Value.StreamType.DataSource = streamTypeItems;
                //ストリームモード　選択値　設定
                targetCameraControlGroup.Value.StreamType.SelectedValue = indexValue;
                //ストリームモード　使用可否　設定
                targetCameraControlGroup.Value.StreamType.Enabled = streamTypeState;
            }
        }
        #endregion
    }
}
