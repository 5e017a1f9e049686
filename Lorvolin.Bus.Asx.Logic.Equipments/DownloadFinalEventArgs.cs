using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// ダウンロードの完了を通知する
	/// DownloadFinalEventイベントで使用するEventArgsクラスです。
	/// </summary>
	public class DownloadFinalEventArgs : EventArgs
	{
		// フィールド
		ViewerCopyResult _viewerCopyResult;

		/// <summary>
		/// DownloadFinalEventArgsクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="viewerCopyResult">ビューアコピー結果</param>
		public DownloadFinalEventArgs(ViewerCopyResult viewerCopyResult)
		{
			_viewerCopyResult = viewerCopyResult;
		}

		#region プロパティ
		/// <summary>
		/// ビューアコピー結果を取得します。
		/// </summary>
		public ViewerCopyResult ViewerCopyResult
		{
			get { return _viewerCopyResult; }
		}
		#endregion
	}
}
