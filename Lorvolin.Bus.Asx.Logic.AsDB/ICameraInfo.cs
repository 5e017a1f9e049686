using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラ情報取得インターフェイス
    /// </summary>
    public interface ICameraInfo : ICommand
    {
        /// <summary>
        /// 機器IDに対応するカメラ情報取得処理
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraData">カメラ情報モデル</param>
        /// <returns>0:正常 -1:DBアクセスエラー -2:DBSQLエラー</returns>
        int GetCameraList(int equipmentId, out Collection<CameraModel> cameraData);

		/// <summary>
		/// カメラ情報取得処理
		/// </summary>
		/// <param name="cameraId">カメラID</param>
		/// <param name="cameraModel">取得先カメラ情報モデル</param>
		/// <returns>取得結果</returns>
		int GetCameraInfo(int cameraId, out CameraModel cameraModel);
    }
}
