using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// ダウンロードの進捗状況を通知する
	/// DownloadEventイベントで使用するEventArgsクラスです。
	/// </summary>
	public class DownloadEventArgs : EventArgs
	{
		// フィールド
		string _resultDownloadFilesName;
		DownloadStatus _resultDownloadFilesStatus;
		int _fileMax;

		/// <summary>
		/// DownloadEventArgsクラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="resultDownloadFilesName">ファイル名</param>
		/// <param name="resultDownloadFilesStatus">ダウンロード状態</param>
		/// <param name="fileMax">ダウンロード対象ファイル数</param>
		public DownloadEventArgs(string resultDownloadFilesName, DownloadStatus resultDownloadFilesStatus, int fileMax)
		{
			_resultDownloadFilesName = resultDownloadFilesName;
			_resultDownloadFilesStatus = resultDownloadFilesStatus;
			_fileMax = fileMax;
		}

		#region プロパティ
		/// <summary>
		/// ファイル名を取得します。
		/// </summary>
		public string ResultDownloadFilesName
		{
			get { return _resultDownloadFilesName; }
		}

		/// <summary>
		/// ダウンロード状態を取得します。
		/// </summary>
		public DownloadStatus ResultDownloadFilesStatus
		{
			get { return _resultDownloadFilesStatus; }
		}

		/// <summary>
		/// ダウンロード対象ファイル数を取得します。
		/// </summary>
		public int FileMax
		{
			get { return _fileMax; }
		}
		#endregion
	}
}
