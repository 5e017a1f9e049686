/*
 * Holds the main monitor window's saved display settings in one shared instance and moves them
 * between the registry and the rest of the GUI. ReadMaintenanceData fills the fields from integer
 * values under one registry key, with two exceptions: the main form size is always set to fixed
 * constants, and the main form position falls back to a centred point on the primary screen when
 * either saved coordinate is absent. Between the read and WriteMaintenanceData, callers use the
 * properties, which only change the in-memory fields and convert the stored integers to bool,
 * FormWindowState, Point and Size. WriteMaintenanceData stores the fields back under the same
 * value names, leaving out the main form size. Until ReadMaintenanceData runs every field is 0, so
 * both window states read as Maximized and every bool property reads as false.
 */
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The constructor is private, so Instance is the only way to obtain an object, and every
    /// reader and writer of these settings shares one set of fields.
    /// </summary>
    internal class MaintenanceData
    {
        #region 定数
        // フォームの固定サイズを定義
        private const int MAINFORM_HEIGHT = 768;         // フォーム高さ
        /// <summary>
        /// Width and height in pixels that ReadMaintenanceData assigns to the main form size on
        /// every read, and that CalculatesCenterPositionOfMainForm centres on the primary screen;
        /// the registry is never consulted for this size.
        /// </summary>
        private const int MAINFORM_WIDTH = 1024;         // フォーム幅
        #endregion

        #region フィールド
        /// <summary>インスタンス格納用</summary>
        private static MaintenanceData instance = null;

        /// <summary>フォームの表示状態</summary>
        private int _mainFormWindowState;
        
        /// <summary>コントロールパネルの表示状態</summary>
        private int _mainFormCtrPanelVisible;

        /// <summary>OPEパネルの表示状態</summary>
        private int _mainFormOpePanelVisible;

        /// <summary>順次切替間隔</summary>
        private int _sequenceInterval;

        /// <summary>オートパンの表示</summary>
        private int _autoPanIndex;

        /// <summary>AUXの表示</summary>
        private int _auxIndex;

        /// <summary>ジャンプのインターバル</summary>
        private int _jumpIntervalIndex;

        /// <summary>表示モード</summary>
        private int _informationBar;

        /// <summary>フォームの位置（X 座標）</summary>
        private int _mainFormPointX;

        /// <summary>フォームの位置（Y 座標）</summary>
        private int _mainFormPointY;

        /// <summary>フォームのサイズ（幅）</summary>
        private int _mainFormSizeWidth;
        
        /// <summary>フォームのサイズ（高さ）</summary>
        private int _mainFormSizeHeight;

        /// <summary>カメラセレクト表示モード</summary>
        private int _cameraSelectDisplayMode;

        /// <summary>地図モニタウィンドウの表示非表示</summary>
        private int _mapFormWindowVisible;

        /// <summary>地図モニタの表示状態</summary>
        private int _mapFormWindowState;

        /// <summary>地図モニタのサイズ（幅）</summary>
        private int _mapFormSizeWidth;

        /// <summary>地図モニタのサイズ（高さ）</summary>
        private int _mapFormSizeHeight;

        /// <summary>地図モニタの表示位置</summary>
        private int _mapFormPointX;

        /// <summary>地図モニタの表示位置</summary>
        private int _mapFormPointY;

        /// <summary>ライブモニターの表示/非表示</summary>
        private int _liveFormWindowVisible;

        /// <summary>オペレーションフレームの表示タイプ</summary>
        private int _opeFrameDisplay;

        /// <summary>OperationWindowの表示タイプ</summary>
        private int _opeTraceDisplay;
        #endregion


        /// <summary>
        /// Private so that no second copy can exist beside the one held in instance; it sets
        /// nothing, leaving every field at 0 until ReadMaintenanceData runs.
        /// </summary>
        private MaintenanceData()
        {
        }

        /// <summary>
        /// シングルトン
        /// </summary>
        public static MaintenanceData Instance
        {
            // Creates the object on the first access and returns that same object on every later
            // access, so settings read in one place are visible wherever Instance is used.
            get
            {
                if (instance == null)
                {
                    instance = new MaintenanceData();
                }
                return instance;
            }
        }

        /// <summary>
        /// メンテナンスデータを開始時に参照する
        /// </summary>
        public void ReadMaintenanceData()
        {
            // 処理開始ログ
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.ReadMaintenanceData()");

            // フォームの表示状態を取得する
            this._mainFormWindowState =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpeMonitorSize");

            // コントロールパネルの表示状態を取得する
            this._mainFormCtrPanelVisible =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("CtrlPanelDisplay");

            // オペレーションパネルの表示状態を取得する
            this._mainFormOpePanelVisible =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpePanelDisplay");

            // 順次切替間隔を取得する
            this._sequenceInterval =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("SeqSelectMenu");

            // オートパンの表示を取得する
            this._autoPanIndex =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("AutoSelectMenu");

            // AUXの表示を取得する
            this._auxIndex =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("AuxSelectMenu");

            // ジャンプのインターバルを取得する
            this._jumpIntervalIndex =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("JumpSelectMenu");

            // インフォメーションバーの表示を取得する
            this._informationBar =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpeInfoDisplay");

            // フォームのサイズ（幅）を設定する
            // ウインドウのサイズは固定サイズのため、取得しない。
            this._mainFormSizeWidth = MAINFORM_WIDTH;

            // フォームのサイズ（高さ）を設定する
            // ウインドウのサイズは固定サイズのため、取得しない。
            this._mainFormSizeHeight = MAINFORM_HEIGHT;

            // 両方の値が存在する場合は取得し、それ以外は中央表示位置を計算する。
            if (RegistryFolder.Instance.GetKey("AS100_MainMonitor")
                                            .ConfirmRegistryUsage("OpeMonitorDisplayX") &&
                RegistryFolder.Instance.GetKey("AS100_MainMonitor")
                                            .ConfirmRegistryUsage("OpeMonitorDisplayY"))
            {
                // フォームの表示位置を取得する
                this._mainFormPointX =
                    RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpeMonitorDisplayX");

                // フォームの表示位置を取得する
                this._mainFormPointY =
                    RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpeMonitorDisplayY");
            }
            else
            {
                // 背景を表示するメイン画面を中央表示できるように値を計算する
                this._mainFormPointX = this.CalculatesCenterPositionOfMainForm().X;
                // Each of the two calls recomputes the centre from scratch, giving the same point
                // while the screen layout is unchanged. Example: a primary working area of 1920 by
                // 1040 at (0, 0) yields X = 960 - 512 = 448 and Y = 520 - 384 = 136. If no screen
                // is marked primary, both coordinates become 0.
                this._mainFormPointY = this.CalculatesCenterPositionOfMainForm().Y;
            }

            // カメラ選択画面の表示モードを取得する
            this._cameraSelectDisplayMode =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("CamDisplayMode");

            // 地図モニタウィンドウの表示非表示を取得する
            this._mapFormWindowVisible =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("MapMonitor");

            // 地図モニタウィンドウの表示位置を取得する
            this._mapFormPointX =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("MapMonitorDisplayX");

            // 地図モニタウィンドウの表示位置を取得する
            this._mapFormPointY =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("MapMonitorDisplayY");

            // 地図モニタウィンドウのサイズ（幅）を取得する
            this._mapFormSizeWidth =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("MapMonitorSizeWidth");

            // 地図モニタウィンドウのサイズ（高さ）を取得する
            this._mapFormSizeHeight =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("MapMonitorSizeHeight");

            // 地図モニタウィンドウの表示状態を取得する
            this._mapFormWindowState =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("MapMonitorStatus");

            // ライブモニターの表示/非表示を取得する
            this._liveFormWindowVisible =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("LiveMonitor");

            // オペレーションフレームの表示情報を取得
            this._opeFrameDisplay =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpeFrameDisplay");

            // OperationWindowの表示情報を取得
            this._opeTraceDisplay =
                RegistryFolder.Instance.GetKey("AS100_MainMonitor").GetIntValue("OpeTraceDisplay");
        }

        /// <summary>
        /// メンテナンスデータを終了時に更新する
        /// </summary>
        public void WriteMaintenanceData()
        {
            // 処理開始ログ
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.WriteMaintenanceData()");

            // フォームの表示状態を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpeMonitorSize", this._mainFormWindowState);

            // コントロールパネルの表示状態を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("CtrlPanelDisplay", this._mainFormCtrPanelVisible);

            // オペレーションパネルの表示状態を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpePanelDisplay", this._mainFormOpePanelVisible);

            // 順次切替間隔を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("SeqSelectMenu", this._sequenceInterval);

            // オートパンを保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("AutoSelectMenu", this._autoPanIndex);

            // AUXを保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("AuxSelectMenu", this._auxIndex);

            // ジャンプのインターバルを保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("JumpSelectMenu", this._jumpIntervalIndex);

            // インフォメーションバーの表示を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpeInfoDisplay", this._informationBar);

            // フォームの表示位置を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpeMonitorDisplayX", this._mainFormPointX);

            // フォームの表示位置を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpeMonitorDisplayY", this._mainFormPointY);

            // カメラ選択画面の表示モードを保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("CamDisplayMode", this._cameraSelectDisplayMode);

            // 地図モニタウィンドウの表示非表示を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("MapMonitor", this._mapFormWindowVisible);

            // 地図モニタウィンドウの表示位置を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("MapMonitorDisplayX", this._mapFormPointX);

            // 地図モニタウィンドウの表示位置を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("MapMonitorDisplayY", this._mapFormPointY);

            // 地図モニタウィンドウのサイズ（幅）を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("MapMonitorSizeWidth", this._mapFormSizeWidth);

            // 地図モニタウィンドウのサイズ（高さ）を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("MapMonitorSizeHeight", this._mapFormSizeHeight);

            // 地図モニタウィンドウの表示状態を保存する
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("MapMonitorStatus", this._mapFormWindowState);

            // ライブモニターの表示/非表示を保存をする
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("LiveMonitor", this._liveFormWindowVisible);

            // オペレーションフレームの表示情報を保存
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpeFrameDisplay", this._opeFrameDisplay);

            // OperationWindowの表示情報を保存
            RegistryFolder.Instance.GetKey("AS100_MainMonitor").
                SetIntValue("OpeTraceDisplay", this._opeTraceDisplay);
        }

        /// <summary>
        /// bool 型の値を int 型に変換する
        /// </summary>
        /// <param name="var">bool 型の値</param>
        /// <returns>変換された int 型の値</returns>
        private int ChangeBoolToInt(bool var)
        {
            // Maps false to 0 and true to 1, so the bool setters only ever store these two values.
            if (var == false)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// int 型の値を bool 型に変換する
        /// </summary>
        /// <param name="var">int 型の値</param>
        /// <returns>変換された bool 型の値</returns>
        private bool ChangeIntToBool(int var)
        {
            // Any non-zero integer counts as true, so a stored 2 or -1 reads as true; it is
            // written back as 1 only if the matching setter is used.
            if (var == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// FormWindowState 型の値を int 型に変換する
        /// </summary>
        /// <param name="var">Form の WindowState 型の値</param>
        /// <returns>変換された int 型の値</returns>
        private int ChangeFormWindowStateToInt(FormWindowState var)
        {
            // Maximized becomes 0; Normal and Minimized both become 1, so the stored value cannot
            // tell those two apart.
            if (var == FormWindowState.Maximized)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// int 型の値を FormWindowState 型に変換する
        /// </summary>
        /// <param name="var">int 型の値</param>
        /// <returns>変換された Form の WindowState 型の値</returns>
        private FormWindowState ChangeIntToFormWindowState(int var)
        {
            // 0 restores Maximized and every other value restores Normal, so a window set as
            // Minimized reads back as Normal.
            if (var == 0)
            {
                return FormWindowState.Maximized;
            }
            else
            {
                return FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 背景を表示するメイン画面を中央表示できるように値を計算します
        /// </summary>
        /// <returns>フォーム表示候補座標</returns>
        private Point CalculatesCenterPositionOfMainForm()
        {
            // Starts at (0, 0) so that the origin is returned if the loop finds no screen marked
            // Primary.
            Point _point = new Point(0, 0);

            // Walks every attached display looking for the primary one; only that screen's working
            // area is used for the centre.
            foreach (Screen screen in Screen.AllScreens)
            {
                // Primaryスクリーンに表示設定
                if (screen.Primary)
                {
                    // 表示フォームサイズ
                    Size _leftscreen = new Size(MAINFORM_WIDTH, MAINFORM_HEIGHT);

                    // screenのフォームの表示位置を取得する
                    _point = this.CalculatesCenterPositionOfForm(screen, _leftscreen);

                    // Stops after the first primary screen, so at most one centre is computed.
                    break;
                }
            }

            // Either the centred point for the fixed 1024 by 768 form or (0, 0).
            return _point;
        }

        /// <summary>
        /// 指定したスクリーンでフォームを中央に表示する候補座標を取得して返します
        /// </summary>
        /// <param name="screen">表示対象スクリーン</param>
        /// <param name="fromSize">表示フォームサイズ</param>
        /// <returns>フォーム表示候補座標</returns>
        private Point CalculatesCenterPositionOfForm(Screen screen, Size fromSize)
        {
            Point point;

            // Any exception thrown while reading the working area or computing the point is caught
            // below, and the method falls back to (0, 0) instead of passing the error up to
            // ReadMaintenanceData.
            try
            {
                point = new Point(0, 0);

                // Integer division halves each width and rounds down: a 1366 wide area and a 1024
                // wide form give 683 - 512 = 171.
                point.X = screen.WorkingArea.Width / 2 - fromSize.Width / 2;     // 横方向の中央
                // When the form is taller than the working area the result is negative, e.g. 600 /
                // 2 - 768 / 2 = 300 - 384 = -84, which places the top edge above the area.
                point.Y = screen.WorkingArea.Height / 2 - fromSize.Height / 2;   // 縦方向の中央
                // The working area need not start at 0, for example when a taskbar sits on its
                // left edge, so its origin is added to turn the offset into screen coordinates.
                point.X = point.X + screen.WorkingArea.X;
                // Same for Y: a working area starting at 40 moves the earlier result of 136 to
                // 176.
                point.Y = point.Y + screen.WorkingArea.Y;
            }
            catch
            {
                // エラーログ格納
                APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.CalculatesCenterPositionOfForm() フォームの中央表示位置の算出でエラーが発生");
                // The error is only logged at trace level and the origin is returned, so a failed
                // calculation places the form at screen coordinates (0, 0).
                point = new Point(0, 0);
            }

            return point;
        }

        /// <summary>
        /// primaryスクリーンにフォームを中央に表示する候補座標を取得して返します
        /// </summary>
        /// <param name="fromSize">表示フォームサイズ</param>
        /// <returns>フォーム表示候補座標</returns>
        public Point CalculatesPrimaryCenterPositionOfForm(Size fromSize)
        {
            // Unlike CalculatesCenterPositionOfForm, this public variant accepts any form size and
            // finds the primary screen itself, with the loop inside the try so that errors during
            // screen enumeration are caught as well.
            Point point;

            try
            {
                // Stays at (0, 0) when no screen reports itself as primary.
                point = new Point(0, 0);
                foreach (Screen screen in Screen.AllScreens)
                {
                    // Primaryスクリーンに表示設定
                    if (screen.Primary)
                    {
                        // Same arithmetic as CalculatesCenterPositionOfForm: a 640 by 480 form on
                        // a 1920 by 1040 working area at (0, 0) gives X = 960 - 320 = 640 and Y =
                        // 520 - 240 = 280.
                        point.X = screen.WorkingArea.Width / 2 - fromSize.Width / 2;     // 横方向の中央
                        point.Y = screen.WorkingArea.Height / 2 - fromSize.Height / 2;   // 縦方向の中央
                        point.X = point.X + screen.WorkingArea.X;
                        point.Y = point.Y + screen.WorkingArea.Y;
                        // Leaves after the first primary screen is handled.
                        break;
                    }
                }
            }
            catch
            {
                // エラーログ格納
                APLog.Print("TRACE", APLog.LogLevel.Trace, "MaintenanceData.CalculatesPrimaryCenterPositionOfForm() フォームの中央表示位置の算出でエラーが発生");
                // On any exception the partial result is discarded and (0, 0) is returned after a
                // trace-level log entry.
                point = new Point(0, 0);
            }

            return point;
        }


        /// <summary>
        /// フォームの表示状態を取得・設定する
        /// </summary>
        public FormWindowState MainFormWindowState
        {
            // Converts the stored integer on each read: 0 gives Maximized, any other value Normal.
            get
            {
                // 最大化のプロパティを返します
                return this.ChangeIntToFormWindowState(this._mainFormWindowState);
            }

            // Only the field changes here; the registry receives the value when
            // WriteMaintenanceData saves it.
            set
            {
                // 最大化のプロパティを格納します
                this._mainFormWindowState = this.ChangeFormWindowStateToInt(value);
            }
        }

        /// <summary>
        /// コントロールパネルの表示状態を取得・設定する
        /// </summary>
        public bool MainFormPanelVisible
        {
            // Any non-zero value in the control panel field reads as true.
            get
            {
                // コントロールパネルの表示状態を返します
                return ChangeIntToBool(this._mainFormCtrPanelVisible);
            }

            // Stores 1 or 0; nothing is persisted until WriteMaintenanceData runs.
            set
            {
                // コントロールパネルの表示状態を格納します
                this._mainFormCtrPanelVisible = ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// OPEパネルの表示状態を取得・設定する
        /// </summary>
        public bool MainFormOperationPanelVisible
        {
            // Reads the operation panel field, treating any non-zero value as true.
            get
            {
                // OPEパネルの表示状態を返します
                return ChangeIntToBool(this._mainFormOpePanelVisible);
            }

            // Stores 1 for true and 0 for false.
            set
            {
                // OPEパネルの表示状態を格納します
                this._mainFormOpePanelVisible = ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// カメラ選択画面の表示モードを取得・設定する
        /// </summary>
        public bool CameraSelectDisplayMode
        {
            // The mode is exposed only as a bool, so every non-zero stored mode number reads as
            // true.
            get
            {
                return ChangeIntToBool(this._cameraSelectDisplayMode);
            }

            // Setting this property replaces whatever mode number was read with 0 or 1.
            set
            {
                this._cameraSelectDisplayMode = ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// 順次切替間隔を取得・設定する
        /// </summary>
        public int SequenceInterval
        {
            // Returned as read from the registry, with no range check or conversion.
            get
            {
                // 順次切替間隔を返します
                return this._sequenceInterval;
            }

            // Any integer is accepted here and later written as is.
            set
            {
                // 順次切替間隔を格納します
                this._sequenceInterval = value;
            }
        }

        /// <summary>
        /// オートパンの番号を取得・設定する
        /// </summary>
        public int AutoPan
        {
            // Raw index as read; no conversion is applied.
            get
            {
                // オートパンの番号を返します
                return this._autoPanIndex;
            }

            // Stored unchanged for the next save.
            set
            {
                // オートパンの番号を格納します
                this._autoPanIndex = value;
            }
        }

        /// <summary>
        /// AUXの番号を取得・設定する
        /// </summary>
        public int Aux
        {
            // Raw index as read; no conversion is applied.
            get
            {
                // AUXの番号を返します
                return this._auxIndex;
            }

            set
            {
                // AUXの番号を格納します
                this._auxIndex = value;
            }
        }

        /// <summary>
        /// ジャンプのインターバルを取得・設定する
        /// </summary>
        public int JumpInterval
        {
            // Returned exactly as read from the registry.
            get
            {
                // ジャンプのインターバルを返します
                return this._jumpIntervalIndex;
            }

            // Stored unchanged for the next save.
            set
            {
                // ジャンプのインターバルを格納します
                this._jumpIntervalIndex = value;
            }
        }

        /// <summary>
        /// インフォメーションバーの表示を取得・設定する
        /// </summary>
        public bool InformationBar
        {
            // A non-zero stored value reads as true.
            get
            {
                // インフォメーションバーのオン/オフを返します
                return ChangeIntToBool(this._informationBar);
            }

            // Replaces the stored integer with 0 or 1.
            set
            {
                // インフォメーションバーのオン/オフを格納します
                this._informationBar = ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// フォームの表示位置を取得する
        /// </summary>
        public Point MainFormWindowPoint
        {
            // Built from the two coordinate fields on each access; Point is a value type, so
            // callers receive a copy and must assign the property to change the saved position.
            get
            {
                // フォームの表示位置を返します
                return new Point(this._mainFormPointX, this._mainFormPointY);
            }

            // WriteMaintenanceData saves both coordinates under the same names that
            // ReadMaintenanceData checks before falling back to centring, so after a save the next
            // read can use this position instead of the centred one.
            set
            {
                // フォームの表示位置を格納します
                this._mainFormPointX = value.X;

                // フォームの表示位置を格納します
                this._mainFormPointY = value.Y;
            }
        }

        /// <summary>
        /// フォームのサイズを取得する
        /// </summary>
        public Size MainFormWindowSize
        {
            // Returns 1024 by 768 after any read, since ReadMaintenanceData assigns the constants
            // instead of reading the registry; before the first read it is 0 by 0.
            get
            {
                // フォームのサイズを返します
                return new Size(this._mainFormSizeWidth, this._mainFormSizeHeight);
            }

            // Values set here last only for the current run: WriteMaintenanceData does not save
            // the main form size, and the next read resets it to the constants.
            set
            {
                // フォームのサイズ（幅）を格納します
                this._mainFormSizeWidth = value.Width;

                // フォームのサイズ（高さ）を格納します
                this._mainFormSizeHeight = value.Height;
            }
        }

        /// <summary>
        /// 地図モニタウィンドウの表示非表示を取得する
        /// </summary>
        public bool MapFormWindowVisible
        {
            // Any non-zero stored value reads as true.
            get
            {
                // 地図モニタウィンドウの表示非表示を返します
                return ChangeIntToBool(_mapFormWindowVisible);
            }

            // Stores 0 or 1 for the next save.
            set
            {
                // 地図モニタウィンドウの表示非表示を格納します
                _mapFormWindowVisible = ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// 地図モニタウィンドウの表示状態を取得する
        /// </summary>
        public FormWindowState MapFormWindowState
        {
            // Same mapping as the main form: 0 gives Maximized, anything else Normal.
            get
            {
                // 地図モニタウィンドウの最大化を返します
                return this.ChangeIntToFormWindowState(this._mapFormWindowState);
            }

            // Minimized is stored as 1 and therefore reads back as Normal.
            set
            {
                // 地図モニタウィンドウの最大化を格納します
                this._mapFormWindowState = this.ChangeFormWindowStateToInt(value);
            }
        }

        /// <summary>
        /// 地図モニタウィンドウの表示位置を取得する
        /// </summary>
        public Point MapFormWindowPoint
        {
            // Unlike the main form position, these coordinates are read from the registry
            // unconditionally, with no centring fallback.
            get
            {
                // 地図モニタウィンドウの表示位置を返します
                return new Point(this._mapFormPointX, this._mapFormPointY);
            }

            // Each coordinate is stored in its own field and saved under its own name.
            set
            {
                // 地図モニタウィンドウの表示位置を格納します
                this._mapFormPointX = value.X;

                // 地図モニタウィンドウの表示位置を格納します
                this._mapFormPointY = value.Y;
            }
        }

        /// <summary>
        /// 地図モニタウィンドウのサイズを取得する
        /// </summary>
        public Size MapFormWindowSize
        {
            // Unlike the main form size, the map monitor size is both read from and saved to the
            // registry.
            get
            {
                // 地図モニタウィンドウのサイズを返します
                return new Size(this._mapFormSizeWidth, this._mapFormSizeHeight);
            }

            // Width and height are stored as given, with no minimum applied.
            set
            {
                // 地図モニタウィンドウのサイズ（幅）を格納します
                this._mapFormSizeWidth = value.Width;

                // 地図モニタウィンドウのサイズ（高さ）を格納します
                this._mapFormSizeHeight = value.Height;
            }
        }

        /// <summary>
        /// ライブモニターの表示/非表示を取得する
        /// </summary>
        public bool LiveFormWindowVisible
        {
            // A non-zero stored value reads as true.
            get
            {
                // ライブモニターの表示/非表示を返します
                return ChangeIntToBool(_liveFormWindowVisible);
            }

            // Stores 0 or 1 for the next save.
            set
            {
                // ライブモニターの表示/非表示を格納します
                _liveFormWindowVisible = ChangeBoolToInt(value);
            }
        }

        /// <summary>
        /// オペレーションフレームの表示情報を取得する
        /// </summary>
        public int OpeFrameDisplay
        {
            // Exposed as the raw integer, so any display type number read is passed through.
            get
            {
                // オペレーションフレームの表示情報を返します
                return this._opeFrameDisplay;
            }

            // Stored unchanged and saved by WriteMaintenanceData.
            set
            {
                // オペレーションフレームの表示情報を格納します
                this._opeFrameDisplay = value;
            }
        }

        /// <summary>
        /// OperationWindowの表示タイプを取得する
        /// </summary>
        public int OpeTraceDisplay
        {
            // Raw integer from the registry, with no conversion.
            get
            {
                // OperationWindowの表示タイプを返します
                return this._opeTraceDisplay;
            }

            // Stored unchanged and saved with the other values.
            set
            {
                // OperationWindowの表示タイプを格納します
                this._opeTraceDisplay = value;
            }
        }
    }
}
