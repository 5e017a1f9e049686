/*
 * Carries an error value to event handlers. The constructor also records which thread built the
 * object: a thread named CU950ReadTimerThread gives Inside, and any other thread gives Outside.
 */
namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;
    using System.Threading;

    /// <summary>
    /// Cu950エラーイベントの引き数用クラスです。
    /// </summary>
    public class Cu950ErrorEventArgs : EventArgs
    {
        private ErrorType _err;
        private ThreadStatus _thread;

        /// <summary>
        /// エラー状態のプロパティを取得します。
        /// </summary>
        public ErrorType Error
        {
            get { return _err; }
        }

        /// <summary>
        /// スレッド番号のプロパティを取得します。
        /// </summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>
        /// インスタンスの初期化を行います。
        /// </summary>
        /// <param name="err">エラー状態</param>
        public Cu950ErrorEventArgs(ErrorType err)
        {
            _err = err;
            // The name match is exact and case-sensitive, so a thread with no name (null) compares
            // unequal and gets Outside.
            if (0 == String.Compare(System.Threading.Thread.CurrentThread.Name, "CU950ReadTimerThread"))
            {
                _thread = ThreadStatus.Inside;
            }
            else
            {
                _thread = ThreadStatus.Outside;
            }
        }
    }
}
