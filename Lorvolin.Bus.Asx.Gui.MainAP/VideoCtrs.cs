/*
 * Groups the video controls of one equipment id so that a command can be sent to every control of
 * that equipment. The list starts with the control passed to the constructor. It is a public
 * field, so callers add further controls directly, with no checks for nulls or duplicates.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 1台の機器の映像コントロール（機器ごとにコマンドを実行するためのまとまり）
    /// </summary>
    public class VideoCtrs
    {
        #region メンバ

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// 機器の映像コントロール（エリア番号の順）
        /// </summary>
        public List<IVideoActiveX> iVideoActiveX = new List<IVideoActiveX>();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="video">最初の映像コントロール</param>
        public VideoCtrs(int equipmentId, IVideoActiveX video)
        {
            this._equipmentId = equipmentId;
            this.iVideoActiveX.Add(video);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
        }

        #endregion
    }
}
