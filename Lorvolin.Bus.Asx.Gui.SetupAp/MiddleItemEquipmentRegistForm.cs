/*
 * Runs a modal dialog that registers a new device or edits an existing one, with the mode chosen
 * by constructor. The Load handler fills the controls from a working EquipmentModel. Get Info
 * validates the address and port, fetches model and camera data from the device behind a progress
 * dialog, and writes them into the model. The camera dialog adjusts that data, and the
 * _cameraSetting flag records whether it still holds fresh catalog values or values already set.
 * Set validates all input, copies the fields into the model and saves it through the virtual add
 * or update, closing with OK; subclasses override the virtual members to change device type,
 * title, name, camera dialog and save calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器（レコーダー）登録画面クラス
    /// </summary>
    /// <remarks>
    /// 機器名・アドレス・ポートを入力し、機器から機種・カメラの情報を取得して
    /// カメラ設定画面で確認したうえで登録する。エンコーダ・単独カメラの登録画面はこのクラスを継承する。
    /// </remarks>
    public partial class MiddleItemEquipmentRegistForm : Form
    {
        #region 定数

        /// <summary>機器名の最大文字数</summary>
        private const int MAX_EQUIPMENT_NAME_LENGTH = 16;
        /// <summary>アドレスの最大文字数</summary>
        private const int MAX_ADDRESS_LENGTH = 255;
        /// <summary>ポート番号の最大桁数</summary>
        private const int MAX_PORT_LENGTH = 5;
        /// <summary>ポート番号の初期値</summary>
        private const int DEFAULT_HTTP_PORT_NO = 80;
        /// <summary>FTP ポート番号の初期値（レコーダー）</summary>
        private const int DEFAULT_FTP_PORT_NO = 21;
        /// <summary>カメラ設定：新規（カタログの初期値から始める）</summary>
        protected const int CAMERA_SETTING_NEW = 0;
        /// <summary>カメラ設定：設定済み（保持している値から始める）</summary>
        protected const int CAMERA_SETTING_ALREADY = 1;

        #endregion 定数

        #region フィールド

        /// <summary>リソースファイル</summary>
        protected readonly ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentRegistForm).Assembly);

        /// <summary>設定タイプ</summary>
        protected SetupEditType _EditType;

        /// <summary>機器設定ロジック</summary>
        protected EquipmentSetting _eqSetting = new EquipmentSetting();

        /// <summary>編集中の機器情報（変更時は一覧の機器情報の複製）</summary>
        protected EquipmentModel _equipmentInfo;

        /// <summary>カメラ設定の状態（新規／設定済み）</summary>
        protected int _cameraSetting = CAMERA_SETTING_NEW;

        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ（登録用）
        /// </summary>
        public MiddleItemEquipmentRegistForm()
        {
            InitializeComponent();
            _EditType = SetupEditType.AddType;
            _equipmentInfo = new EquipmentModel();
            // A new device starts at HTTP port 80 and FTP port 21, so the Load handler shows these
            // defaults.
            _equipmentInfo.HttpPortNo = DEFAULT_HTTP_PORT_NO;
            _equipmentInfo.FtpPortNo = DEFAULT_FTP_PORT_NO;
        }

        /// <summary>
        /// コンストラクタ（変更用）
        /// </summary>
        /// <param name="equipment">変更する機器情報</param>
        public MiddleItemEquipmentRegistForm(EquipmentModel equipment)
        {
            InitializeComponent();
            _EditType = SetupEditType.UpdateType;
            // キャンセル時に一覧の情報を変えないよう複製を編集する
            _equipmentInfo = new EquipmentModel(equipment);
            // Editing starts in the already-set camera state; a later successful Get Info resets
            // it to new.
            _cameraSetting = CAMERA_SETTING_ALREADY;
        }

        #endregion コンストラクタ

        #region 機器種別ごとの設定（継承先で変更する）

        /// <summary>登録する機器の種類</summary>
        protected virtual EquipmentHardwareType HardwareType
        {
            // Recorder is the only type for which the FTP port fields are shown, validated and
            // saved.
            get { return EquipmentHardwareType.Recorder; }
        }

        /// <summary>画面タイトルのリソースキー</summary>
        protected virtual string TitleResourceKey
        {
            get { return "EQP_CTL_REGIST_TITLE_RECORDER"; }
        }

        /// <summary>画面に表示・入力する名称（レコーダー・エンコーダは機器名）</summary>
        protected virtual string DisplayName
        {
            // Load shows this value and Set writes the name box back through the setter, so an
            // override redirects both ends.
            get { return _equipmentInfo.EquipmentName; }
            set { _equipmentInfo.EquipmentName = value; }
        }

        /// <summary>
        /// カメラ設定画面を表示する
        /// </summary>
        /// <returns>true：設定を適用した</returns>
        protected virtual bool ShowCameraSettingForm()
        {
            int maxCamera = EquipmentCatalogConverter.GetMaxCameraCount(_equipmentInfo);
            Form form;
            // The equipment type is looked up by catalog name and version, and the choice rests on
            // its IconType info; only HD300 gets the dialog that also receives the edit mode and
            // camera-setting state.
            if ("HD300".Equals(EquipmentManager.Instance.GetEquipmentType(_equipmentInfo.CatalogName, _equipmentInfo.VersionNo).GetInfo("IconType")))
            {
                form = new MiddleItemEquipmentHd300CameraSettingForm(_equipmentInfo.CameraList, _EditType, _cameraSetting, maxCamera);
            }
            else
            {
                form = new MiddleItemEquipmentCameraSettingForm(_equipmentInfo.CameraList, maxCamera);
            }
            // The using block disposes the dialog once ShowDialog returns.
            using (form)
            {
                return form.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>
        /// 機器情報を登録する
        /// </summary>
        protected virtual RetValue AddEquipment()
        {
            // btnSet_Click calls this only in add mode; its RetValue decides between
            // duplicate-name handling, failure message or closing.
            return _eqSetting.AddEquipmentInfo(_equipmentInfo);
        }

        /// <summary>
        /// 機器情報を更新する
        /// </summary>
        protected virtual RetValue UpdateEquipment()
        {
            return _eqSetting.UpdateEquipmentInfo(_equipmentInfo);
        }

        #endregion 機器種別ごとの設定（継承先で変更する）

        #region イベントメソッド

        /// <summary>
        /// Loadイベント
        /// </summary>
        private void MiddleItemEquipmentRegistForm_Load(object sender, EventArgs e)
        {
            // The title text comes from the subclass's resource key, and the caption label mirrors
            // the window text.
            this.Text = _resourceManager.GetString(this.TitleResourceKey);
            this.lblTitle.Text = this.Text;

            this.txtEquipmentName.Text = this.DisplayName;
            this.txtIpAddress.Text = _equipmentInfo.IPAddress;
            // Ports are shown in invariant culture, which matches the invariant int.Parse that
            // reads them back on Set.
            this.txtPortNo.Text = _equipmentInfo.HttpPortNo.ToString(CultureInfo.InvariantCulture);
            this.chkUseProxy.Checked = _equipmentInfo.UseHttpFlag;
            // FTP ポート（録画のダウンロード）はレコーダーのみ
            this.txtFtpPortNo.Text = _equipmentInfo.FtpPortNo.ToString(CultureInfo.InvariantCulture);
            // The chained assignment hides both the label and the box unless the form registers a
            // recorder; the text is still filled in either way.
            this.lblFtpPortNo.Visible = this.txtFtpPortNo.Visible = (this.HardwareType == EquipmentHardwareType.Recorder);

            // A new device has no catalog yet, so the model label is blank, the count shows 0 and
            // the camera button stays disabled until info is fetched.
            DispCatalogInfo();
        }

        /// <summary>
        /// 機器情報取得ボタン：機器から機種・カメラの情報を取得する
        /// </summary>
        private void btnGetInfo_Click(object sender, EventArgs e)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentRegistForm.btnGetInfo_Click()");

            // Address and port are checked before the device is contacted, so the port parsed
            // below has passed the HTTP port check.
            if (!CheckAddressInfo())
            {
                ShowMessage("COM_MSG_TEXT_OUTOFUSE", "COM_MSG_CAPTION_INPUTERR", MessageBoxIcon.Exclamation);
                return;
            }

            EquipmentCatalogSetting catalogSetting = new EquipmentCatalogSetting();
            using (WorkProgressDialog workProgressDialog = new WorkProgressDialog())
            {
                ProgressBarForm progress = new ProgressBarForm("EQP_CTL_PROG_GET_INFO_TITLE", "EQP_CTL_PROG_GET_INFO");
                // The fetch is handed to the work dialog and run by RunWork while the progress
                // form is shown; Result and EquipmentCatalogInfo are read after the using block
                // ends.
                catalogSetting.BeginGetEquipmentCatalogSetting(
                    this.HardwareType,
                    workProgressDialog,
                    this.txtIpAddress.Text,
                    int.Parse(this.txtPortNo.Text, CultureInfo.InvariantCulture),
                    this.chkUseProxy.Checked,
                    _equipmentInfo,
                    (this.HardwareType == EquipmentHardwareType.Camera) ? EquipmentCatalogSetting.GetTarget.Camera : EquipmentCatalogSetting.GetTarget.Recorder,
                    (_EditType == SetupEditType.AddType) ? EquipmentCatalogSetting.EditType.AddType : EquipmentCatalogSetting.EditType.UpdateType);
                workProgressDialog.RunWork(progress);
            }

            // 取得結果の判定
            EquipmentCatalogInfo catalogInfo = catalogSetting.EquipmentCatalogInfo;
            // A non-Ok result, or an Ok result with no info, shows a mapped error and leaves the
            // model unchanged.
            if (catalogSetting.Result != EquipmentCatalogSetting.ResultType.Ok || catalogInfo == null)
            {
                ShowCatalogError(catalogSetting.Result);
                return;
            }
            // A device of another type than this form registers, such as an encoder address
            // entered on the recorder form, is reported as NotSupport.
            if (catalogInfo.EquipmentType != this.HardwareType)
            {
                ShowCatalogError(EquipmentCatalogSetting.ResultType.NotSupport);
                return;
            }

            // 取得した情報を機器情報に反映する（カメラ設定は新規扱い）
            _equipmentInfo.IPAddress = this.txtIpAddress.Text;
            // Address and port are copied only after a successful fetch, so they match the device
            // the catalog came from. The catalog info then fills the model, and the camera state
            // returns to new.
            _equipmentInfo.HttpPortNo = int.Parse(this.txtPortNo.Text, CultureInfo.InvariantCulture);
            _equipmentInfo.UseHttpFlag = this.chkUseProxy.Checked;
            EquipmentCatalogConverter.SetCatalogInfo(catalogInfo, _equipmentInfo);
            _cameraSetting = CAMERA_SETTING_NEW;

            DispCatalogInfo();
        }

        /// <summary>
        /// カメラ設定ボタン：カメラ設定画面を表示する
        /// </summary>
        private void btnCameraSetting_Click(object sender, EventArgs e)
        {
            // Only an OK from the camera dialog marks the settings as already set, while the
            // display refreshes either way.
            if (this.ShowCameraSettingForm())
            {
                _cameraSetting = CAMERA_SETTING_ALREADY;
            }
            DispCatalogInfo();
        }

        /// <summary>
        /// 設定ボタン：機器情報を登録・更新する
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            APLog.Print(EnumLayer.SetupAP, APLog.LogLevel.Trace, "MiddleItemEquipmentRegistForm.btnSet_Click()");

            // 操作権限をチェックする
            if (SetupData.Instance.AdminFlag == false)
            {
                // A non-admin user gets this notice, and nothing is validated or saved.
                ShowMessage("COM_MSG_TEXT_NO_ORDER", "COM_MSG_CAPTION_SET", MessageBoxIcon.Asterisk);
                return;
            }

            // 入力チェック（名称・アドレス・ポート・FTP ポート）
            bool nameOk = CheckEquipmentName();
            // Each check result goes into its own variable before any is tested, so every bad
            // field turns red at once instead of stopping at the first.
            bool addressOk = CheckAddressInfo();
            // For a non-recorder the || short-circuits, so the FTP box is neither checked nor
            // colored.
            bool ftpPortOk = (this.HardwareType != EquipmentHardwareType.Recorder) || SetCheckColor(this.txtFtpPortNo, new CheckEquipmentFtpPortNo(this.txtFtpPortNo.Text, 1, MAX_PORT_LENGTH).CheckInputData());
            if (!nameOk || !addressOk || !ftpPortOk)
            {
                ShowMessage("COM_MSG_TEXT_OUTOFUSE", "COM_MSG_CAPTION_INPUTERR", MessageBoxIcon.Exclamation);
                return;
            }

            // 機器の情報を取得していない場合は登録できない
            if (_equipmentInfo.CameraList.Count == 0 || string.IsNullOrEmpty(_equipmentInfo.CatalogName))
            {
                // Saving needs fetched device info, so an add where Get Info was never pressed
                // fails here because the camera list is empty or the catalog name is missing.
                ShowMessage("EQP_MSG_TEXT_NOT_GET_INFO", "COM_MSG_CAPTION_INPUTERR", MessageBoxIcon.Exclamation);
                return;
            }

            // The current cursor is kept so it can be put back after the save, before any result
            // message appears.
            Cursor cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The text boxes are copied into the model only now, after validation, so an address
            // or port edited after Get Info is saved exactly as typed.
            this.DisplayName = this.txtEquipmentName.Text;
            _equipmentInfo.IPAddress = this.txtIpAddress.Text;
            _equipmentInfo.HttpPortNo = int.Parse(this.txtPortNo.Text, CultureInfo.InvariantCulture);
            _equipmentInfo.UseHttpFlag = this.chkUseProxy.Checked;
            if (this.HardwareType == EquipmentHardwareType.Recorder)
            {
                _equipmentInfo.FtpPortNo = int.Parse(this.txtFtpPortNo.Text, CultureInfo.InvariantCulture);
            }

            // The edit mode picks the virtual add or update, which subclasses may route to other
            // save calls.
            RetValue result = (_EditType == SetupEditType.AddType) ? this.AddEquipment() : this.UpdateEquipment();

            Cursor.Current = cursor;

            if (result == RetValue.RepetitionErr)
            {
                // On a duplicate the name box turns red and the dialog stays open, with the copied
                // values kept in the model.
                this.txtEquipmentName.BackColor = Color.Red;
                ShowMessage("COM_MSG_TEXT_DUPLICATION", "COM_MSG_CAPTION_DUPLICATION", MessageBoxIcon.Exclamation);
                return;
            }
            if (result != RetValue.OK)
            {
                ShowMessage("COM_MSG_TEXT_SAVE_FAILED", "COM_MSG_CAPTION_ERROR", MessageBoxIcon.Error);
                return;
            }

            // 機器・カメラから取得した Capability 情報を保存する
            CapabilityInfoManager.Instance.Update();

            // OK is set before Close so that ShowDialog returns success to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 取得した Capability 情報は保存しない
            CapabilityInfoManager.Instance.DeleteTemp();
            // Cancel is set before Close so that ShowDialog returns Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion イベントメソッド

        #region 内部メソッド

        /// <summary>
        /// 機種・カメラ数の表示とカメラ設定ボタンの有効化
        /// </summary>
        private void DispCatalogInfo()
        {
            // The label uses the display catalog name passed through NameChangeManager, so it may
            // show a renamed model name, and an empty name shows blank.
            bool hasCatalog = !string.IsNullOrEmpty(_equipmentInfo.DispCatalogName);
            this.lblModelName.Text = hasCatalog ? NameChangeManager.Instance.GetAfterName(_equipmentInfo.DispCatalogName) : string.Empty;
            this.lblCameraCount.Text = _equipmentInfo.CameraList.Count.ToString(CultureInfo.InvariantCulture);
            // The camera button works only when cameras exist; for example, 0 cameras disables it.
            this.btnCameraSetting.Enabled = (_equipmentInfo.CameraList.Count > 0);
        }

        /// <summary>
        /// 名称の入力チェック
        /// </summary>
        private bool CheckEquipmentName()
        {
            // The name is checked with bounds 1 and 16, the same as the box's MaxLength.
            CheckStringName checkName = new CheckStringName(this.txtEquipmentName.Text, 1, MAX_EQUIPMENT_NAME_LENGTH);
            return SetCheckColor(this.txtEquipmentName, checkName.CheckInputData());
        }

        /// <summary>
        /// アドレス・ポートの入力チェック
        /// </summary>
        private bool CheckAddressInfo()
        {
            CheckProxyAddress checkAddress = new CheckProxyAddress(this.txtIpAddress.Text, 1, MAX_ADDRESS_LENGTH);
            // Both checks always run and each colors its own box, so a bad address and a bad port
            // are marked together.
            bool addressOk = SetCheckColor(this.txtIpAddress, checkAddress.CheckInputData());
            CheckHttpPortNo checkPort = new CheckHttpPortNo(this.txtPortNo.Text, 1, MAX_PORT_LENGTH);
            bool portOk = SetCheckColor(this.txtPortNo, checkPort.CheckInputData());
            return addressOk && portOk;
        }

        /// <summary>
        /// チェック結果を入力欄の色に反映する（エラーは赤）
        /// </summary>
        private static bool SetCheckColor(TextBox textBox, bool ok)
        {
            if (!ok)
            {
                // A failed check paints the box red. A passing box goes back to Window only if it
                // was red, so the red set on a duplicate name clears on the next passing check.
                textBox.BackColor = Color.Red;
            }
            else if (textBox.BackColor.Equals(Color.Red))
            {
                textBox.BackColor = SystemColors.Window;
            }
            return ok;
        }

        /// <summary>
        /// 機器情報取得エラーの表示
        /// </summary>
        private void ShowCatalogError(EquipmentCatalogSetting.ResultType result)
        {
            string textKey;
            // Four failure results have their own text. Any other result, including Ok when the
            // catalog info was null, falls to the generic message.
            switch (result)
            {
                case EquipmentCatalogSetting.ResultType.BadVersion:
                    textKey = "EQP_MSG_TEXT_GET_INFO_BAD_VERSION";
                    break;
                case EquipmentCatalogSetting.ResultType.NotSupport:
                    textKey = "EQP_MSG_TEXT_GET_INFO_NOT_SUPPORT";
                    break;
                case EquipmentCatalogSetting.ResultType.Unauthorized:
                    textKey = "EQP_MSG_TEXT_GET_INFO_UNAUTHORIZED";
                    break;
                case EquipmentCatalogSetting.ResultType.TerminalError:
                    textKey = "EQP_MSG_TEXT_GET_INFO_TERMINAL_ERROR";
                    break;
                default:
                    textKey = "EQP_MSG_TEXT_GET_INFO_NG";
                    break;
            }
            ShowMessage(textKey, "COM_MSG_CAPTION_GETTING_ERROR", MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// メッセージの表示
        /// </summary>
        private void ShowMessage(string textKey, string captionKey, MessageBoxIcon icon)
        {
            // Text and caption are resource keys looked up in the form's string resources; the
            // trailing 0 passes no MessageBoxOptions.
            MessageBox.Show(_resourceManager.GetString(textKey),
                _resourceManager.GetString(captionKey),
                MessageBoxButtons.OK,
                icon,
                MessageBoxDefaultButton.Button1,
                0);
        }

        #endregion 内部メソッド
    }
}
