using System.Diagnostics.CodeAnalysis;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器の対象／カメラ台数制限区分定義
    /// </summary>
    public enum EquipmentType
    {
        /// <summary>
        /// 記録装置
        /// </summary>
        Recorder = 0,

        /// <summary>
        /// 撮像装置
        /// </summary>
        Camera = 1,

        /// <summary>
        /// エンコーダ
        /// </summary>
        Encorder = 2,
    }
}
