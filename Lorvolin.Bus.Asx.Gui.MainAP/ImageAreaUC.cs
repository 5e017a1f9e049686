/*
 * Holds the state and settings of a Windows Forms user control that shows a grid of video cells,
 * each one an AreaInfo entry in the _area array, with one cell selected by _selectPositon. Most
 * property setters store a value and then start follow-up work in the same class. AreaMode saves
 * the replay time before handing off to ChangesAreaMode. AreaPosition recalculates geometry,
 * resizes the cells and repaints. ImageInformation switches the info-bar timer and the bar
 * controls. SelectPositon raises SelectAreaChanging and SelectAreaChanged around its assignment.
 * _playState decides whether the playback time is kept, and _playBackTime is the fallback when no
 * replay time can be read. Most accessors log at DEBUG through APLog.Print.
 */
using System;
using System.ComponentModel;     //[Category("")] [DefaultValue("")] [Browsable()] 用の定義がある.
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// イメージエリア
    /// </summary>
    /// <remarks>
    /// @ 機能説明：MainAP, PlaybackAPのイメージエリアを管理する
    /// @ 使用にあたっての注意点：
    /// @ 実装上の注意点：
    /// </remarks>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// クリック・ダブルクリック時の処理
        /// </summary>
        public event EventHandler AreaClick;
        /// <summary>
        /// Shares the summary above with AreaClick and uses the plain EventHandler signature, so
        /// subscribers receive no click position from it.
        /// </summary>
        public event EventHandler AreaDoubleClick;
        /// <summary>
        /// エリアモード変更
        /// </summary>
        public event NumberOfAreaChange AreaModeChange;
        /// <summary>
        /// エリア番号の変更
        /// </summary>
        public event EventHandler SelectAreaChanging;
        /// <summary>
        /// SelectAreaChanged is raised by the SelectPositon setter only after the new index has
        /// been stored, while SelectAreaChanging is raised before. Both pass null event args, and
        /// neither is raised when the assigned index equals the current one.
        /// </summary>
        public event EventHandler SelectAreaChanged;
        /// <summary>
        /// SD再生時のカメラのフォーカス、ズーム画面クリック時センター移動; SD再生時のチルトモニターエリアPTZ制御
        /// </summary>
        public event ImageClickEventHandler AreaPanTiltClick;
        public event AreaDragAndZoomDelegate AreaDragAndZoom;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The ImageInformation setter keeps this timer's Enabled flag equal to _imageInformation,
        /// so the timer runs only while information bars are switched on.
        /// </summary>
        private System.Windows.Forms.Timer tmrInfoBarRenew;

        #region 定義&enum
        /// <summary>
        /// selectLine 幅 
        /// </summary>
        /// <remarks>モニター画像に被せたtransparentPanelに選択画像線、枠線を描く</remarks>
        const int SELECTLINE_WIDTH = 2;
        /// <summary>
        /// outLine 幅
        /// </summary>
        /// <remarks>モニター画像に被せたtransparentPanelに選択画像線、枠線を描く</remarks>
        const int OUTLINE_WIDTH = 2;
        /// <summary>
        /// 画像の横軸間隔
        /// </summary>
        const int CELL_INTERVAL_X = 2;
        /// <summary>
        /// 画像の縦軸間隔
        /// </summary>
        const int CELL_INTERVAL_Y = 2;
        /// <summary>
        /// エリア上の空白を調節する
        /// </summary>
        const int ADJUSTMENT_AREABLANK_TOP = 1;
        /// <summary>
        /// エリア左の空白を調節する
        /// </summary>
        const int ADJUSTMENT_AREABLANK_LEFT = 0;
        /// <summary>
        /// エリア右の空白を調節する
        /// </summary>
        const int ADJUSTMENT_AREABLANK_RIGHT = 0;
        /// <summary>
        /// エリア下の空白を調節する
        /// </summary>
        const int ADJUSTMENT_AREABLANK_BOTTOM = 1;
        /// <summary>
        /// 「モニター画像から情報バーを除いた大きさ」を調整する
        /// </summary>
        const int ADJUSTMENT_IMAGEUNDER = 0;
        /// <summary>
        /// InfoBarの高さ
        /// </summary>
        const int INFOBAR_HIGHT = 17;
        /// <summary>
        /// 情報バーの再描画時間
        /// </summary>
        const int INFOBAR_RENEWCOUNT = 500;
        /// <summary>
        /// 選択画像線の色
        /// </summary>
        const uint COLOR_SELECTLINE = 0xFFFE9B00;
        /// <summary>
        /// 枠線の色
        /// </summary>
        const uint COLOR_OUTLINE = 0xFF464646;
        /// <summary>
        /// panelの背景色
        /// </summary>
        const uint COLOR_PANEL_BACK = 0xFF000000;
        /// <summary>
        /// 画像情報表示バーの背景色
        /// </summary>
        const uint COLOR_INFOBAR_BACK = 0xFF000000;
        /// <summary>
        /// 画像情報表示バー名称色:選択時
        /// </summary>
        const uint COLOR_INFOBAR_FONT_SELECT = 0xFFFFD985;
        /// <summary>
        /// 画像情報表示バー名称色:名称
        /// </summary>
        const uint COLOR_INFOBAR_FONT_NORMAL = 0xFFFFFFFF;
        /// <summary>
        /// カメラ、モニター画像文字色
        /// </summary>
        const uint COLOR_CAMERATEXT_FONT = 0x00FFFFFF;
        /// <summary>
        /// カメラ、モニター画像文字色の外枠
        /// </summary>
        const uint COLOR_CAMERATEXT_FONT_BORDER = 0x00000000;
        /// <summary>
        /// パネルオブジェクトのコントロール名称
        /// </summary>
        const string CTRNAME_PANEL = "Panel";
        /// <summary>
        /// 情報バーオブジェクトのコントロール名称
        /// </summary>
        const string CTRNAME_INFO = "ImageInformationBar";
        /// <summary>
        /// ビデオコントロール名称
        /// </summary>
        const string CTRNAME_VIDEO = "video";

        /// <summary>
        /// コマンドの名称
        /// wksp.SetMonitorAreaOver(index,[Commandname])
        /// </summary>
        const string COMMANDNAME_LIVE = "Live";                             //Live画像再生
        /// <summary>
        /// These names sit alongside COMMANDNAME_LIVE as the command strings that the summary above
        /// ties to SetMonitorAreaOver. Each value is a fixed literal, so the receiving side must
        /// match it exactly, including case.
        /// </summary>
        const string COMMANDNAME_PLAY = "Play";                             //レコーディング再生
        const string COMMANDNAME_STATUS = "Status";                         //状態表示
        const string COMMANDNAME_CAMERAFOCUS = "CameraFocus";               //カメラのフォーカス操作
        const string COMMANDNAME_CAMERAZOOM = "CameraZoom";                 //カメラのズーム操作
        const string COMMANDNAME_CAMERAAUTOPAN = "CameraAutoPan";           //カメラのオートパン操作
        const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";           //カメラのパンチルト操作
        const string COMMANDNAME_CAMERAIRIS = "CameraIris";                 //カメラのアイリス操作
        const string COMMANDNAME_CAMERAPRESET = "CameraSet";                //カメラのプリセット呼出
        const string COMMANDNAME_CAMERAPREENTRY = "CameraEntry";            //カメラのプリセット登録指示
        const string COMMANDNAME_CAMERAAUX = "CameraAux";                   //カメラの付属機能(AUX)操作
        const string COMMANDNAME_TEXT = "Text";                             //テキスト表示
        const string COMMANDNAME_RECORD = "Record";                         //録画
        const string COMMANDNAME_ALARMRESET = "AlarmReset";                 //アラームリセット
        const string COMMANDNAME_ERRRESET = "ErrorReset";                   //エラーリセット
        const string COMMANDNAME_IMAGE = "Print";                           //静止画
        const string COMMANDNAME_SDBACKUP = "SdBackup";                     //SDバックアップ
        const string COMMANDNAME_ = "XXXX";
        const string COMMANDNAME_AUDIO = "Audio";                           //Audio操作(H,D)

        /// <summary>
        /// This name is set apart from the block above but is another command string of the same
        /// kind, matched by its exact literal.
        /// </summary>
        const string COMMANDNAME_CAMERADIRECTCTRL = "CameraDirectCtrl";     //カメラの直接制御

        /// <summary>
        /// モニター画像の配置モードの定義
        /// </summary>
        public enum AreaModeType
        {
            /// <summary>
            /// 1画面
            /// </summary>
            OneMode,
            /// <summary>
            /// 4画面
            /// </summary>
            FourMode,
            /// <summary>
            /// 9画面
            /// </summary>
            NineMode,
            /// <summary>
            /// 16画面
            /// </summary>
            SixteenMode,
            /// <summary>
            /// 4画面（16台中の1～4台目）
            /// </summary>
            FourAMode = FourMode,
            /// <summary>
            /// 4画面（16台中の5～8台目）
            /// </summary>
            FourBMode = 4,
            /// <summary>
            /// 4画面（16台中の9～12台目）
            /// </summary>
            FourCMode = 5,
            /// <summary>
            /// 4画面（16台中の13～16台目）
            /// </summary>
            FourDMode = 6,
            /// <summary>
            /// ライブモニターでの呼び名（1画面、4画面、9画面、16画面）
            /// </summary>
            SingularScreen = OneMode,
            /// <summary>
            /// These names are aliases, not new values: QuadScreen, FourMode and FourAMode all
            /// equal 1, and TesseractScreen and NineMode both equal 2. A comparison treats aliases
            /// as the same mode, and a switch cannot list two aliases as separate cases. FourBMode
            /// to FourDMode are set explicitly to 4, 5 and 6 so that they follow SixteenMode (3)
            /// without colliding with it.
            /// </summary>
            QuadScreen = FourMode,
            /// <summary>
            /// TesseractScreen equals NineMode (2), and SixteenScreen equals SixteenMode (3).
            /// </summary>
            TesseractScreen = NineMode,
            SixteenScreen = SixteenMode
        }
        /// <summary>
        /// モニター画面の配置スタイルの定義
        /// </summary>
        public enum AreaSizeType
        {
            /// <summary>
            /// アスペクト比固定
            /// </summary>
            Ratio,
            /// <summary>
            /// フォーカス画像拡大
            /// </summary>
            FocusSizeUp,
            /// <summary>
            /// モニター画像拡張
            /// </summary>
            ImageSizeUp,
            /// <summary>
            /// フォーカス画像固化
            /// </summary>
            FocusSizeSolid,
            /// <summary>
            /// 画面自動分布
            /// </summary>
            FreeSizeUp,
            /// <summary>
            /// ３枚目の指定
            /// </summary>
            Free3Sheet,
            /// <summary>
            /// ２枚目の指定
            /// </summary>
            Free2Sheet,
            /// <summary>
            /// 手動画面固化
            /// </summary>
            FreeSizeSolid
        }
        /// <summary>
        /// モニター画面の再生状態から再生位置を定義
        /// </summary>
        public enum PlayStateType
        {
            /// <summary>
            /// ライブ
            /// </summary>
            Live,
            /// <summary>
            /// 再生(ROMデータ)
            /// </summary>
            Play,
            /// <summary>
            /// 再生(SDデータ)
            /// </summary>
            PlaySD,
            /// <summary>
            /// 再生停止中（ライブ）の呼び名
            /// </summary>
            Stop = Live,
            /// <summary>
            /// Stop, StopLive and Normal all equal Live (0), which is also the default of the
            /// uninitialised _playState field. The Play and PlaySD checks in the AreaMode setter
            /// are therefore false for every one of these aliases.
            /// </summary>
            StopLive = Live,
            Normal = Live
        }
        /// <summary>
        /// 画像領域の再生位置を定義
        /// </summary>
        public enum AreaPositionType
        {
            /// <summary>
            /// ブースモニター
            /// </summary>
            BOOTH_MONITOR,
            /// <summary>
            /// モニター
            /// </summary>
            MONITOR,
            /// <summary>
            /// モニター(4分割以上用)
            /// </summary>
            QUAD_MONITOR,
            /// <summary>
            /// 映像を左上に寄せて配置する
            /// </summary>
            Left,
            /// <summary>
            /// 映像を中央に配置する
            /// </summary>
            Normal
        }
        /// <summary>
        /// カメラテキスト表示位置の種類
        /// </summary>
        public enum CameraTextPositionType
        {
            /// <summary>
            /// TopLeft is 0, so _cameraTextPosition, initialised to 0, starts as TopLeft. Normal is
            /// 4.
            /// </summary>
            TopLeft,
            TopRight,
            BottomLeft,
            BottomRight,
            /// <summary>
            /// 既定の位置（ライブ単体モニタの初期値）
            /// </summary>
            Normal,
        }
        /// <summary>
        /// 電子ズーム倍率の定義
        /// </summary>
        public enum ElectronicZoomType
        {
            /// <summary>
            /// Each multiplier's value is its magnification factor (1, 2, 4). NoElectricZoom is 0,
            /// and ElectronicZoomOn is an alias of OneTimes (1), so the two names compare as equal.
            /// </summary>
            OneTimes = 1,
            TwoTimes = 2,
            FourTimes = 4,
            /// <summary>
            /// 電子ズームなし（映像なし）
            /// </summary>
            NoElectricZoom = 0,
            /// <summary>
            /// 電子ズーム有効（1倍から）
            /// </summary>
            ElectronicZoomOn = OneTimes,
        }
        /// <summary>
        /// modeを定義、mode値はCUのメソッドと同じである
        /// </summary>
        const int muteLevelOff = 0;
        /// <summary>
        /// _mute is initialised to 0, which matches muteLevelOff.
        /// </summary>
        const int muteLevelOn = 1;

        /// <summary>
        /// These zero constants are the initial values of _avmdFrameValid and _traceLineValid, so
        /// both the AVMD frame and the trace line start in the off state.
        /// </summary>
        const int avmdFrameOff = 0;
        const int avmdtraceLineOff = 0;
        #endregion

        #region プロパティ
        /// <summary>
        /// The OneMode initializer is what sets the starting mode. The DefaultValue attribute below
        /// affects only how the Windows Forms designer serializes and resets the property, and it
        /// assigns nothing.
        /// </summary>
        private AreaModeType _areaMode = AreaModeType.OneMode;
        [DefaultValue(AreaModeType.OneMode)]
        public AreaModeType AreaMode
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaMode get");
                return this._areaMode;
            }
            // The order matters here. The current replay time is read while the old layout is
            // still in place, then the new mode is stored, and ChangesAreaMode runs last so it
            // sees the new value.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaMode set");
                // 再生中は再生時刻を保持する
                if (_playState.Equals(PlayStateType.Play) ||
                    _playState.Equals(PlayStateType.PlaySD))
                {
                    // AcquiresReplayTime may return null. In that case _playBackTime keeps its
                    // previous value, and that stored value is what the Playtime getter falls back
                    // to.
                    AsDateTime time = this.AcquiresReplayTime();
                    if (time != null)
                    {
                        this._playBackTime = time;
                    }
                }
                // The mode must be assigned before ChangesAreaMode is called, or the re-layout
                // would work from the old mode.
                this._areaMode = value;
                this.ChangesAreaMode();
            }
        }
        /// <summary>
        /// Unlike AreaMode and AreaPosition, the AreaSize setter only stores the value and starts
        /// no re-layout or repaint itself.
        /// </summary>
        private AreaSizeType _areaSize = AreaSizeType.Ratio;
        [DefaultValue(AreaSizeType.Ratio)]
        public AreaSizeType AreaSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaSize get");
                return this._areaSize;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaSize set");
                this._areaSize = value;
            }
        }
        /// <summary>
        /// The setter calls Refresh, which in Windows Forms invalidates the control and repaints it
        /// at once, so a frame change shows without waiting for the next paint.
        /// </summary>
        [DefaultValue(true)]
        public bool SelectFrame
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectFrame get");
                return _selectFrame;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectFrame set");
                _selectFrame = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// Like SelectFrame, this setter repaints immediately through Refresh after storing the
        /// flag.
        /// </summary>
        [DefaultValue(true)]
        public bool OutFrame
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OutFrame get");
                return _outFrame;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "OutFrame set");
                _outFrame = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// The setter accepts any int without a range check. SelectAreaInfo indexes _area with this
        /// value directly, so it must stay within 0 to _area.Length - 1.
        /// </summary>
        private int _selectPositon = 0;
        [DefaultValue(0)]
        public int SelectPositon
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectPositon get");
                return _selectPositon;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectPositon set");
                // The events fire only on a real change. Assigning the same index skips both
                // events but still reaches Refresh below.
                if (_selectPositon != value)
                {
                    // The null check is needed because an event field with no subscribers is null,
                    // and invoking it would throw.
                    if (SelectAreaChanging != null)
                    {
                        // SelectAreaChanging is raised while _selectPositon still holds the old
                        // index, so handlers reading SelectPositon or SelectAreaInfo see the
                        // selection that is about to be left.
                        SelectAreaChanging(this, null);
                    }
                    _selectPositon = value;
                    if (SelectAreaChanged != null)
                    {
                        // By this point the new index is stored, so handlers see the new
                        // selection.
                        SelectAreaChanged(this, null);
                    }
                }
                // Refresh runs whether or not the index changed, so assigning the current value
                // forces a repaint.
                this.Refresh();
            }
        }
        /// <summary>
        /// ImageCount is read-only here. Its value comes from _imageCount, and no setter on this
        /// property changes it.
        /// </summary>
        [DefaultValue(1)]
        public int ImageCount
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ImageCount get");
                return _imageCount;
            }
        }
        /// <summary>
        /// _imageInformation starts as false, so the info bars and their renew timer start off.
        /// </summary>
        private bool _imageInformation = false;
        [DefaultValue(false)]
        public bool ImageInformation
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ImageInformation get");
                return _imageInformation;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ImageInformation set");
                _imageInformation = value;
                // Switching the timer here ties periodic info-bar renewal to visibility. Setting
                // false stops the timer before the bars are hidden.
                tmrInfoBarRenew.Enabled = _imageInformation;
                // Bars are found by control Name only, two levels deep: direct children named
                // "Panel", then their children named "ImageInformationBar". A bar created under
                // another name or nested deeper is not shown or hidden by this loop.
                foreach (Control ctr in this.Controls)
                {
                    if (ctr.Name.Equals(CTRNAME_PANEL))
                    {
                        foreach (Control control in ctr.Controls)
                        {
                            if (control.Name.Equals(CTRNAME_INFO))
                            {
                                control.Visible = _imageInformation;
                            }
                        }
                    }
                }
                // The bars are updated, the cells are resized and the control is repainted in that
                // order, once the visibility of every bar has been set.
                this.UpdatesInfoBar();

                this.ReSizeArea();
                this.Refresh();
            }
        }
        /// <summary>
        /// Builds a new ImageInfo and assigns each listed field from the selected _area entry.
        /// Fields not listed here keep whatever a new ImageInfo holds. Replacing a field on the
        /// returned object does not replace it in _area.
        /// </summary>
        public ImageInfo SelectAreaInfo
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectAreaInfo get");
                ImageInfo imageInfo = new ImageInfo();
                imageInfo.cameraCH = _area[_selectPositon].imageInfo.cameraCH;
                imageInfo.cameraID = _area[_selectPositon].imageInfo.cameraID;
                imageInfo.cameraName = _area[_selectPositon].imageInfo.cameraName;
                imageInfo.equipmentID = _area[_selectPositon].imageInfo.equipmentID;
                imageInfo.equipmentName = _area[_selectPositon].imageInfo.equipmentName;
                imageInfo.equipmentType = _area[_selectPositon].imageInfo.equipmentType;
                imageInfo.type = _area[_selectPositon].imageInfo.type;
                imageInfo.iconType = _area[_selectPositon].imageInfo.iconType;
                imageInfo.additionImageInfo.alarmMessage = _area[_selectPositon].imageInfo.additionImageInfo.alarmMessage;
                imageInfo.getTarget = _area[_selectPositon].imageInfo.getTarget;
                return imageInfo;
            }
        }
        /// <summary>
        /// Returns null when GetIVideoActiveXOfSpecifiedArea finds no video control for the
        /// selected cell. Otherwise it returns that control's FrameDate.
        /// </summary>
        public AsDateTime SelectAreaTime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectAreaTime get");
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (video != null)
                {
                    return video.FrameDate;
                }
                return null;
            }
        }
        /// <summary>
        /// The setter recalculates size and position first, then applies them with ReSizeArea, then
        /// repaints. Resizing before the recalculation would use the old geometry.
        /// </summary>
        private AreaPositionType _areaPosition;
        public AreaPositionType AreaPosition
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaPosition get");
                return this._areaPosition;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaPosition set");
                this._areaPosition = value;
                this.CalculateAreaSizeAndPosition();
                this.ReSizeArea();
                this.Refresh();
            }
        }
        /// <summary>
        /// Setting PlayState only stores the value. Its effect shows up later, for example when the
        /// AreaMode setter decides whether to keep the replay time.
        /// </summary>
        private PlayStateType _playState;
        public PlayStateType PlayState
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "PlayState get");
                return this._playState;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "PlayState set");
                this._playState = value;
            }
        }
        /// <summary>
        /// The Playtime getter prefers the time returned by AcquiresReplayTime and falls back to
        /// _playBackTime only when that returns null. The setter ignores null, so assigning null
        /// never clears a stored time.
        /// </summary>
        private AsDateTime _playBackTime;
        public AsDateTime Playtime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "Playtime get");
                AsDateTime time = this.AcquiresReplayTime();
                if (time == null)
                {
                    return this._playBackTime;
                }
                return time;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "Playtime set");
                if (value != null)
                {
                    this._playBackTime = value;
                }
            }
        }
        /// <summary>
        /// Each AlarmMode assignment, even of the current value, calls ClearInfoBar after storing
        /// the flag.
        /// </summary>
        private bool _alarmMode = false;
        [DefaultValue(false)]
        public bool AlarmMode
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AlarmMode get");
                return this._alarmMode;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AlarmMode set");
                this._alarmMode = value;
                this.ClearInfoBar();
            }
        }
        /// <summary>
        /// _dateFormat starts at 0. DateFormat and TimeNotation only store their values, with no
        /// repaint.
        /// </summary>
        AsDateFormat _dateFormat = 0;
        [DefaultValue(0)]
        public AsDateFormat DateFormat
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DateFormat get");
                return _dateFormat;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DateFormat set");
                _dateFormat = value;
            }
        }
        bool _timeNotation = false;
        [DefaultValue(false)]
        public bool TimeNotation
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "TimeNotation get");
                return _timeNotation;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "TimeNotation set");
                _timeNotation = value;
            }
        }
        [DefaultValue(true)]
        public bool ClickScreenChanges
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ClickScreenChanges get");
                return _clickScreenChanges;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ClickScreenChanges set");
                _clickScreenChanges = value;
            }
        }
        private bool _panTiltClick = false;

        /// <summary>
        /// Each read calls GetImageInfo again, so callers get the result as of that moment and not
        /// a cached array.
        /// </summary>
        public ImageInfo[] DisplayedImageInfoInfo
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DisplayedImageInfoInfo get");
                return this.GetImageInfo();
            }
        }

        /// <summary>
        /// Sequence and Monitor are plain stored values and, unlike most properties here, do not
        /// log.
        /// </summary>
        private bool _sequence;
        public bool Sequence
        {
            get { return this._sequence; }
            set { this._sequence = value; }
        }

        private AsLogicMain.AppType _monitor;
        public AsLogicMain.AppType Monitor
        {
            get { return this._monitor; }
            set { this._monitor = value; }
        }

        /// <summary>
        /// The getter returns the _area array itself, not a copy, so a caller changing its elements
        /// changes what this control uses. The setter replaces the array that SelectPositon and
        /// SelectAreaInfo index into.
        /// </summary>
        public AreaInfo[] AreaImageData
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaImageData get");
                return _area;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AreaImageData set");
                _area = value;
            }
        }

        /// <summary>
        /// The getter maps the video control's ElectronicZoomValue to the matching
        /// ElectronicZoomType. It returns OneTimes when there is no video control or the value is
        /// not 1x, 2x or 4x, so it never returns NoElectricZoom.
        /// </summary>
        public ElectronicZoomType SelectAreaElectronicZoom
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectAreaElectronicZoom get");
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (video != null)
                {
                    switch (video.ElectronicZoom)
                    {
                        case ElectronicZoomValue.OneTimes:
                            return ElectronicZoomType.OneTimes;
                        case ElectronicZoomValue.TwoTimes:
                            return ElectronicZoomType.TwoTimes;
                        case ElectronicZoomValue.FourTimes:
                            return ElectronicZoomType.FourTimes;
                        default:
                            return ElectronicZoomType.OneTimes;
                    }
                }
                return ElectronicZoomType.OneTimes;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "SelectAreaElectronicZoom set");
                IVideoActiveX video = this.GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (video != null)
                {
                    // Only the three multipliers are passed to the video control. NoElectricZoom
                    // (0) hits the default branch and returns, leaving the current zoom unchanged.
                    // With no video control, nothing is done.
                    switch (value)
                    {
                        case ElectronicZoomType.OneTimes:
                            video.ElectronicZoom = ElectronicZoomValue.OneTimes;
                            break;
                        case ElectronicZoomType.TwoTimes:
                            video.ElectronicZoom = ElectronicZoomValue.TwoTimes;
                            break;
                        case ElectronicZoomType.FourTimes:
                            video.ElectronicZoom = ElectronicZoomValue.FourTimes;
                            break;
                        default:
                            return;
                    }
                }
            }
        }

        /// <summary>
        /// The setter clamps values to the range 8 to 128. For example, 4 is stored as 8, 200 is
        /// stored as 128, and 64 is stored unchanged. Clamped values return early, so the final
        /// assignment runs only for values already in range.
        /// </summary>
        [DefaultValue(64)]
        public int CameraTextSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CameraTextSize get");
                return this._cameraTextSize;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CameraTextSize set");
                if (value < 8)
                {
                    this._cameraTextSize = 8;
                    return;
                }
                if (value > 128)
                {
                    this._cameraTextSize = 128;
                    return;
                }
                this._cameraTextSize = value;
            }
        }
        /// <summary>
        /// CameraTextVisible and CameraTextPosition only store their values and start no repaint.
        /// </summary>
        bool _cameraTextVisible = false;
        [DefaultValue(false)]
        public bool CameraTextVisible
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CameraTextVisible get");
                return _cameraTextVisible;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CameraTextVisible set");
                _cameraTextVisible = value;
            }
        }
        CameraTextPositionType _cameraTextPosition = 0;
        [DefaultValue(0)]
        public CameraTextPositionType CameraTextPosition
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CameraTextPosition get");
                return _cameraTextPosition;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CameraTextPosition set");
                _cameraTextPosition = value;
            }
        }

        /// <summary>
        /// Both validity flags start at their off constants (0). _avmdAreaMode and _traceLineTime
        /// also start at 0.
        /// </summary>
        private int _avmdFrameValid = avmdFrameOff;
        private int _traceLineValid = avmdtraceLineOff;
        private int _avmdAreaMode = 0;
        private int _traceLineTime = 0;

        /// <summary>
        /// These AVMD colour and size values all start at 0 and are changed only through their
        /// matching properties below.
        /// </summary>
        private int _avmdFrameConfigIdCategory = 0;
        private int _avmdFrameColorBefore = 0;
        private int _avmdFrameColorAfter = 0;
        private int _avmdFrameSize = 0;
        private int _avmdTraceLineColor = 0;
        private int _avmdTraceLineSize = 0;
        private int _vmrModeOff = 0;
        /// <summary>
        /// Volume, Mute and AudioAreaStop start at 0, and their properties read and write these
        /// fields directly without logging.
        /// </summary>
        private int _volume = 0;
        private int _mute = 0;
        private int _audioAreaStop = 0;
        /// <summary>
        /// AudioArea is read-only here and returns _audioArea.
        /// </summary>
        public bool AudioArea
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AudioArea get");
                return this._audioArea;
            }
        }
        public int Volume
        {
            get { return this._volume; }
            set { this._volume = value; }
        }
        public int Mute
        {
            get { return this._mute; }
            set { this._mute = value; }
        }
        public int AudioAreaStop
        {
            get { return this._audioAreaStop; }
            set { this._audioAreaStop = value; }
        }
        /// <summary>
        /// Of the AVMD properties, only this setter and the TraceLineValid setter call
        /// ChangeAvmdSetting. It runs after the new value is stored, so it sees that value.
        /// </summary>
        public int AvmdFrameValid
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameValid get");
                return this._avmdFrameValid;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameValid set");
                this._avmdFrameValid = value;
                this.ChangeAvmdSetting();
            }
        }
        /// <summary>
        /// Like AvmdFrameValid, this setter stores the value first and then calls
        /// ChangeAvmdSetting.
        /// </summary>
        public int TraceLineValid
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "TraceLineValid get");
                return this._traceLineValid;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "TraceLineValid set");
                this._traceLineValid = value;
                this.ChangeAvmdSetting();
            }
        }
        /// <summary>
        /// VmrModeOff, AvmdAreaMode and TraceLineTime only store their values, and no other method
        /// runs on assignment.
        /// </summary>
        public int VmrModeOff
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "VmrModeOff get");
                return this._vmrModeOff;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "VmrModeOff set");
                this._vmrModeOff = value;
            }
        }
        public int AvmdAreaMode
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdAreaMode get");
                return this._avmdAreaMode;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdAreaMode set");
                this._avmdAreaMode = value;
            }
        }
        public int TraceLineTime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "TraceLineTime get");
                return this._traceLineTime;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "TraceLineTime set");
                this._traceLineTime = value;
            }
        }
        /// <summary>
        /// The remaining AVMD frame and trace-line properties (config category, colours, sizes)
        /// only store values. Unlike the two validity flags, assigning one of them does not call
        /// ChangeAvmdSetting.
        /// </summary>
        public int AvmdFrameConfigIdCategory
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameConfigIdCategory get");
                return this._avmdFrameConfigIdCategory;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameConfigIdCategory set");
                this._avmdFrameConfigIdCategory = value;
            }
        }
        public int AvmdFrameColorBefore
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameColorBefore get");
                return this._avmdFrameColorBefore;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameColorBefore set");
                this._avmdFrameColorBefore = value;
            }
        }
        public int AvmdFrameColorAfter
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameColorAfter get");
                return this._avmdFrameColorAfter;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameColorAfter set");
                this._avmdFrameColorAfter = value;
            }
        }
        public int AvmdFrameSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameSize get");
                return this._avmdFrameSize;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdFrameSize set");
                this._avmdFrameSize = value;
            }
        }
        public int AvmdTraceLineColor
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdTraceLineColor get");
                return this._avmdTraceLineColor;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdTraceLineColor set");
                this._avmdTraceLineColor = value;
            }
        }
        public int AvmdTraceLineSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdTraceLineSize get");
                return this._avmdTraceLineSize;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AvmdTraceLineSize set");
                this._avmdTraceLineSize = value;
            }
        }
        #endregion
    }
}
