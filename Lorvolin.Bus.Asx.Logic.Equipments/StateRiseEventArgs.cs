/*
 * Carries a step handler's answer back to CyclicStateChanger after a StateRise event: whether to
 * end the run, which way to move next, and the target name for a jump. Only code in this assembly
 * or a derived class can create it, so handlers fill in the instance they are given. The changer
 * reads Exit first, and reads JumpStateName only when NextState is Jump.
 */
using System;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// CyclicState.StateRiseイベントのイベント情報クラス
    /// </summary>
    //-------------------------------------------------------------------------
    public class StateRiseEventArgs : System.EventArgs
    //-------------------------------------------------------------------------
    {
        /// <summary>
        /// Defaults to false, so the run continues unless a handler sets it.
        /// </summary>
        private bool _exit;
        /// <summary>
        /// The constructor sets this to StateChangeType.Current. The changer has no case for
        /// Current, so the same step runs again at the next tick.
        /// </summary>
        private StateChangeType _nextState;
        /// <summary>
        /// Ignored unless NextState is Jump. If it is left null, a jump aborts the run.
        /// </summary>
        private string _jumpStateName;

        //---------------------------------------------------------------------
        protected internal StateRiseEventArgs()
        //---------------------------------------------------------------------
        {
            // 次の処理をデフォルトに。
            _nextState = StateChangeType.Current;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// サイクルの終了を指示するフラグ。
        /// </summary>
        public bool Exit
        //---------------------------------------------------------------------
        {
            get { return _exit; }
            set { _exit = value; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 次以降に処理でいくか、処理を変えるかを指示する値。
        /// </summary>
        public StateChangeType NextState
        //---------------------------------------------------------------------
        {
            get { return _nextState; }
            set { _nextState = value; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// StateChangeType.Jump時のジャンプする処理名を指定。
        /// </summary>
        public string JumpStateName
        //---------------------------------------------------------------------
        {
            get { return _jumpStateName; }
            set { _jumpStateName = value; }
        }
    }
}
