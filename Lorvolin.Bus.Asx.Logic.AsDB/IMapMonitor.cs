using System.IO;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// マップモニタ情報取得用インターフェイス
    /// </summary>
    public interface IMapMonitor : ICommand
    {
        /// <summary>
        /// マップ情報取得処理
        /// </summary>
        /// <param name="mapData">マップ情報モデル</param>
        /// <returns>0:正常</returns>
        int GetMapList(out Collection<MapMonitorInfoModel> mapData);

		/// <summary>
		/// マップ画像取得処理
		/// </summary>
		/// <param name="mapImage">出力データ格納域マップ画像情報モデル</param>
		/// <param name="sequenceSeq">対象シーケンスシーケンス</param>
		/// <returns>結果</returns>
		int GetMapImage(int sequenceSeq, out MemoryStream mapImage);
    }
}
