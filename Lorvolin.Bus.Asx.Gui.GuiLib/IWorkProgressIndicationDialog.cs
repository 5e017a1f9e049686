using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 処理時間がかかる処理の進捗をプログレスバーで表示するためのインターフェイスです.
    /// </summary>
    public interface IWorkProgressIndicationDialog : IDisposable
    {
        /// <summary>
        /// ダイアログが表示される直前のイベントです。
        /// </summary>
        event EventHandler Shown;

        /// <summary>
        /// 処理中断イベントです。
        /// </summary>
        event EventHandler WorkCanceled;

        /// <summary>
        /// ダイアログが閉じる前のイベントです。
        /// </summary>
        event CancelEventHandler Closing;

        /// <summary>
        /// ダイアログウィンドウの結果を設定または取得します。
        /// </summary>
        DialogResult DialogResult { get; set; }

        /// <summary>
        /// プログレスダイアログを表示します。
        /// </summary>
        /// <returns>ダイアログの結果</returns>
        DialogResult ShowDialog();

        /// <summary>
        /// プログレスダイアログの進捗状況を更新します。
        /// </summary>
        /// <param name="percentProgress">進捗状況(１－１００)</param>
        /// <param name="progressParameters">可変引数</param>
        void ReportProgress(int percentProgress, params object[] progressParameters);
    }
}
