using System;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// サービス (ServiceRemoteObject) が動作していない、または呼び出せないときの例外です。
    /// </summary>
    public class AsServiceException : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        public AsServiceException(string message)
            : base(message)
        {
        }
    }
}
