/*
 * Receives input from a Cu950Controller (key down, key press, key up, joystick moves and errors)
 * and turns each event into a call on the screen that should handle it: the main form, the current
 * full-screen form, a sequence alarm-confirmation form or an alarm message form. Lookup tables map
 * each Cu950Function code to a form handler. The main-screen tables are filled once in the
 * constructor from the permission categories granted at that time. The full-screen tables are
 * rebuilt each time FullScreenFormObjectSetting receives a form. Each event handler first picks
 * the active form (sequence form, then full-screen form, else main form) and, for most keys,
 * checks whether that form's play state is STANDBY_STATE. It then either calls the mapped handler
 * directly or posts it with BeginInvoke, as the event's ThreadStatus asks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Lorvolin.Bus.Asx.FW.ControllerLib.Cu950;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 制御用コントローラからのイベントを管理するクラス
    /// </summary>
    public class Cu950ControllerEventManager : IDisposable
    {
        /// <summary>
        /// センター座標
        /// </summary>
        private const int CENTER_COOEDINATES = 0;
        /// <summary>
        /// ズームストップ値
        /// </summary>
        private const int ZOOM_STOP = 0;
        /// <summary>
        /// 最小プリセット番号
        /// </summary>
        private const int MIN_PRESET_NUMBER = 0;
        /// <summary>
        /// 最大プリセット番号
        /// </summary>
        private const int MAX_PRESET_NUMBER = 256;
        /// <summary>
        /// 制御機能カテゴリ識別名
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        /// <summary>
        /// 再生機能カテゴリ識別名
        /// </summary>
        private const string CATEGORY_TYPE_PLAY = "play";
        /// <summary>
        /// 記録開始停止カテゴリ識別名
        /// </summary>
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        /// <summary>
        /// 閲覧中監視カメラ機能カテゴリ識別名
        /// </summary>
        private const string CATEGORY_TYPE_PRESET = "preset";
        /// <summary>
        /// アラームリセットカテゴリ識別名
        /// </summary>
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";

        #region コントローラ早送り再生方向
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD1 = 1;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD2 = 2;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD3 = 3;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD4 = 4;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD5 = 5;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD6 = 6;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int FAST_PLAY_FORWARD7 = 7;
        #endregion

        #region コントローラ戻し早送り再生方向
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND1 = 1;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND2 = 2;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND3 = 3;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND4 = 4;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND5 = 5;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND6 = 6;
        /// <summary>
        /// FastPlay
        /// </summary>
        private const int BACKFAST_PLAY_REWIND7 = 7;

        #endregion

        /// <summary>
        /// MainFormのオブジェクト
        /// </summary>
        private MainForm _mainForm;
        /// <summary>
        /// FullScreenFormのオブジェクト
        /// </summary>
        private FullScreenForm _fullScreenForm;
        /// <summary>
        /// FullScreenFormのオブジェクト(シーケンス警報確認表示用)
        /// </summary>
        private FullScreenForm _sequenceForm;
        /// <summary>
        /// AlarmMessageForm
        /// </summary>
        private AlarmMessageForm _alarmMessageForm;
        /// <summary>
        /// FullScreenFormのオブジェクトのロック用オブジェクト
        /// </summary>
        private object _fullScreenFormLock = new object();
        /// <summary>
        /// AlarmMessageFormロック用オブジェクト
        /// </summary>
        private object _alarmMessageFormLock = new object();
        /// <summary>
        /// FullScreenFormのオブジェクトのロック用オブジェクト(シーケンス警報確認表示用)
        /// </summary>
        private object _sequenceFormLock = new object();
        /// <summary>
        /// Cu950Controllerのオブジェクト
        /// </summary>
        private Cu950Controller _cu950Controller = new Cu950Controller();
        /// <summary>
        ///  制御用コントローライベント発生許可実行フラグ
        /// </summary>
        private bool _judgmentFlag = true;

        /// <summary>
        /// 通常画面　KeyEventセットマネージャ(キーアップ)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyUpSetEventDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// 通常画面　KeyEventセットマネージャ(キーダウン)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyDownSetEventDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// 通常画面　KeyEventセットマネージャ(キープレス)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _keyPressSetEventDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// 通常画面　KeyEventセットマネージャ(Orgイベント)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _orgEventSetEventDictionary =
            new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();
        /// <summary>
        /// AlarmMessageForm　KeyEventセットマネージャ
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _alarmMessageFormSetEventDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// 通常画面　dictionary(キー値、早送り方向)
        /// </summary>
        private Dictionary<Cu950Function, int> _directFastPlayDictionary =
            new Dictionary<Cu950Function, int>();
        /// <summary>
        /// 通常画面　dictionary(キー値、戻し早送り方向)
        /// </summary>
        private Dictionary<Cu950Function, int> _directBackFastPlayDictionary =
            new Dictionary<Cu950Function, int>();

        /// <summary>
        /// フルスクリーン画面　KeyEventセットマネージャ(キープレス)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyPressDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// フルスクリーン画面　KeyEventセットマネージャ(キーダウン)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyDownDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// フルスクリーン画面　KeyEventセットマネージャ(キーアップ)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerEventHandler> _fullScreenKeyUpDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();
        /// <summary>
        /// フルスクリーン画面　KeyEventセットマネージャ(Orgイベント)
        /// </summary>
        private Dictionary<Cu950Function, Cu950ControllerOrgEventHandler> _fullScreenOrgDictionary =
            new Dictionary<Cu950Function, Cu950ControllerOrgEventHandler>();
        /// <summary>
        /// フルスクリーン画面　dictionary(キー値、早送り方向)
        /// </summary>
        private Dictionary<Cu950Function, int> _fullScreenDirectFastPlayDictionary =
            new Dictionary<Cu950Function, int>();
        /// <summary>
        /// フルスクリーン画面　dictionary(キー値、戻し早送り方向)
        /// </summary>
        private Dictionary<Cu950Function, int> _fullScreenDirectBackFastPlayDictionary =
            new Dictionary<Cu950Function, int>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">MainFormクラスオブジェクト</param>
        public Cu950ControllerEventManager(MainForm mainForm)
        {
            // The form is stored before the tables are filled because KeyPressDictionaryDataSet
            // reads the _mainForm field for its alarm-reset entry. Every later dispatch also falls
            // back to this form whenever no full-screen form is set.
            _mainForm = mainForm;

            // All five controller events are wired before Start is called, so a handler exists for
            // every event from the start; the subscriptions are made even when Start is skipped
            // below.
            _cu950Controller.KeyDownEX += this.Cu950Controller_KeyDownEx;
            _cu950Controller.KeyPressEX += this.Cu950Controller_KeyPressEx;
            _cu950Controller.KeyUpEX += this.Cu950Controller_KeyUpEx;
            _cu950Controller.JoystickMove += this.Cu950Controller_JoystickMove;
            _cu950Controller.Error += this.Cu950Controller_Error;

            // Both intervals are set on the controller ahead of Start: 0 for the joystick and 100
            // for the jog dial, as Cu950Controller properties.
            _cu950Controller.JoystickInterval = 0;
            _cu950Controller.JogDialInterval = 100;
            
            // キーアップdictionaryデータセット
            KeyUpDictionaryDataSet(mainForm);
            // キーダウンdictionaryデータセット
            KeyDownDictionaryDataSet(mainForm);
            // キープレスdictionaryデータセット
            KeyPressDictionaryDataSet(mainForm);
            // Orgイベントdictionaryデータセット
            orgEventDictionaryDataSet(mainForm);

            // Lineup=20の場合はCU制御不要のため、通信開始しない
            if (ConstantManager.Lineup == ConstantManager.LineupValue.MIDDLE)
            {
                // With the MIDDLE lineup the constructor ends here. Handlers and tables exist, but
                // Start is never called, so the controller is left unstarted.
                return;
            }

            // コントローラ制御開始
            _cu950Controller.Start();
        }

        /// <summary>
        /// FullScreenFormクラスのオブジェクト
        /// </summary>
        public FullScreenForm SetFullScreenFormObject
        {
            // Only replaces the reference under _fullScreenFormLock. Unlike
            // FullScreenFormObjectSetting, it does not rebuild the full-screen tables, so those
            // stay bound to whichever form that method last received.
            set
            {
                lock (_fullScreenFormLock)
                {
                    _fullScreenForm = value;
                }
            }
            // Copies the reference under the same lock and returns the copy.
            get
            {
                FullScreenForm returnObject = null;
                lock (_fullScreenFormLock)
                {
                    returnObject = _fullScreenForm;
                }
                return returnObject;
            }
        }

        /// <summary>
        /// AlarmMessageFormクラスのオブジェクト
        /// </summary>
        public AlarmMessageForm SetAlarmMessageFormObject
        {
            // Write-only. The form stored here is read by the ALARM_LIVESTART and
            // ALARM_RECORDINGSTART key presses and by DeleteAlarmMessageForm, and each of them
            // takes _alarmMessageFormLock first.
            set
            {
                lock (_alarmMessageFormLock)
                {
                    _alarmMessageForm = value;
                }
            }
        }

        /// <summary>
        /// FullScreenFormクラスのオブジェクト(シーケンス警報確認表示用)
        /// </summary>
        public FullScreenForm SetSequenceObject
        {
            // Setting a sequence form also makes it the full-screen form:
            // FullScreenFormObjectSetting is called with the same object, so _fullScreenForm
            // points at it and all full-screen tables are rebuilt against it. While _sequenceForm
            // is set, the joystick, key-down and key-up handlers and the normal key-press routing
            // skip their work.
            set
            {
                lock (_sequenceFormLock)
                {
                    // Stored under _sequenceFormLock, the same lock MENU_CLOSE takes before it
                    // closes the form and clears this field.
                    _sequenceForm = value;
                    if (value != null)
                    {
                        // Only a non-null value triggers the rebuild. Setting null clears
                        // _sequenceForm alone and leaves _fullScreenForm and its tables as they
                        // were.
                        FullScreenFormObjectSetting(value);
                    }
                }
            }
            // Reads the sequence form under its lock, so the value matches what the last setter or
            // MENU_CLOSE left.
            get
            {
                FullScreenForm returnObject = null;
                lock (_sequenceFormLock)
                {
                    returnObject = _sequenceForm;
                }
                return returnObject;
            }
        }

        /// <summary>
        /// コントローラ制御イベント発生許可フラグ
        /// </summary>
        public bool JudgmentFlag
        {
            // Only Cu950Controller_KeyPressEx reads this flag, and only after it has handled
            // MENU_OPEN, MENU_OK and MENU_CLOSE; key-down, key-up and joystick events ignore it.
            // It is a plain field with no lock.
            set
            {
                _judgmentFlag = value;
            }
            get
            {
                return _judgmentFlag;
            }
        }

        #region 制御用コントローラ操作イベント
        /// <summary>
        /// コントローラエラーイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コントローラエラーイベント展開用情報</param>
        void Cu950Controller_Error(object sender, Cu950ErrorEventArgs e)
        {
            // Each Error event is compared with three error types in turn; any other type is only
            // traced. The timestamp is taken once here, so both network-error reports carry the
            // moment this handler ran.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_ConnectError()");

            AsDateTime now = AsDateTime.FromNow();

            // A connection error is written to the network error log and then reported to the form
            // on top: the full-screen form if one is set, else the main form.
            if (e.Error == ErrorType.CONTROLLER_CONECT_ERROR)
            {
                // ログ登録
                LogInfo logInfo = new LogInfo();
                // The message key passed here is the same key given to NetworkErrorEventArgs
                // below, so the log entry and the report on screen match.
                logInfo.AddNetworkErrorLog("NW_LOG_CU_CONNECTION_ERR", 0, 0);
                // 生成したログを通信エラー情報に設定し、コールバックメソッドを呼出す
                NetworkErrorEventArgs networkErrorEvent = new NetworkErrorEventArgs(0, 0,
                    "NW_LOG_CU_CONNECTION_ERR", NetworkErrorStatus.CONNECT_ERROR, now, false);
                // The target is chosen from _fullScreenForm as it stands when the error arrives.
                if (_fullScreenForm != null)
                {
                    Cu950ControllerErrorEventHandler cu950ControllerErrorEventHandler =
                        new Cu950ControllerErrorEventHandler(_fullScreenForm.NetworkErrorEventHandler);
                    // BeginInvoke posts NetworkErrorEventHandler to that form's UI thread and
                    // returns at once, so this handler does not wait for the form to show the
                    // error.
                    _fullScreenForm.BeginInvoke(cu950ControllerErrorEventHandler, sender, networkErrorEvent);
                }
                else
                {
                    // コールバックメソッド呼出し
                    Cu950ControllerErrorEventHandler cu950ControllerErrorEventHandler =
                        new Cu950ControllerErrorEventHandler(_mainForm.NetworkErrorEventHandler);
                    // Without a full-screen form the same report goes to the main form's
                    // NetworkErrorEventHandler, also posted.
                    _mainForm.BeginInvoke(cu950ControllerErrorEventHandler, sender, networkErrorEvent);
                }
            }

            // A repeated connection error is logged and reported like a first one. The report is
            // likewise posted with BeginInvoke, so it runs on that form's UI thread.
            if (e.Error == ErrorType.CONTROLLER_CONECT_REPEAT_ERROR)
            {
                // ログ登録
                LogInfo logInfo = new LogInfo();
                // Only the message key differs from the first-error branch; the status is
                // CONNECT_ERROR in both, so a form handler can tell the two cases apart only by
                // that key.
                logInfo.AddNetworkErrorLog("NW_LOG_CU_REPEAT_ERR", 0, 0);
                // 生成したログを通信エラー情報に設定し、コールバックメソッドを呼出す
                NetworkErrorEventArgs networkErrorEvent = new NetworkErrorEventArgs(0, 0,
                    "NW_LOG_CU_REPEAT_ERR", NetworkErrorStatus.CONNECT_ERROR, now, false);
                // Routing follows the same full-screen-first rule as the first connection error.
                if (_fullScreenForm != null)
                {
                    // コールバックメソッド呼出し
                    Cu950ControllerErrorEventHandler cu950ControllerErrorEventHandler =
                            new Cu950ControllerErrorEventHandler(_fullScreenForm.NetworkErrorEventHandler);
                    _fullScreenForm.BeginInvoke(cu950ControllerErrorEventHandler, sender, networkErrorEvent);
                }
                else
                {
                    // コールバックメソッド呼出し
                    Cu950ControllerErrorEventHandler cu950ControllerErrorEventHandler =
                            new Cu950ControllerErrorEventHandler(_mainForm.NetworkErrorEventHandler);
                    _mainForm.BeginInvoke(cu950ControllerErrorEventHandler, sender, networkErrorEvent);
                }
            }

            // An XML error is shown on no form. The XmlException is thrown inside this event
            // handler, so it travels back to the code in Cu950Controller that raised Error.
            if (e.Error == ErrorType.CONTROLLER_XML_ERROR)
            {
                // CUの通信条件矛盾エラーコード発生　xml異常
                throw new XmlException("xmlファイルのCU受信ポート番号の定義が不正");
            }
        }

        /// <summary>
        /// コントローラジョイスティック操作イベント（メイン/フル画面）
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        void Cu950Controller_JoystickMove(object sender, Cu950JoystickEventArgs e)
        {
            // Joystick input is acted on only when the control permission category is granted and
            // no sequence alarm-confirmation form is open. Permission is queried on every move
            // here, unlike the tables, which take permissions once.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_PanTiltMove()");

            // カテゴリタイプ制御機能があり、シーケンス警報確認ではないとき
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL) &&
                _sequenceForm == null)
            {
                // All three axes at rest means the stick was released. Pan 0, tilt 0 and zoom 0
                // selects ControllerPanTiltEnd, while any non-zero axis (for example pan 5, tilt
                // 0, zoom 0) falls to the start branch below. The stop branch does not require
                // MainForm.FormCheck, so a release is passed on even when a move would not be.
                if (e.Pan == CENTER_COOEDINATES &&
                    e.Tilt == CENTER_COOEDINATES &&
                    e.Zoom == ZOOM_STOP)
                {
                    // パンチルトズーム中止の場合
                    Cu950ControllerJoystickEventHandler cu950ControllerJoystickEventHandler = null;
                    // The handler is bound to the full-screen form when one is set, otherwise to
                    // the main form, and only when that form reports STANDBY_STATE. In any other
                    // play state the handler stays null and the event is dropped.
                    if (_fullScreenForm == null)
                    {
                        if (_mainForm.GetPlayStateTypeObject ==
                            PlayBackStateType.STANDBY_STATE)
                        {
                            cu950ControllerJoystickEventHandler =
                                new Cu950ControllerJoystickEventHandler(_mainForm.ControllerPanTiltEnd);
                        }
                    }
                    else
                    {
                        if (_fullScreenForm.GetPlayStateTypeObject ==
                            PlayBackStateType.STANDBY_STATE)
                        {
                            cu950ControllerJoystickEventHandler =
                                new Cu950ControllerJoystickEventHandler(_fullScreenForm.ControllerPanTiltEnd);
                        }
                    }

                    // Null here means the active form was not in STANDBY_STATE.
                    if (cu950ControllerJoystickEventHandler != null)
                    {
                        // The joystick overload of JudgmentThread is used so the event args,
                        // carrying pan, tilt and zoom, reach the form handler.
                        this.JudgmentThread(sender, e.Thread, cu950ControllerJoystickEventHandler, e);
                    }

                }
                else if (MainForm.FormCheck() ||
                    ConstantManager.Instance.GetAsInt("Cu950_J/S_mode") == 1)
                {
                    // モード合致またはJ/Sモード"1"の場合

                    Cu950ControllerJoystickEventHandler cu950ControllerJoystickEventHandler = null;
                    // A move is forwarded when MainForm.FormCheck passes or when the
                    // Cu950_J/S_mode setting read through ConstantManager equals 1; otherwise it
                    // is ignored. Form and play-state selection then work as in the stop case.
                    if (_fullScreenForm == null)
                    {
                        if (_mainForm.GetPlayStateTypeObject ==
                            PlayBackStateType.STANDBY_STATE)
                        {
                            cu950ControllerJoystickEventHandler =
                                new Cu950ControllerJoystickEventHandler(_mainForm.ControllerPanTiltStart);
                        }
                    }
                    else
                    {
                        if (_fullScreenForm.GetPlayStateTypeObject ==
                            PlayBackStateType.STANDBY_STATE)
                        {
                            cu950ControllerJoystickEventHandler =
                                new Cu950ControllerJoystickEventHandler(_fullScreenForm.ControllerPanTiltStart);
                        }
                    }

                    if (cu950ControllerJoystickEventHandler != null)
                    {
                        // The same handler receives every move event, so it gets the current axis
                        // values each time rather than a single start call.
                        this.JudgmentThread(sender, e.Thread, cu950ControllerJoystickEventHandler, e);
                    }
                }
            }
        }

        /// <summary>
        /// コントローラキー操作イベント（メイン/フル画面/警報画面）
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        void Cu950Controller_KeyPressEx(object sender, Cu950KeyEventArgs e)
        {
            // Key presses are handled in stages. Menu keys come first, then the _judgmentFlag
            // gate, then routing to the main or full-screen form when MainForm.FormCheck passes,
            // and last the two alarm-form keys. Jog codes are rewritten on e itself, so any
            // handler later given e sees the rewritten code.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_KeyPressEx()");

            if (e.Code == Cu950Function.MENU_OPEN)
            {
                // MENU_OPEN becomes an Escape keystroke. SendKeys.Send is posted to the main
                // form's UI thread, so the keystroke goes to whichever window has focus when it
                // runs.
                KeyStroke ks = new KeyStroke(SendKeys.Send);
                _mainForm.BeginInvoke(ks, "{ESC}");
                // Dropping the full-screen reference sends every later key, joystick and error
                // event to the main form until FullScreenFormObjectSetting or
                // SetFullScreenFormObject sets a form again.
                if (_fullScreenForm != null)
                {
                    _fullScreenForm = null;
                }
            }
            else if (e.Code == Cu950Function.MENU_OK)
            {
                KeyStroke ks = new KeyStroke(SendKeys.Send);
                // MENU_OK becomes an Enter keystroke, posted the same way.
                _mainForm.BeginInvoke(ks, "{ENTER}");
            }

            // シーケンスフルスクリーン画面は閉じないと動作しない
            if (e.Code == Cu950Function.MENU_CLOSE)
            {
                // The sequence form is closed through its own menu handler, posted to its UI
                // thread. The reference is cleared at once under the lock, so the checks below
                // already treat the sequence as gone before the close has run.
                lock (_sequenceFormLock)
                {
                    if (_sequenceForm != null)
                    {
                        // 強制終了
                        Cu950ControllerEventHandler cu950ControllerEventHandler
                           = new Cu950ControllerEventHandler(_sequenceForm.mnuCloseToolStripMenuItem_Click);
                        // The handler gets null event args, like every mouse-click handler called
                        // from a controller key here.
                        _sequenceForm.BeginInvoke(cu950ControllerEventHandler, sender, null);
                        _sequenceForm = null;
                    }
                }
            }

            // シーケンス警報確認などで制御ソフト側を制御する場合はリターンさせる
            if (!_judgmentFlag)
            {
                // The menu keys above are handled before this gate, so they still work when
                // _judgmentFlag is false. Everything after it, including the alarm-form keys, is
                // skipped.
                Console.WriteLine("return");
                return;
            }

            // モード確認
            if (MainForm.FormCheck())
            {
                // シーケンス警報確認でない場合
                if (_sequenceForm == null)
                {
                    // With no full-screen form, the main-screen tables decide what the key does.
                    if (_fullScreenForm == null)
                    {
                        // メインフォーム
                        if (_mainForm.GetPlayStateTypeObject ==
                            PlayBackStateType.STANDBY_STATE)
                        {
                            #region 通常画面　コントローラ入力受付可フラグONの場合
                            // ジョグ操作の特別処理
                            if (e.Code == Cu950Function.JOG_LEFT)
                            {
                                // In STANDBY_STATE the jog dial switches cameras. JOG_LEFT becomes
                                // ALTERNATIVE_FEMALE_150 and JOG_RIGHT becomes
                                // ALTERNATIVE_FEMALE_250; both map to CuController_CameraSwitching
                                // in the Org table, which receives e with the rewritten code.
                                e.Code = Cu950Function.ALTERNATIVE_FEMALE_150;
                            }
                            if (e.Code == Cu950Function.JOG_RIGHT)
                            {
                                e.Code = Cu950Function.ALTERNATIVE_FEMALE_250;
                            }

                            // Direct fast-play keys do nothing in STANDBY_STATE: returning here
                            // keeps the fast-play lookups further down from running for them. For
                            // example, FASTFORWARD_PLAY_3 in standby ends here, while the same key
                            // outside standby reaches DirectFastPlayExecution with step 3.
                            if (_directFastPlayDictionary.ContainsKey(e.Code) ||
                                _directBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                // 早送り、戻し早送りの場合
                                return;
                            }
                            else if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                            {
                                // In standby every Org code is accepted, including the AUX,
                                // SET_PRESET and PRESET_REGIST_3SEC keys added under the control
                                // and preset permissions.
                                OrgEventExecution(sender, e);
                            }
                            #endregion
                        }
                        else
                        {
                            #region 通常画面　コントローラ入力受付可フラグOFFの場合
                            // ジョグ操作の特別処理
                            if (e.Code == Cu950Function.JOG_LEFT)
                            {
                                // Outside standby the jog dial jumps through recorded video
                                // instead. JOG_LEFT becomes JUNP_FF and JOG_RIGHT becomes JUNP_FR,
                                // which the key-press table maps to picJump_MouseClick and
                                // picReverseJump_MouseClick when play permission was granted.
                                e.Code = Cu950Function.JUNP_FF;
                            }
                            if (e.Code == Cu950Function.JOG_RIGHT)
                            {
                                e.Code = Cu950Function.JUNP_FR;
                            }

                            // Jump codes are not Org codes, so after the rewrite above they pass
                            // this test and are picked up by the key-press lookup below.
                            if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                            {
                                // Outside standby only the screen, map, camera, group and mode
                                // keys reach their Org handlers. AUX and preset keys are dropped
                                // here even when present in the table.
                                if ((e.Code == Cu950Function.DISPLAY_CHANGE_BTN1) ||
                                    (e.Code == Cu950Function.DISPLAY_CHANGE_BTN2) ||
                                    (e.Code == Cu950Function.DISPLAY_CHANGE_BTN3) ||
                                    (e.Code == Cu950Function.DISPLAY_CHANGE_BTN4) ||
                                    (e.Code == Cu950Function.MAP_CHANGE) ||
                                    (e.Code == Cu950Function.CAMERA_SELECT) ||
                                    (e.Code == Cu950Function.GROUP_CHANGE) ||
                                    (e.Code == Cu950Function.MODE_CHANGE))
                                {
                                    OrgEventExecution(sender, e);
                                }
                            }
                            #endregion
                        }

                        // ボタン関連
                        if (_keyPressSetEventDictionary.ContainsKey(e.Code))
                        {
                            // After the Org step the same code is still looked up in the key-press
                            // table, then in the two fast-play tables, and the first match wins. A
                            // code with no entry in any of them has no effect.
                            Cu950ControllerEventHandler cu950ControllerEventHandler
                                = _keyPressSetEventDictionary[e.Code];
                            // JudgmentThread uses e.Thread to decide whether the handler is posted
                            // to the main form or run on the current thread.
                            JudgmentThread(sender, e.Thread, cu950ControllerEventHandler);
                        }
                        else if (_directFastPlayDictionary.ContainsKey(e.Code))
                        {
                            // Reached only outside standby, because standby returned earlier for
                            // these codes.
                            DirectFastPlayExecution(e);
                        }
                        else if (_directBackFastPlayDictionary.ContainsKey(e.Code))
                        {
                            // Rewind keys take the same path with their own table and form method.
                            DirectBackFastPlayExecution(e);
                        }
                    }
                    else
                    {
                        // フルスクリーンフォーム

                        if (_fullScreenForm.GetPlayStateTypeObject ==
                            PlayBackStateType.STANDBY_STATE)
                        {
                            #region フルスクリーン画面　コントローラ入力受付可フラグONの場合
                            // ジョグ操作の特別処理
                            if (e.Code == Cu950Function.JOG_LEFT)
                            {
                                // Full-screen routing mirrors the main-form branch step for step.
                                // It reads the full-screen tables, whose handlers are bound to the
                                // form last given to FullScreenFormObjectSetting.
                                e.Code = Cu950Function.ALTERNATIVE_FEMALE_150;
                            }
                            if (e.Code == Cu950Function.JOG_RIGHT)
                            {
                                e.Code = Cu950Function.ALTERNATIVE_FEMALE_250;
                            }

                            // As on the main screen, fast-play codes end the handling while the
                            // full-screen form is in standby.
                            if (_fullScreenDirectFastPlayDictionary.ContainsKey(e.Code) ||
                                _fullScreenDirectBackFastPlayDictionary.ContainsKey(e.Code))
                            {
                                // 早送り、戻し早送りの場合
                                return;
                            }
                            else if (_fullScreenOrgDictionary.ContainsKey(e.Code))
                            {
                                OrgEventExecution(sender, e);
                            }
                            #endregion
                        }
                        else
                        {
                            #region フルスクリーン画面　コントローラ入力受付可フラグOFFの場合
                            // ジョグ操作の特別処理
                            if (e.Code == Cu950Function.JOG_LEFT)
                            {
                                // Outside standby the jog codes become jumps here too, and the
                                // full-screen key-press table maps them to that form's jump
                                // handlers.
                                e.Code = Cu950Function.JUNP_FF;
                            }
                            if (e.Code == Cu950Function.JOG_RIGHT)
                            {
                                e.Code = Cu950Function.JUNP_FR;
                            }

                            // The same subset of Org codes as on the main screen is let through
                            // outside standby.
                            if (_fullScreenOrgDictionary.ContainsKey(e.Code))
                            {
                                if ((e.Code == Cu950Function.DISPLAY_CHANGE_BTN1) ||
                                    (e.Code == Cu950Function.DISPLAY_CHANGE_BTN2) ||
                                    (e.Code == Cu950Function.DISPLAY_CHANGE_BTN3) ||
                                    (e.Code == Cu950Function.DISPLAY_CHANGE_BTN4) ||
                                    (e.Code == Cu950Function.MAP_CHANGE) ||
                                    (e.Code == Cu950Function.CAMERA_SELECT) ||
                                    (e.Code == Cu950Function.GROUP_CHANGE) ||
                                    (e.Code == Cu950Function.MODE_CHANGE))
                                {
                                    OrgEventExecution(sender, e);
                                }
                            }
                            #endregion
                        }

                        if (_fullScreenKeyPressDictionary.ContainsKey(e.Code))
                        {
                            Cu950ControllerEventHandler cu950ControllerEventHandler
                                = _fullScreenKeyPressDictionary[e.Code];
                            // FullScreenJudgmentThread posts through _fullScreenForm rather than
                            // the main form.
                            FullScreenJudgmentThread(sender, e.Thread, cu950ControllerEventHandler);
                        }
                        else if(_fullScreenDirectFastPlayDictionary.ContainsKey(e.Code))
                        {
                            // The step comes from the full-screen fast-play table, which is filled
                            // only when play permission was granted at the last
                            // FullScreenFormObjectSetting call.
                            FullScreenDirectFastPlayExecution(e);
                        }
                        else if (_fullScreenDirectBackFastPlayDictionary.ContainsKey(e.Code))
                        {
                            FullScreenDirectBackFastPlayExecution(e);
                        }
                    }
                }

                // アラームメッセージフォーム表示中の場合のみ実行
                if (e.Code == Cu950Function.ALARM_LIVESTART)
                {
                    // The alarm keys are checked even while a sequence form is open, as long as
                    // FormCheck passed and _judgmentFlag is true. The click is forwarded only when
                    // the alarm message form exists and its live picture is visible, so the
                    // controller cannot trigger a hidden button.
                    lock (_alarmMessageFormLock)
                    {
                        if (_alarmMessageForm != null &&
                            _alarmMessageForm.PicAlarmLiveVisible)
                        {
                            Cu950ControllerEventHandler cu950ControllerEventHandler
                                = new Cu950ControllerEventHandler(_alarmMessageForm.picAlarmLive_MouseClick);
                            _alarmMessageForm.BeginInvoke(cu950ControllerEventHandler, sender, null);
                        }
                    }
                }
                if (e.Code == Cu950Function.ALARM_RECORDINGSTART)
                {
                    lock (_alarmMessageFormLock)
                    {
                        // The recording key follows the same rule: PicAlarmPlayVisible must be
                        // true.
                        if (_alarmMessageForm != null &&
                            _alarmMessageForm.PicAlarmPlayVisible)
                        {
                            Cu950ControllerEventHandler cu950ControllerEventHandler
                                = new Cu950ControllerEventHandler(_alarmMessageForm.picAlarmPlay_MouseClick);
                            // Posted to the alarm form's own UI thread with null args, matching
                            // its mouse-click signature.
                            _alarmMessageForm.BeginInvoke(cu950ControllerEventHandler, sender, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// コントローラキー操作イベント（メイン/フル画面）
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        void Cu950Controller_KeyDownEx(object sender, Cu950KeyEventArgs e)
        {
            // Key-down and key-up are gated by FormCheck and by the absence of a sequence form,
            // but not by _judgmentFlag or play state. A key down starts a luminosity or focus
            // change and the matching key up ends it, so both must reach the same form.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_KeyDownEx()");
            // モード確認
            if (MainForm.FormCheck() &&
                _sequenceForm == null)
            {
                if (_fullScreenForm == null)
                {
                    // メインフォーム

                    if (_keyDownSetEventDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler cu950ControllerEventHandler
                            = _keyDownSetEventDictionary[e.Code];
                        // Each mapped code starts its own adjustment: luminosity up or down, near
                        // or far focus.
                        JudgmentThread(sender, e.Thread, cu950ControllerEventHandler);
                    }
                }
                else
                {
                    // フルスクリーンフォーム

                    if (_fullScreenKeyDownDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler cu950ControllerEventHandler
                            = _fullScreenKeyDownDictionary[e.Code];
                        // The full-screen key-down table is empty when the control category was
                        // not granted at the last rebuild.
                        FullScreenJudgmentThread(sender, e.Thread, cu950ControllerEventHandler);
                    }
                }
            }
        }

        /// <summary>
        /// コントローラキー操作イベント（メイン/フル画面）
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        void Cu950Controller_KeyUpEx(object sender, Cu950KeyEventArgs e)
        {
            // Every key-up for a luminosity or focus code goes to one shared MouseUp handler per
            // pair, since ending the change is the same whichever direction was pressed.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Cu950Controller_KeyUpEx()");
            // モード確認
            if (MainForm.FormCheck() &&
                _sequenceForm == null)
            {
                if (_fullScreenForm == null)
                {
                    // メインフォーム

                    if (_keyUpSetEventDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler cu950ControllerEventHandler
                            = _keyUpSetEventDictionary[e.Code];
                        // The handler runs through JudgmentThread, following the event's
                        // ThreadStatus like the key-down that started the change.
                        JudgmentThread(sender, e.Thread, cu950ControllerEventHandler);
                    }
                }
                else
                {
                    // フルスクリーンフォーム

                    if (_fullScreenKeyUpDictionary.ContainsKey(e.Code))
                    {
                        Cu950ControllerEventHandler cu950ControllerEventHandler
                            = _fullScreenKeyUpDictionary[e.Code];
                        FullScreenJudgmentThread(sender, e.Thread, cu950ControllerEventHandler);
                    }
                }
            }
        }
        #endregion

        #region 早送り実行処理
        /// <summary>
        /// 通常画面　KeyEvent　直接早送り処理
        /// </summary>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        private void DirectFastPlayExecution(Cu950KeyEventArgs e)
        {
            // The indexer below would throw KeyNotFoundException for an unmapped code; the caller
            // invokes this method only after ContainsKey returned true. The step found, 1 to 7,
            // goes to picDirectFastPlayForController on the main form's UI thread.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectFastPlayExecution()");
            Cu950ControllerDirectPlayEventHandler cu950ControllerDirectPlayEventHandler
                = new Cu950ControllerDirectPlayEventHandler(_mainForm.picDirectFastPlayForController);
            _mainForm.BeginInvoke(cu950ControllerDirectPlayEventHandler, _directFastPlayDictionary[e.Code]);
        }

        /// <summary>
        /// 通常画面　KeyEvent　直接戻し早送り再生処理
        /// </summary>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        private void DirectBackFastPlayExecution(Cu950KeyEventArgs e)
        {
            // Same as the forward case. The rewind steps are also 1 to 7, so the direction comes
            // only from which form method receives them.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectBackFastPlayExecution()");
            Cu950ControllerDirectPlayEventHandler cu950ControllerDirectPlayEventHandler
               = new Cu950ControllerDirectPlayEventHandler(_mainForm.picDirectBackFastPlayForController);
            _mainForm.BeginInvoke(cu950ControllerDirectPlayEventHandler, _directBackFastPlayDictionary[e.Code]);
        }
        #endregion

        #region 新スレッド処理判定
        /// <summary>
        /// スレッド発生処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="thread">スレッドステータス</param>
        /// <param name="getEvent">ハンドラー情報</param>
        private void JudgmentThread(object sender, ThreadStatus thread,
            Cu950ControllerEventHandler getEvent)
        {
            // NEW_THREAD posts the handler with BeginInvoke and returns without waiting. Any other
            // status runs it synchronously on the thread that raised the controller event. The
            // mouse handlers receive null for their MouseEventArgs in both cases.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.JudgmentThread()");

            if (thread == ThreadStatus.NEW_THREAD)
            {
                _mainForm.BeginInvoke(getEvent, sender, null);
            }
            else
            {
                getEvent(sender, null);
            }
        }

        /// <summary>
        /// スレッド発生処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="thread">スレッドステータス</param>
        /// <param name="getEvent">ハンドラー情報</param>
        private void FullScreenJudgmentThread(object sender, ThreadStatus thread,
            Cu950ControllerEventHandler getEvent)
        {
            // Same choice, posting through _fullScreenForm, which the callers have just checked is
            // not null.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenJudgmentThread()");

            if (thread == ThreadStatus.NEW_THREAD)
            {
                _fullScreenForm.BeginInvoke(getEvent, sender, null);
            }
            else
            {
                getEvent(sender, null);
            }
        }

        /// <summary>
        /// スレッド発生処理(引数有りJoystickイベント用)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="thread">スレッドステータス</param>
        /// <param name="getEvent">ハンドラー情報</param>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        private void JudgmentThread(object sender, ThreadStatus thread,
            Cu950ControllerJoystickEventHandler getEvent, Cu950JoystickEventArgs e)
        {
            // Joystick variant: the args are passed on instead of null, and posting goes through
            // _mainForm even when the handler belongs to the full-screen form.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.JudgmentThread()");

            if (thread == ThreadStatus.NEW_THREAD)
            {
                _mainForm.BeginInvoke(getEvent, sender, e);
            }
            else
            {
                getEvent.Invoke(sender, e);
            }
        }
        #endregion

        #region 通常画面用　KeyEventセットマネージャ処理
        #region KeyUp
        /// <summary>
        /// KeyUp dictionaryデータセット用メソッド
        /// </summary>
        private void KeyUpDictionaryDataSet(MainForm mainForm)
        {
            // The key-up entries are added without a permission check, so releases reach the
            // luminosity and focus MouseUp handlers even when the control category is missing and
            // no key-down entries exist.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.KeyUpDictionaryDataSet()");

            Cu950ControllerEventHandler cu950ControllerEventHandler
                = new Cu950ControllerEventHandler(mainForm.picLuminosity_MouseUp);//明度
            // One delegate serves both the on and off codes.
            _keyUpSetEventDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_ON, cu950ControllerEventHandler);//明度上
            _keyUpSetEventDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_OFF, cu950ControllerEventHandler);//明度下

            cu950ControllerEventHandler
                = new Cu950ControllerEventHandler(mainForm.picFocus_MouseUp);//焦点
            // Focus release is shared the same way between the near and far codes.
            _keyUpSetEventDictionary.Add(Cu950Function.CHANGE_MAGNIFY_ON, cu950ControllerEventHandler);//近
            _keyUpSetEventDictionary.Add(Cu950Function.CHANGE_MAGNIFY_OFF, cu950ControllerEventHandler);//遠
        }
        #endregion

        #region KeyDown
        /// <summary>
        /// KeyDown dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="mainForm">MainFormクラス</param>
        private void KeyDownDictionaryDataSet(MainForm mainForm)
        {
            // Each key-down code gets its own start handler. Dictionary.Add throws on a repeated
            // key, so these main-screen tables are filled only once, from the constructor.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.KeyDownDictionaryDataSet()");

            // 制御
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picUpLuminosity_MouseDown);//明度上
                _keyDownSetEventDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_ON, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picDownLuminosity_MouseDown);//明度下
                _keyDownSetEventDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_OFF, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picNearFocus_MouseDown);//近
                _keyDownSetEventDictionary.Add(Cu950Function.CHANGE_MAGNIFY_ON, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picFarFocus_MouseDown);//遠
                _keyDownSetEventDictionary.Add(Cu950Function.CHANGE_MAGNIFY_OFF, cu950ControllerEventHandler);
            }
        }
        #endregion

        #region KeyPress
        /// <summary>
        /// KeyPress dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="mainForm">MainFormクラス</param>
        private void KeyPressDictionaryDataSet(MainForm mainForm)
        {
            // Entries are grouped by permission category and added only when PermissionController
            // grants that category at construction time. A category granted later is not reflected
            // in these main-screen tables.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.KeyPressDictionaryDataSet()");

            // 制御
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picStartAuto_MouseClick);//自動開始
                _keyPressSetEventDictionary.Add(Cu950Function.AUTO_FOCASING_START, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picEndAuto_MouseClick);//自動終了
                _keyPressSetEventDictionary.Add(Cu950Function.AUTO_FOCASING_END, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picAutoFocus_MouseClick);//自動焦点
                _keyPressSetEventDictionary.Add(Cu950Function.AF_PUSH, cu950ControllerEventHandler);
            }

            // 再生
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // Play-category keys. The two direct fast-play tables are also filled inside this
                // block, so without play permission every fast-play code falls through all lookups
                // and is ignored.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picPlay_MouseClick);//再生
                _keyPressSetEventDictionary.Add(Cu950Function.PC_STPLA_PLAY, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picStop_MouseClick);//停止
                _keyPressSetEventDictionary.Add(Cu950Function.PC_STPLA_STOP, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picTemporaryStop_MouseClick);//一時停止
                _keyPressSetEventDictionary.Add(Cu950Function.TEMPORARYSTOP, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picGoToLast_MouseClick);//最新へ
                _keyPressSetEventDictionary.Add(Cu950Function.NEWEST, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picJump_MouseClick);//早送りジャンプ
                _keyPressSetEventDictionary.Add(Cu950Function.JUNP_FF, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picReverseJump_MouseClick);//戻しジャンプ
                _keyPressSetEventDictionary.Add(Cu950Function.JUNP_FR, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picSkip_MouseClick);//スキップ再生
                _keyPressSetEventDictionary.Add(Cu950Function.S_SKIP, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picReverseSkip_MouseClick);//戻しスキップ再生
                _keyPressSetEventDictionary.Add(Cu950Function.S_SKIP_R, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picSceneSending_MouseClick);//場面送り
                _keyPressSetEventDictionary.Add(Cu950Function.SCENE_F, cu950ControllerEventHandler);

                cu950ControllerEventHandler 
                    = new Cu950ControllerEventHandler(mainForm.picReverseSceneSending_MouseClick);//戻し場面送り再生
                _keyPressSetEventDictionary.Add(Cu950Function.SCENE_R, cu950ControllerEventHandler);

                // 直接早送り方向入力Dictionaryデータセット
                DirectFastPlayDictionaryDataSet();
                // 直接戻し早送り方向入力Dictionaryデータセット
                DirectBackFastPlayDictionaryDataSet();
            }

            // 記録開始停止
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
            {
                // Recording start and stop are separate keys, each mapped to its own click handler
                // under the manual-recording category.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picRecordingStart_MouseClick);//記録開始
                _keyPressSetEventDictionary.Add(Cu950Function.MP_START, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(mainForm.picRecordingStop_MouseClick);//記録停止
                _keyPressSetEventDictionary.Add(Cu950Function.MP_STOP, cu950ControllerEventHandler);
            }

            // アラームリセット
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
            {
                // This entry reads the _mainForm field rather than the mainForm parameter. Both
                // hold the same object because the constructor assigns the field before calling
                // this method.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_mainForm.picAlarm_MouseClick);//アラームリセット
                _keyPressSetEventDictionary.Add(Cu950Function.ALARM_RESET, cu950ControllerEventHandler);
            }
        }
        #endregion

        #region Orgイベント
        /// <summary>
        /// Orgイベント dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="mainForm">MainFormクラス</param>
        private void orgEventDictionaryDataSet(MainForm mainForm)
        {
            // Org handlers receive the whole Cu950KeyEventArgs rather than null, because they need
            // values such as the preset number or the rewritten jog code. The camera, group, mode,
            // screen and map entries need no permission; AUX and SET_PRESET need the control
            // category and PRESET_REGIST_3SEC needs the preset category.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.orgEventDictionaryDataSet()");

            Cu950ControllerOrgEventHandler cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(mainForm.CuController_CameraSelect);//カメラ選出
            _orgEventSetEventDictionary.Add(Cu950Function.CAMERA_SELECT, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(mainForm.CuController_CameraSwitching);//カメラ切り替え
            // Both jog-derived codes share the camera-switching handler, which can tell the
            // direction from e.Code.
            _orgEventSetEventDictionary.Add(Cu950Function.ALTERNATIVE_FEMALE_150, cu950ControllerOrgEventHandler);
            _orgEventSetEventDictionary.Add(Cu950Function.ALTERNATIVE_FEMALE_250, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(mainForm.CuController_GroupSelect);//グループ選択
            _orgEventSetEventDictionary.Add(Cu950Function.GROUP_CHANGE, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(mainForm.CuController_SequenceSelect);//順次選択
            _orgEventSetEventDictionary.Add(Cu950Function.MODE_CHANGE, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(mainForm.CuController_DisplayScreenChange);//表示画面変更
            // All four screen buttons and MAP_CHANGE share one handler, which receives the pressed
            // code in e.
            _orgEventSetEventDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN1, cu950ControllerOrgEventHandler);
            _orgEventSetEventDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN2, cu950ControllerOrgEventHandler);
            _orgEventSetEventDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN3, cu950ControllerOrgEventHandler);
            _orgEventSetEventDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN4, cu950ControllerOrgEventHandler);
            _orgEventSetEventDictionary.Add(Cu950Function.MAP_CHANGE, cu950ControllerOrgEventHandler);

            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux1OffForController);//補助1押す
                _orgEventSetEventDictionary.Add(Cu950Function.AUX1_CLOSE, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux1OnForController);//補助1放す
                _orgEventSetEventDictionary.Add(Cu950Function.AUX1_OPEN, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(mainForm.picCloseAux2OffForController);//補助2押す
                _orgEventSetEventDictionary.Add(Cu950Function.AUX2_CLOSE, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(mainForm.picOpenAux2OnForController);//補助2放す
                _orgEventSetEventDictionary.Add(Cu950Function.AUX2_OPEN, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(mainForm.picSetPresetForController);//プリセット設定
                _orgEventSetEventDictionary.Add(Cu950Function.SET_PRESET, cu950ControllerOrgEventHandler);
            }
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET))
            {
                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(mainForm.picRegistrationPresetForController);//プリセット登録指示
                _orgEventSetEventDictionary.Add(Cu950Function.PRESET_REGIST_3SEC, cu950ControllerOrgEventHandler);
            }
        }
        #endregion

        #region 直接早送り方向入力Dictionaryデータセット用メソッド
        /// <summary>
        /// 直接早送り方向入力Dictionaryデータセット用メソッド
        /// </summary>
        private void DirectFastPlayDictionaryDataSet()
        {
            // Maps each fast-forward key to a step from 1 to 7: FASTFORWARD_PLAY gives 1,
            // FASTFORWARD_PLAY_2 gives 2, and so on up to FASTFORWARD_PLAY_7, which gives 7.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectFastPlayDictionaryDataSet()");

            // 早送り再生処理
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY, FAST_PLAY_FORWARD1);
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_2, FAST_PLAY_FORWARD2);
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_3, FAST_PLAY_FORWARD3);
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_4, FAST_PLAY_FORWARD4);
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_5, FAST_PLAY_FORWARD5);
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_6, FAST_PLAY_FORWARD6);
            _directFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_7, FAST_PLAY_FORWARD7);
        }
        #endregion

        #region 直接戻し早送り方向入力Dictionaryデータセット用メソッド
        /// <summary>
        /// 直接戻し早送り方向入力Dictionaryデータセット用メソッド
        /// </summary>
        private void DirectBackFastPlayDictionaryDataSet()
        {
            // Gives the rewind keys the same steps. The backward constants have the same values as
            // the forward ones, so only the table used tells the direction.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.DirectBackFastPlayDictionaryDataSet()");

            // 戻し早送り再生処理
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY, BACKFAST_PLAY_REWIND1);
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_2, BACKFAST_PLAY_REWIND2);
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_3, BACKFAST_PLAY_REWIND3);
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_4, BACKFAST_PLAY_REWIND4);
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_5, BACKFAST_PLAY_REWIND5);
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_6, BACKFAST_PLAY_REWIND6);
            _directBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_7, BACKFAST_PLAY_REWIND7);
        }
        #endregion

        #region Orgイベント処理
        /// <summary>
        /// Orgイベント呼出し分解処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        private void OrgEventExecution(object sender, Cu950KeyEventArgs e)
        {
            // Reached from the key-press handler once the code has been found in an Org table.
            // This method picks the table again from _fullScreenForm, independently of the caller.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.OrgEventExecution()");

            // プリセット
            if (e.Code == Cu950Function.SET_PRESET || e.Code == Cu950Function.PRESET_REGIST_3SEC)
            {
                // プリセット番号範囲誤設定の為、強制リターン
                if (e.Number < MIN_PRESET_NUMBER || e.Number > MAX_PRESET_NUMBER)
                {
                    // The range check is inclusive: numbers 0 to 256 pass, so 256 is forwarded
                    // while -1 or 257 drop the event. It applies only to the two preset codes;
                    // other Org codes ignore e.Number.
                    return;
                }
            }
            if (_fullScreenForm == null)
            {
                // The lookup is repeated because the table here is chosen from _fullScreenForm,
                // not passed in.
                if (_orgEventSetEventDictionary.ContainsKey(e.Code))
                {
                    Cu950ControllerOrgEventHandler cu950ControllerOrgEventHandler
                        = _orgEventSetEventDictionary[e.Code];

                    // Same thread choice as JudgmentThread, but the Org handler receives e itself.
                    if (e.Thread == ThreadStatus.NEW_THREAD)
                    {
                        _mainForm.BeginInvoke(cu950ControllerOrgEventHandler, sender, e);
                    }
                    else
                    {
                        cu950ControllerOrgEventHandler(sender, e);
                    }
                }
            }
            else
            {
                if (_fullScreenOrgDictionary.ContainsKey(e.Code))
                {
                    Cu950ControllerOrgEventHandler cu950ControllerOrgEventHandler
                        = _fullScreenOrgDictionary[e.Code];

                    if (e.Thread == ThreadStatus.NEW_THREAD)
                    {
                        // The full-screen Org handler is posted through the full-screen form, the
                        // form it is bound to.
                        _fullScreenForm.BeginInvoke(cu950ControllerOrgEventHandler, sender, e);
                    }
                    else
                    {
                        cu950ControllerOrgEventHandler(sender, e);
                    }
                }
            }
        }
        #endregion 
        #endregion

        #region FullScreenFormオブジェクトセット時の処理　KeyEventセットマネージャ処理
        /// <summary>
        /// FullScreenFormオブジェクトセット用メソッド
        /// </summary>
        public void FullScreenFormObjectSetting(FullScreenForm fullScreenForm)
        {
            // Each call binds the full-screen tables to the given form and queries permissions
            // again, so a new full-screen form replaces the handlers of the previous one.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenFormObjectSetting()");
            // The field is set before the tables are built because
            // FullScreenKeyPressDictionaryDataSet reads _fullScreenForm, not its parameter, for
            // its play, recording and alarm-reset entries.
            _fullScreenForm = fullScreenForm;

            // A null form clears the field and leaves the tables untouched. Every handler tests
            // _fullScreenForm, so routing then returns to the main form.
            if (fullScreenForm != null)
            {
                // Key-press is built first among the four tables; each call fills only its own
                // table, apart from the fast-play tables that key-press also rebuilds.
                FullScreenKeyPressDictionaryDataSet(fullScreenForm);//キープレス
                FullScreenkeyDownDictionaryDataSet(fullScreenForm);//キーダウン
                FullScreenOrgDictionaryDataSet(fullScreenForm);//Orgイベント
                FullScreenKeyUpDictionaryDataSet(fullScreenForm);//キーアップ

            }
        }
        #region FullScreenKeyDown
        /// <summary>
        /// FullScreenKeyDown dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="fullScreenForm">FullScreenFormクラス</param>
        private void FullScreenkeyDownDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            // A fresh dictionary replaces the old one, so entries bound to a previous full-screen
            // form are dropped. Without control permission the new table stays empty.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenkeyDownDictionaryDataSet()");

            _fullScreenKeyDownDictionary =
              new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

            // 制御
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                // Same four key-down codes as on the main screen, bound to the full-screen form's
                // handlers.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(fullScreenForm.picUpLuminosity_MouseDown);//明度上
                _fullScreenKeyDownDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_ON, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(fullScreenForm.picDownLuminosity_MouseDown);//明度下
                _fullScreenKeyDownDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_OFF, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(fullScreenForm.picNearFocus_MouseDown);//近
                _fullScreenKeyDownDictionary.Add(Cu950Function.CHANGE_MAGNIFY_ON, cu950ControllerEventHandler);

                cu950ControllerEventHandler = new Cu950ControllerEventHandler(fullScreenForm.picFarFocus_MouseDown);//遠
                _fullScreenKeyDownDictionary.Add(Cu950Function.CHANGE_MAGNIFY_OFF, cu950ControllerEventHandler);
            }
        }
        #endregion

        #region FullScreenKeyUp
        /// <summary>
        /// FullScreenKeyUp dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="fullScreenForm">FullScreenFormクラス</param>
        private void FullScreenKeyUpDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenKeyUpDictionaryDataSet()");

            // Built unconditionally, like the main-screen key-up table.
            _fullScreenKeyUpDictionary =
                new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

            // One release handler again covers both luminosity codes, and the focus pair below
            // shares another.
            Cu950ControllerEventHandler cu950ControllerEventHandler
                = new Cu950ControllerEventHandler(fullScreenForm.picLuminosity_MouseUp);//明度
            _fullScreenKeyUpDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_ON, cu950ControllerEventHandler);
            _fullScreenKeyUpDictionary.Add(Cu950Function.CHANGE_BLACK_WHITE_OFF, cu950ControllerEventHandler);

            cu950ControllerEventHandler
                = new Cu950ControllerEventHandler(fullScreenForm.picFocus_MouseUp);//焦点
            _fullScreenKeyUpDictionary.Add(Cu950Function.CHANGE_MAGNIFY_ON, cu950ControllerEventHandler);
            _fullScreenKeyUpDictionary.Add(Cu950Function.CHANGE_MAGNIFY_OFF, cu950ControllerEventHandler);
        }
        #endregion

        #region FullScreenOrg
        /// <summary>
        /// FullScreenOrg dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="fullScreenForm">FullScreenFormクラス</param>
        private void FullScreenOrgDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenOrgDictionaryDataSet()");

            // This table is emptied in place with Clear instead of being replaced. Either way the
            // previous form's entries are gone before the Adds below, which would otherwise throw
            // on the repeated codes.
            _fullScreenOrgDictionary.Clear();

            Cu950ControllerOrgEventHandler cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_CameraSelect);//カメラ選出
            // Unlike the main screen, these delegates target the full-screen form, so camera and
            // screen changes act on it.
            _fullScreenOrgDictionary.Add(Cu950Function.CAMERA_SELECT, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_CameraSwitching);//カメラ切り替え
            _fullScreenOrgDictionary.Add(Cu950Function.ALTERNATIVE_FEMALE_150, cu950ControllerOrgEventHandler);
            _fullScreenOrgDictionary.Add(Cu950Function.ALTERNATIVE_FEMALE_250, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_GroupSelect);//グループ選択
            _fullScreenOrgDictionary.Add(Cu950Function.GROUP_CHANGE, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_SequenceSelect);//順次選択
            _fullScreenOrgDictionary.Add(Cu950Function.MODE_CHANGE, cu950ControllerOrgEventHandler);

            cu950ControllerOrgEventHandler
                = new Cu950ControllerOrgEventHandler(fullScreenForm.CuController_DisplayScreenChange);//表示画面変更
            _fullScreenOrgDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN1, cu950ControllerOrgEventHandler);
            _fullScreenOrgDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN2, cu950ControllerOrgEventHandler);
            _fullScreenOrgDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN3, cu950ControllerOrgEventHandler);
            _fullScreenOrgDictionary.Add(Cu950Function.DISPLAY_CHANGE_BTN4, cu950ControllerOrgEventHandler);
            _fullScreenOrgDictionary.Add(Cu950Function.MAP_CHANGE, cu950ControllerOrgEventHandler);

            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux1OffForController);//補助1押す
                _fullScreenOrgDictionary.Add(Cu950Function.AUX1_CLOSE, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux1OnForController);//補助1放す
                _fullScreenOrgDictionary.Add(Cu950Function.AUX1_OPEN, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(fullScreenForm.picCloseAux2OffForController);//補助2押す
                _fullScreenOrgDictionary.Add(Cu950Function.AUX2_CLOSE, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(fullScreenForm.picOpenAux2OnForController);//補助2放す
                _fullScreenOrgDictionary.Add(Cu950Function.AUX2_OPEN, cu950ControllerOrgEventHandler);

                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(fullScreenForm.picSetPresetForController);//プリセット設定
                _fullScreenOrgDictionary.Add(Cu950Function.SET_PRESET, cu950ControllerOrgEventHandler);
            }
            // Preset registration depends on the preset category, not the control category, just
            // as in the main-screen table.
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PRESET))
            {
                cu950ControllerOrgEventHandler
                    = new Cu950ControllerOrgEventHandler(fullScreenForm.picRegistrationPresetForController);//プリセット登録指示
                _fullScreenOrgDictionary.Add(Cu950Function.PRESET_REGIST_3SEC, cu950ControllerOrgEventHandler);
            }
        }
        #endregion

        #region FullScreenKeyPress
        /// <summary>
        /// FullScreenKeyPress dictionaryデータセット用メソッド
        /// </summary>
        /// <param name="fullScreenForm">FullScreenFormクラス</param>
        private void FullScreenKeyPressDictionaryDataSet(FullScreenForm fullScreenForm)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenKeyPressDictionaryDataSet()");

            // Replaced on every call, so the same codes can be added again for each new form
            // without colliding.
            _fullScreenKeyPressDictionary =
            new Dictionary<Cu950Function, Cu950ControllerEventHandler>();

            // 制御
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
            {
                // The control-category entries bind through the fullScreenForm parameter.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(fullScreenForm.picStartAuto_MouseClick);//自動開始
                _fullScreenKeyPressDictionary.Add(Cu950Function.AUTO_FOCASING_START, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(fullScreenForm.picEndAuto_MouseClick);//自動終了
                _fullScreenKeyPressDictionary.Add(Cu950Function.AUTO_FOCASING_END, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(fullScreenForm.picAutoFocus_MouseClick);//自動焦点
                _fullScreenKeyPressDictionary.Add(Cu950Function.AF_PUSH, cu950ControllerEventHandler);
            }

            // 再生
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY))
            {
                // From here the entries bind through the _fullScreenForm field, which
                // FullScreenFormObjectSetting set to the same object as the parameter just before
                // this call.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_fullScreenForm.picPlay_MouseClick);//再生
                _fullScreenKeyPressDictionary.Add(Cu950Function.PC_STPLA_PLAY, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_fullScreenForm.picStop_MouseClick);//停止
                _fullScreenKeyPressDictionary.Add(Cu950Function.PC_STPLA_STOP, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_fullScreenForm.picTemporaryStop_MouseClick);//一時停止
                _fullScreenKeyPressDictionary.Add(Cu950Function.TEMPORARYSTOP, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                     = new Cu950ControllerEventHandler(_fullScreenForm.picGoToLast_MouseClick);//最新へ
                _fullScreenKeyPressDictionary.Add(Cu950Function.NEWEST, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                     = new Cu950ControllerEventHandler(_fullScreenForm.picJump_MouseClick);//早送りジャンプ
                _fullScreenKeyPressDictionary.Add(Cu950Function.JUNP_FF, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                     = new Cu950ControllerEventHandler(_fullScreenForm.picReverseJump_MouseClick);//戻しジャンプ
                _fullScreenKeyPressDictionary.Add(Cu950Function.JUNP_FR, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                     = new Cu950ControllerEventHandler(_fullScreenForm.picSkip_MouseClick);//スキップ再生
                _fullScreenKeyPressDictionary.Add(Cu950Function.S_SKIP, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                     = new Cu950ControllerEventHandler(_fullScreenForm.picReverseSkip_MouseClick);//戻しスキップ再生
                _fullScreenKeyPressDictionary.Add(Cu950Function.S_SKIP_R, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                     = new Cu950ControllerEventHandler(_fullScreenForm.picSceneSending_MouseClick);//場面送り
                _fullScreenKeyPressDictionary.Add(Cu950Function.SCENE_F, cu950ControllerEventHandler);

                cu950ControllerEventHandler =
                    new Cu950ControllerEventHandler(_fullScreenForm.picReverseSceneSending_MouseClick);//戻し場面送り再生
                _fullScreenKeyPressDictionary.Add(Cu950Function.SCENE_R, cu950ControllerEventHandler);

                // 直接早送り方向入力Dictionaryデータセット
                FullScreenDirectFastPlayDictionaryDataSet();
                // 直接戻し早送り方向入力Dictionaryデータセット
                FullScreenDirectBackFastPlayDictionaryDataSet();
            }

            // 記録開始停止
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_MANUALRECORDING))
            {
                // Recording start and stop bind to the full-screen form through the field, as in
                // the play block.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_fullScreenForm.picRecordingStart_MouseClick);//記録開始
                _fullScreenKeyPressDictionary.Add(Cu950Function.MP_START, cu950ControllerEventHandler);

                cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_fullScreenForm.picRecordingStop_MouseClick);//記録停止
                _fullScreenKeyPressDictionary.Add(Cu950Function.MP_STOP, cu950ControllerEventHandler);
            }

            // アラームリセット
            if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMRESET))
            {
                // Alarm reset, like the entries above it, needs _fullScreenForm to be set already.
                Cu950ControllerEventHandler cu950ControllerEventHandler
                    = new Cu950ControllerEventHandler(_fullScreenForm.picAlarm_MouseClick);//アラームリセット
                _fullScreenKeyPressDictionary.Add(Cu950Function.ALARM_RESET, cu950ControllerEventHandler);
            }
        }
        #endregion

        #region フルスクリーン画面用　直接早送り方向入力Dictionaryデータセット用メソッド
        /// <summary>
        /// フルスクリーン画面用　直接早送り方向入力Dictionaryデータセット用メソッド
        /// </summary>
        private void FullScreenDirectFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectFastPlayDictionaryDataSet()");

            // Recreated inside the play-permission block of FullScreenKeyPressDictionaryDataSet,
            // so each call made with play permission starts this table empty.
            _fullScreenDirectFastPlayDictionary =
                new Dictionary<Cu950Function, int>();

            // 早送り再生処理
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY, FAST_PLAY_FORWARD1);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_2, FAST_PLAY_FORWARD2);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_3, FAST_PLAY_FORWARD3);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_4, FAST_PLAY_FORWARD4);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_5, FAST_PLAY_FORWARD5);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_6, FAST_PLAY_FORWARD6);
            _fullScreenDirectFastPlayDictionary.Add(Cu950Function.FASTFORWARD_PLAY_7, FAST_PLAY_FORWARD7);
        }
        #endregion

        #region フルスクリーン画面用　直接戻し早送り方向入力Dictionaryデータセット用メソッド
        /// <summary>
        /// フルスクリーン画面用　直接戻し早送り方向入力Dictionaryデータセット用メソッド
        /// </summary>
        private void FullScreenDirectBackFastPlayDictionaryDataSet()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectBackFastPlayDictionaryDataSet()");

            // Same rebuild for the rewind table, with the same steps 1 to 7.
            _fullScreenDirectBackFastPlayDictionary =
                new Dictionary<Cu950Function, int>();

            // 戻し早送り再生処理
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY, BACKFAST_PLAY_REWIND1);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_2, BACKFAST_PLAY_REWIND2);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_3, BACKFAST_PLAY_REWIND3);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_4, BACKFAST_PLAY_REWIND4);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_5, BACKFAST_PLAY_REWIND5);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_6, BACKFAST_PLAY_REWIND6);
            _fullScreenDirectBackFastPlayDictionary.Add(Cu950Function.BACKWARD_FASTFORWARD_PLAY_7, BACKFAST_PLAY_REWIND7);
        }
        #endregion

        #region　フルスクリーン画面用　直接早送り処理
        /// <summary>
        /// フルスクリーン画面用　KeyEvent　直接早送り処理
        /// </summary>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        private void FullScreenDirectFastPlayExecution(Cu950KeyEventArgs e)
        {
            // The step comes from the full-screen table and is posted to the full-screen form's UI
            // thread; the caller has already checked that the code is present.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectFastPlayExecution()");
            Cu950ControllerDirectPlayEventHandler cu950ControllerDirectPlayEventHandler
                = new Cu950ControllerDirectPlayEventHandler(_fullScreenForm.picDirectFastPlayForController);
            _fullScreenForm.BeginInvoke(cu950ControllerDirectPlayEventHandler,
                _fullScreenDirectFastPlayDictionary[e.Code]);
        }
        #endregion

        #region　フルスクリーン画面用　直接戻し早送り処理
        /// <summary>
        /// フルスクリーン画面用　KeyEvent　直接戻し早送り再生処理
        /// </summary>
        /// <param name="e">コントローラキー操作イベント展開用情報</param>
        private void FullScreenDirectBackFastPlayExecution(Cu950KeyEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.FullScreenDirectBackFastPlayExecution()");
            // The rewind step goes to the full-screen form's picDirectBackFastPlayForController.
            Cu950ControllerDirectPlayEventHandler cu950ControllerDirectPlayEventHandler
               = new Cu950ControllerDirectPlayEventHandler(_fullScreenForm.picDirectBackFastPlayForController);
            _fullScreenForm.BeginInvoke(cu950ControllerDirectPlayEventHandler,
                _fullScreenDirectBackFastPlayDictionary[e.Code]);
        }
        #endregion
        #endregion

        /// <summary>
        /// デリゲート処理用
        /// </summary>
        /// <param name="directStep">Step情報</param>
        private delegate void Cu950ControllerDirectPlayEventHandler(int directStep);
        /// <summary>
        /// デリゲート処理用
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">通信エラー情報</param>
        private delegate void Cu950ControllerErrorEventHandler(object sender, NetworkErrorEventArgs e);
        /// <summary>
        /// デリゲート処理用
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータを含む(ここでは未使用)</param>
        private delegate void Cu950ControllerEventHandler(object sender, MouseEventArgs e);

        /// <summary>
        /// デリゲート処理用(引数有りJoystick用)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントストアのパラメータ情報</param>
        private delegate void Cu950ControllerJoystickEventHandler(object sender, Cu950JoystickEventArgs e);

        /// <summary>
        /// デリゲート処理用
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントストアのパラメータ情報</param>
        private delegate void Cu950ControllerOrgEventHandler(object sender, Cu950KeyEventArgs e);

        /// <summary>
        /// デリゲート処理用
        /// </summary>
        /// <param name="key">Key情報</param>
        private delegate void KeyStroke(string key);

        #region IDisposable メンバ

        /// <summary>
        /// 指定されたオブジェクトが保持しているリソースを解放します
        /// </summary>
        public void Dispose()
        {
            // Runs the disposing path, then tells the garbage collector that no finalizer call is
            // needed for this object.
            this.Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// 呼び出し元へのイベント通知を止める
        /// </summary>
        public void Clear()
        {
            // Passes Clear on to the controller without calling its Stop. The form references and
            // tables are left as they are.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Clear()");
            _cu950Controller.Clear();
        }

        /// <summary>
        /// 呼び出し元へのイベント通知を止める・コントローラとの通信を閉じる
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "Cu950ControllerEventManager.Stop()");
            // The controller's Clear runs before its Stop. Both this method and Clear use
            // _cu950Controller directly, so they have to be called before Dispose sets it to null.
            _cu950Controller.Clear();
            _cu950Controller.Stop();
        }
        /// <summary>
        /// AlarmMessageFormを削除する
        /// </summary>
        public void DeleteAlarmMessageForm()
        {
            // The form is disposed and forgotten under the same lock the alarm keys take, so a key
            // press cannot pick it up between the two steps. Later ALARM_LIVESTART and
            // ALARM_RECORDINGSTART presses find null and do nothing.
            lock (_alarmMessageFormLock)
            {
                if (_alarmMessageForm != null)
                {
                    _alarmMessageForm.Dispose();
                    _alarmMessageForm = null;
                }
            }
        }
        #region リソース解放

        /// <summary>
        /// リソースの解放をサポートします
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the controller is released, and only on the disposing path. The null check and
            // the reset to null let a repeated Dispose pass without disposing the controller
            // twice.
            if (disposing)
            {
                if (_cu950Controller != null)
                {
                    _cu950Controller.Dispose();
                    _cu950Controller = null;
                }
            }
        }

        #endregion
    }
}
