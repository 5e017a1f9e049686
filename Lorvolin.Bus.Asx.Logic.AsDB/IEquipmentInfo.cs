using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器情報取得インターフェイス
    /// </summary>
    public interface IEquipmentInfo : ICommand
    {
        /// <summary>
        /// 機器情報取得処理
        /// </summary>
        /// <param name="equipmentData">機器情報モデル</param>
        /// <returns>0:正常</returns>
        int GetEquipmentList(out Collection<EquipmentModel> equipmentData);

		/// <summary>
		/// 機器取得処理
		/// </summary>
		/// <param name="equipmentId">機器ID</param>
		/// <param name="equipmentData">取得先機器モデル格納先</param>
		/// <returns>取得結果</returns>
		int GetEquipmentInfo(int equipmentId, out EquipmentModel equipmentData);
    }
}
