using System;

using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// Contract every recording device implements. Load runs first with the device's id, type and
    /// version, and AfterLogOn runs after the user logs in. Only then are video controls created
    /// and commands queried through NewVideoActiveX and QueryCommand.
    /// </summary>
    public interface IEquipment
    {
        /// <summary>
        /// Initialize current instance with specify data.
        /// </summary>
        void Load(int id, EquipmentType equipmentType, string version);

        /// <summary>
        /// This method will be called after user login.
        /// </summary>
        /// <param name="allFrameRate">The allocated framerate for current login user.</param>
        void AfterLogOn(int allFrameRate);

        /// <summary>
        /// Creates the specified type instance of IVideoActiveX.
        /// </summary>
        /// <param name="type">The name of the camera.</param>
        /// <returns>Instance of video active x ocx.</returns>
        IVideoActiveX NewVideoActiveX(int cameraId, string type);

        /// <summary>
        /// Queries the command.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="queryParameter">The query parameter.</param>
        CommandInfo QueryCommand(string name, IQueryParameter queryParameter);

        /// <summary>
        /// 獲取指定設備名稱的屬性值
        /// </summary>
        /// <param name="name">設備名稱</param>
        /// <param name="additionalInfo">屬性的類型。如果為空，則按照 Info 的哈希列表搜索第一個當前狀態的鍵值對。</param>
        /// <returns>返回屬性的值</returns>
        String GetInfo(String name, Object additionalInfo);
    }
}
