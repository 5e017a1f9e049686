using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments {
	/// <summary>
	/// CycleEndイベントのEventArgsクラスです。
	/// CycleEndハンドラに渡されるパラメータです。
	/// </summary>
	public class CycleEndEventArgs : EventArgs
	{
		/// <summary>
		/// CycleResult is fixed at construction; only Error can be replaced afterwards.
		/// </summary>
		CycleResult _cycleResult;
		Exception _error;
		
		/// <summary>
		/// CycleEndEventArgs クラスのインスタンスを作成します。
		/// </summary>
		/// <param name="cycleResult">実行結果</param>
		/// <param name="error">エラー発生時の例外</param>
		internal CycleEndEventArgs(CycleResult cycleResult, Exception error) {
			// error may be null, meaning no exception is attached.
			_cycleResult = cycleResult;
			_error = error;
		}
		
		#region プロパティ
		
		/// <summary>
		/// 実行結果（CycleResult）を返します。
		/// プロパティ変更はできません。
		/// </summary>
		public CycleResult CycleResult
		{
			get { return _cycleResult; }
		}
		
		
		/// <summary>
		/// エラー情報（Exception）を返します。
		/// プロパティ変更できます。
		/// </summary>
		public Exception Error
		{
			get { return _error; }
			// Writable, so a handler can replace or clear the exception that later readers of
			// these arguments see.
			set { _error = value; }
		}
		
		#endregion
		
	}
}
