/*
 * Carries a function code and a number to key event handlers. Like the error arguments, it records
 * whether the constructing thread is named CU950ReadTimerThread (Inside) or not (Outside).
 */
namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;
    using System.Threading;

    /// <summary>
    /// Cu950キーイベントの引き数用クラスです。
    /// </summary>
    public class Cu950KeyEventArgs : EventArgs
    {
        private Cu950Function _code;
        private int _number;
        private ThreadStatus _thread;

        /// <summary>
        /// コードのプロパティを取得または設定します。
        /// </summary>
        public Cu950Function Code
        {
            get { return _code; }
            // Code is the only writable value, so a handler can replace it after the event is
            // raised, while Number and Thread keep their constructed values.
            set { _code = value; }
        }

        /// <summary>
        /// 番号のプロパティを取得します。
        /// </summary>
        public int Number
        {
            get { return _number; }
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
        /// <param name="code">コード</param>
        /// <param name="number">番号</param>
        public Cu950KeyEventArgs(Cu950Function code, int number)
        {
            _code = code;
            _number = number;
            // Thread reflects the thread that created the arguments, not the thread that later
            // reads them. An unnamed thread gives Outside.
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
