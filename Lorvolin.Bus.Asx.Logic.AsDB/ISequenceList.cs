using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 操作マスタ管理インターフェイス
    /// </summary>
    public interface ISequenceList : ICommand
    {
        /// <summary>
        /// シーケンスリスト取得処理
        /// </summary>
        /// <param name="sequenceListData">シーケンスリストモデル</param>
        /// <returns>0:正常</returns>
        int GetSequenceList(out Collection<SequenceListModel> sequenceListData);
    }
}
