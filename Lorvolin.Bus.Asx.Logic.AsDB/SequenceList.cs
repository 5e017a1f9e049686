/*
 * Fetches the full sequence list by passing SqlSequenceList.SequenceListExecTrans to
 * DBConnection.ExecTransCommand and reports whether any sequence came back. GetSequenceList
 * returns 0 and the helper's collection when at least one sequence was built, or 1 and a new empty
 * collection otherwise. The SequenceListModels property exposes that same helper collection, and
 * Dispose releases the helper.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// シーケンスリスト情報取得クラス
    /// </summary>
    public class SequenceList : ISequenceList, ICommand, IDisposable
    {
        private SqlSequenceList scSeqList = new SqlSequenceList();

        /// <summary>
        /// シーケンスリスト情報
        /// </summary>
        public Collection<SequenceListModel> SequenceListModels
        {
            // Null until GetSequenceList has run the query once, since the helper creates its
            // collection only then.
            get { return scSeqList.SequenceListModels; }
        }

        /// <summary>
        /// シーケンスリスト情報取得処理
        /// </summary>
        /// <param name="sequenceListData">シーケンスリスト情報</param>
        /// <returns>処理状態</returns>
        public int GetSequenceList(out Collection<SequenceListModel> sequenceListData)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "SequenceList.GetSequenceList()");

            int retCd = 1;

            // An out parameter must be set on every path, so a caller sees an empty collection
            // when no sequence was found.
            sequenceListData = new Collection<SequenceListModel>();

            // SQL文をメソッドへ設定
            DBConnection.ExecTransCommandCallback sqlmethod = new DBConnection.ExecTransCommandCallback(scSeqList.SequenceListExecTrans);

            // DB接続実行
            DBConnection.ExecTransCommand(sqlmethod);

            // An empty result is reported as code 1 rather than as an empty success.
            if (scSeqList.SequenceListModels.Count == 0)
            {
                retCd = 1;
            }
            else
            {
                sequenceListData = scSeqList.SequenceListModels;
                retCd = 0;
            }

            // 処理状態を返す
            return retCd;
        }

        /// <summary>
        /// Dispose処理実装
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose処理本体
        /// </summary>
        /// <param name="disposing">disposeフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null assignment makes repeated Dispose calls harmless.
                if (scSeqList != null)
                {
                    scSeqList.Dispose();
                    scSeqList = null;
                }
            }
        }
    }
}
