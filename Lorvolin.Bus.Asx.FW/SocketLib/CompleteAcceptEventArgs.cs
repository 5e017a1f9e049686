/*
 * Event data that carries one AsyncSocketClient. The client is set once in the constructor and
 * exposed only through a read-only property, and whatever was passed in, including null, is
 * returned unchanged.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.SocketLib
{
	/// <summary>
	/// 接続オブジェクトイベント引数。
	/// </summary>
	public class CompleteAcceptEventArgs : EventArgs
	{
        #region インスタンス変数
        /// <summary>
        /// 非同期接続クライアント。
        /// </summary>
        private AsyncSocketClient _socketClient;
        #endregion
	
        #region コンストラクタ
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="socketClient">非同期接続クライアント</param>
		public CompleteAcceptEventArgs(AsyncSocketClient socketClient)
		{
			_socketClient = socketClient;
		}
        #endregion
	
        #region プロパティ
        /// <summary>
        /// プロパティ(非同期接続クライアント)。
        /// </summary>
        public AsyncSocketClient SocketClient
		{
			get
			{
				return _socketClient;
			}
		}
        #endregion
	}
}
