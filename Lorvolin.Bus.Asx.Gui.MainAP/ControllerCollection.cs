using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// コントローラ(CU950)のカメラ番号表
    /// </summary>
    /// <remarks>
    /// 設定ツールで登録したコントローラのカメラ番号とカメラIDの対応を持ち、カメラ切替レバーで
    /// 表示中のカメラの次（前）のカメラ番号を返す。
    /// </remarks>
    public class ControllerCollection
    {
        #region 定義

        /// <summary>
        /// 検索の向き
        /// </summary>
        public enum SearchDirection
        {
            /// <summary>
            /// 次のカメラ番号
            /// </summary>
            Forward,
            /// <summary>
            /// 前のカメラ番号
            /// </summary>
            Reverse
        }

        #endregion

        #region メンバ

        /// <summary>
        /// 唯一のインスタンス
        /// </summary>
        private static ControllerCollection _instance = new ControllerCollection();

        /// <summary>
        /// カメラ番号→カメラID（カメラ番号の順）
        /// </summary>
        private SortedList<int, int> _camIdTable = new SortedList<int, int>();

        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンス
        /// </summary>
        public static ControllerCollection Instance
        {
            get { return _instance; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// [概要]
        /// コントローラのカメラ番号とカメラIDの表を設定の内容で作り直す。
        /// </summary>
        public void SetCamIdTable()
        {
            APLog.Print("ControllerCollection", APLog.LogLevel.Trace, "SetCamIdTable()");

            SortedList<int, int> table = new SortedList<int, int>();
            using (ControllerNumberSetting setting = new ControllerNumberSetting())
            {
                Collection<ControllerCameraNumberSettingModel> cameras;
                if (setting.GetControllerCamera(out cameras) == RetValue.Normal)
                {
                    foreach (ControllerCameraNumberSettingModel camera in cameras)
                    {
                        table[camera.ControllerCameraId] = camera.CameraId;
                    }
                }
            }
            this._camIdTable = table;
        }

        /// <summary>
        /// [概要]
        /// 指定したカメラのカメラ番号の次（前）のカメラ番号を返す。最後（最初）の次は最初（最後）。
        /// カメラに番号がなければ最初（最後）のカメラ番号、表が空なら0を返す。
        /// </summary>
        /// <param name="cameraId">表示中のカメラID</param>
        /// <param name="direction">検索の向き</param>
        /// <returns>カメラ番号</returns>
        public int Search(int cameraId, SearchDirection direction)
        {
            IList<int> numbers = this._camIdTable.Keys;
            if (numbers.Count == 0)
            {
                return 0;
            }

            int index = this._camIdTable.IndexOfValue(cameraId);
            if (direction == SearchDirection.Forward)
            {
                return numbers[(index + 1) % numbers.Count];
            }
            if (index <= 0)
            {
                return numbers[numbers.Count - 1];
            }
            return numbers[index - 1];
        }

        #endregion
    }
}
