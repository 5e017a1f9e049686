using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// [システム構成]インターフェイス
    /// </summary>
    public interface IControlNmberInfo : ICommand
    {
        /// <summary>
        /// シーケンス情報取得処理
        /// </summary>
        /// <param name="controllerSequenceId">シーケンスを特定するid</param>
        /// <param name="sequenceListData">取得したデータ内容の格納先</param>
        /// <returns>0:正常</returns>
        int GetControllerSequenceInfo(int controllerSequenceId, out SequenceListModel sequenceListData);
        
        /// <summary>
        /// 画面分割設定情報取得処理
        /// </summary>
        /// <param name="controllerGroupId">グループを特定するid</param>
        /// <param name="cameraGroupModel">cameraGroupModel</param>
        /// <returns>0:正常</returns>
        int GetControllerGroupInfo(int controllerGroupId, out CameraGroupModel cameraGroupModel);

        /// <summary>
        /// カメラ情報取得処理
        /// </summary>
        /// <param name="controllerCameraId">カメラを特定するid</param>
        /// <param name="cameraModel">cameraModel</param>
        /// <returns>0:正常</returns>
        int GetControllerCameraInfo(int controllerCameraId, out CameraModel cameraModel);
    }
}
