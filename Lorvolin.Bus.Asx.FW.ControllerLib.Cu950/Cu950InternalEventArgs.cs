/*
 * Bundles a message, a number, the shift and hold button states and an error value into one
 * internal event argument. All five fields are set only by the constructor and are exposed through
 * get-only properties. Unlike the public key and error argument classes, it does not record the
 * raising thread.
 */
namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;

    /// <summary>
    /// CU-950イベントの引き数用クラスです。
    /// </summary>
    internal class Cu950InternalEventArgs : EventArgs
    {
        private string _message;
        private int _number;
        private KeyStatus _shift;
        private ShuttleHoldStatus _shuttleHold;
        private ErrorType _err;

        /// <summary>
        /// メッセージのプロパティを取得します。
        /// </summary>
        public string Message
        {
            get { return _message; }
        }

        /// <summary>
        /// 番号のプロパティを取得します。
        /// </summary>
        public int Number
        {
            get { return _number; }
        }

        /// <summary>
        /// シフトボタンのプロパティを取得します。
        /// </summary>
        public KeyStatus Shift
        {
            get { return _shift; }
        }

        /// <summary>
        /// ホールドボタンのプロパティを取得します。
        /// </summary>
        public ShuttleHoldStatus ShuttleHold
        {
            get { return _shuttleHold; }
        }

        /// <summary>
        /// エラー状態のプロパティを取得します。
        /// </summary>
        public ErrorType Error
        {
            get { return _err; }
        }

        /// <summary>
        /// インスタンスの初期化を行います。
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="number">番号</param>
        /// <param name="shift">シフトボタンの状態</param>
        /// <param name="shuttleHold">ホールドボタンの状態</param>
        /// <param name="err">エラー状態</param>
        public Cu950InternalEventArgs(string message, int number, KeyStatus shift, ShuttleHoldStatus shuttleHold,
                                      ErrorType err)
        {
            // Each value is stored exactly as passed, with no checks. A null message stays null in
            // Message, and number may be any int, including zero or a negative value.
            _message = message;
            _number = number;
            _shift = shift;
            _shuttleHold = shuttleHold;
            _err = err;
        }
    }
}
