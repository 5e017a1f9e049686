/*
 * Runs a sequence of named CyclicState steps one after another on a thread-pool timer. Callers
 * register steps with AddState, whose order fixes what Next and Previous mean, and then call
 * Start. Each timer tick raises the current step's StateRise and moves to the step its handler
 * chose. This continues until the handler asks to exit, Next runs past the last step, Cancel is
 * called, or a step fails. Ticks are chained one-shot timers, so the next tick is scheduled only
 * after the previous one has finished, and a run ends by raising CycleEnd with Complete, Cancel or
 * Abort.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Control = System.Windows.Forms.Control;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// 繰り返しルーチンを構成する時の状態制御を行います。
    /// </summary>
    //-------------------------------------------------------------------------
    public class CyclicStateChanger
    //-------------------------------------------------------------------------
    {
        /// <summary>
        /// Delay in milliseconds before each tick, including the first one after Start. It defaults
        /// to 1000.
        /// </summary>
        private int _interval;
        /// <summary>
        /// The list keeps the order in which steps were added, which the dictionary does not. Index
        /// lookups in the list drive Previous and Next, while the dictionary maps a name to its
        /// step.
        /// </summary>
        private Collection<string> _stateNames;
        private Dictionary<string, CyclicState> _states;
        private CyclicState _currentState;
        /// <summary>
        /// Set by Start and cleared only in OnCycleEnd. It blocks a second Start and freezes
        /// Interval while a run is going on.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Written by Cancel on the caller's thread and read by the tick on a timer thread. It is
        /// checked only at the start of each tick.
        /// </summary>
        private bool doStop;

        //=====================================================================
        /// <summary>
        /// 繰り返しルーチンの開始イベント。
        /// </summary>
        //---------------------------------------------------------------------
        public event EventHandler CycleStart;
        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチンの停止イベント。
        /// </summary>
        //---------------------------------------------------------------------
        public event EventHandler<CycleEndEventArgs> CycleEnd;
        //=====================================================================

        //---------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //---------------------------------------------------------------------
        public CyclicStateChanger()
        //---------------------------------------------------------------------
        {
            // 初期値は1000ミリ秒
            _interval = 1000;
            _stateNames = new Collection<string>();
            _states = new Dictionary<string, CyclicState>();
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチン間変の間隔をミリ秒で指定または取得します。
        /// </summary>
        public int Interval
        //---------------------------------------------------------------------
        {
            get { return _interval; }
            set
            {
                // While a run is going on, the new value is dropped silently, so a changed
                // interval takes effect only at the next Start.
                if (_isBusy == false)
                {
                    _interval = value;
                }
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチンが実行中かどうかを取得します。
        /// </summary>
        /// <value>
        /// 実行中の場合は<see langword="true"/>、
        /// それ以外の場合は<see langword="false"/>
        /// </value>
        //---------------------------------------------------------------------
        public bool IsBusy
        //---------------------------------------------------------------------
        {
            get { return _isBusy; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返し中の繰り返しルーチンの状態を表す<see cref="CyclicState"/>クラスを取得します。
        /// </summary>
        public CyclicState CurrentState
        //---------------------------------------------------------------------
        {
            get { return _currentState; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチンの処理名を追加します。
        /// </summary>
        /// <param name="stateName">処理名。</param>
        /// <returns>追加した処理状態。</returns>
        /// <exception cref="ArgumentException">
        /// <paramref name="stateName"/>で指定した処理名は既登録です。
        /// </exception>
        //---------------------------------------------------------------------
        public CyclicState AddState(string stateName)
        //---------------------------------------------------------------------
        {
            // Names must be unique. A duplicate is rejected before anything is stored, leaving the
            // list and the dictionary unchanged.
            if (_stateNames.Contains(stateName) == false)
            {
                //JPN: 用意したら返す。
                //ENG: Ready to carry out, return.
                CyclicState obj = new CyclicState(stateName);
                _stateNames.Add(stateName);
                _states.Add(stateName, obj);
                return obj;
            }
            else
            {
                //JPN: 既にあったらエラー
                //ENG: Already, there was an error
                throw new ArgumentException("stateName");
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチンを開始します。
        /// </summary>
        //---------------------------------------------------------------------
        public void Start()
        //---------------------------------------------------------------------
        {
            this.Start(null);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチンを開始します。
        /// </summary>
        /// <param name="startStateName">
        /// 繰り返しルーチンの開始処理名。
        /// </param>
        /// <exception cref="ArgumentException">
        /// <paramref name="startStateName"/>で指定した処理名の繰り返しルーチンは未登録です。
        /// </exception>
        //---------------------------------------------------------------------
        public void Start(string startStateName)
        //---------------------------------------------------------------------
        {
            // Starting while already running, or with no steps, does nothing and raises no event.
            if (this.IsBusy == true || _states.Count == 0)
            {
                //JPN: 繰り返し中なので、処理を返す
                //ENG: Repeating in, process to return                
                return;
            }

            if (string.IsNullOrEmpty(startStateName) == true)
            {
                // With no name given, the run begins at the first step added.
                startStateName = _stateNames[0];
            }
            else if (_stateNames.Contains(startStateName) == false)
            {
                //JPN: 登録されていないので、エラーを返す
                //ENG: is not registered yet, to return an error                
                throw new ArgumentException("startStateName");
            }

            /*繰り返しルーチンの処理を開始します。*/
            _currentState = _states[startStateName];
            doStop = false;
            // Busy is set before CycleStart is raised, so a CycleStart handler that calls Start
            // again returns at once.
            _isBusy = true;
            EventArgs e;

            //JPN: サブスクリブしているモノがControlの場合スレッドをドッキング                                               
            if (this.CycleStart != null)
            {
                e = new EventArgs();
                // Target is that of the last subscriber. If it is a Control, the whole event runs
                // on that control's thread through Invoke, which blocks until it returns.
                Control targetObj = CycleStart.Target as Control;
                if (targetObj != null)
                {
                    targetObj.Invoke(this.CycleStart, this, e);
                }
                else
                {
                    this.CycleStart(this, e);
                }
            }

            // A one-shot timer: the due time is Interval and a period of -1 turns repeating off.
            // The first step therefore runs one interval after Start, on a thread-pool thread.
            Timer timCycle = new Timer(new TimerCallback(timCycle_Tick));
            timCycle.Change(_interval, -1);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しルーチンを中止します。
        /// </summary>
        //---------------------------------------------------------------------
        public void Cancel()
        //---------------------------------------------------------------------
        {
            // Cancelling while idle is ignored. Otherwise the flag takes effect at the next tick,
            // so the step in progress finishes, and CycleEnd then reports Cancel instead of
            // another step running.
            if (this.IsBusy == false)
            {
                /*繰り返し中ではないので、終了*/                
                return;
            }

            //JPN: 中止フラグを設定する。
            //ENG: Set the abort flag.
            doStop = true;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 繰り返しタイマのタイムアップ時に呼び出されます。
        /// </summary>
        /// <param name="state">
        /// 繰り返しタイマ。
        /// </param>
        //---------------------------------------------------------------------
        private void timCycle_Tick(object state)
        //---------------------------------------------------------------------
        {
            // The Timer was built with no state object, so Timer(TimerCallback) passes the Timer
            // itself as the callback state: this is the timer that fired.
            Timer timer = (Timer)state;
            // The timer that fired is disposed at once, and the next tick always gets a fresh
            // timer, so two ticks never run at the same time.
            timer.Dispose();

            //JPN: 中止
            //ENG: discontinuance
            if (doStop == true)
            {
                // Cancel is checked before the step runs, so a cancelled run does not raise
                // StateRise again.
                this.OnCycleEnd(CycleResult.Cancel, null);
                return;
            }

            //JPN: 現在の処理状態の処理をキックし、次処理を確定させる。
            //ENG: Kick the processing state of the current process, to determine the next process.
            StateRiseEventArgs e;
            try
            {
                // Any exception from the step's handlers, or from OnChangedState itself, ends the
                // run with Abort and is passed on to CycleEnd.
                e = _currentState.OnChangedState();
            }
            catch (Exception ex)
            {
                this.OnCycleEnd(CycleResult.Abort, ex);
                return;
            }

            //JPN: 終了指示
            //ENG: End instructions
            if (e.Exit == true)
            {
                // Exit takes priority over NextState: once a handler sets it, the run completes
                // whatever NextState holds.
                this.OnCycleEnd(CycleResult.Complete, null);
                return;
            }

            // A NextState with no case here, such as the default Current, keeps the same step, so
            // that step runs again after the next interval.
            switch (e.NextState)
            {
                //JPN: 前へ
                //ENG: Previous
                case StateChangeType.Previous:
                    int index = _stateNames.IndexOf(_currentState.StateName) - 1;
                    // At the first step Previous has nowhere to go, so the step stays the same and
                    // runs again.
                    if (index >= 0)
                    {
                        string stateName = _stateNames[index];
                        _currentState = _states[stateName];
                    }
                    break;
                //JPN: 次へ
                //ENG: Next
                case StateChangeType.Next:
                    {
                        index = _stateNames.IndexOf(_currentState.StateName) + 1;
                        // Example with steps A, B and C: Next from B moves to C. Next from C gives
                        // index 3, which equals the count, so the run completes.
                        if (index < _states.Count)
                        {
                            string stateName = _stateNames[index];
                            _currentState = _states[stateName];
                        }
                        else
                        {
                            this.OnCycleEnd(CycleResult.Complete, null);
                            return;
                        }
                        break;
                    }
                //JPN: ジャンプ
                //ENG: Jump
                case StateChangeType.Jump:
                    if (string.IsNullOrEmpty(e.JumpStateName) == false)
                    {
                        // Jumping to a name that was never added aborts the run with an
                        // ArgumentException. An empty or null name aborts it with an
                        // InvalidOperationException.
                        if (_stateNames.Contains(e.JumpStateName) == false)
                        {
                            //JPN: settingした処理がなければ、例外
                            //ENG: Exception, if not processing set
                            this.OnCycleEnd(CycleResult.Abort, new ArgumentException("JumpState"));
                            return;
                        }
                        _currentState = _states[e.JumpStateName];
                    }
                    else
                    {
                        Exception ex = new InvalidOperationException();
                        this.OnCycleEnd(CycleResult.Abort, ex);
                        return;
                    }
                    break;
            }

            //JPN: これで終わり。次を設定
            //ENG: This is the end. Set the next
            timer = new Timer(new TimerCallback(timCycle_Tick));
            // The next tick is scheduled last, so the interval is measured from the end of this
            // step, not from the start of the previous tick.
            timer.Change(_interval, -1);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// CyclicStateChangerクラスのCycleEndイベントを発生させます。
        /// </summary>
        //---------------------------------------------------------------------
        private void OnCycleEnd(CycleResult cycleResult, Exception error)
        //---------------------------------------------------------------------
        {
            try
            {
                if (this.CycleEnd != null)
                {
                    CycleEndEventArgs e = new CycleEndEventArgs(cycleResult, error);

                    //JPN: サブスクリブしているモノがControlの場合スレッドをドッキング                                               
                    Control targetObj = CycleEnd.Target as Control;
                    if (targetObj != null)
                    {
                        targetObj.Invoke(this.CycleEnd, this, e);
                    }
                    else
                    {
                        this.CycleEnd(this, e);
                    }
                }
            }
            finally
            {
                // IsBusy is cleared in finally, so it turns false even if a CycleEnd handler
                // throws. Because it is cleared only after the handlers return, a Start call made
                // from inside a CycleEnd handler is ignored.
                _isBusy = false;
            }
        }
    }
}
