/*
 * Copies catalog information read from a device into an equipment record and rebuilds its camera
 * list channel by channel. Plain fields are copied directly, while the ten summer-time on/off
 * pairs and the 32 terminal cameras are written by reflection into numbered properties through
 * SetProperty. A camera already registered on a channel keeps its object, so the values set only
 * for new cameras survive and only connection and catalog details are refreshed. Channels absent
 * from the catalog are dropped. GetMaxCameraCount reads a per-type connection limit and falls back
 * to the current camera count.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器から取得したカタログ情報を機器情報・カメラ情報に反映するクラス
    /// </summary>
    internal static class EquipmentCatalogConverter
    {
        /// <summary>サマータイムの切り替え日時の数</summary>
        private const int SUMMER_TIME_COUNT = 10;
        /// <summary>端子アラームの端子数</summary>
        private const int TERMINAL_COUNT = 32;

        /// <summary>
        /// カタログ情報を機器情報に反映する
        /// </summary>
        /// <param name="catalogInfo">機器から取得したカタログ情報</param>
        /// <param name="equipment">反映先の機器情報（登録済みのカメラは設定を残す）</param>
        public static void SetCatalogInfo(EquipmentCatalogInfo catalogInfo, EquipmentModel equipment)
        {
            equipment.CatalogName = catalogInfo.CatalogName;
            equipment.DispCatalogName = catalogInfo.DispCatalogName;
            equipment.VersionNo = catalogInfo.Version;
            equipment.EquipmentType = (int)catalogInfo.EquipmentType;
            equipment.MacAddress = catalogInfo.MacAddress;
            equipment.TimeZone = catalogInfo.TimeZone;
            equipment.TimeZoneType = (int)catalogInfo.SummertimeType;

            // サマータイムの切り替え日時（1～10）
            DateTime?[] onDateTimes = catalogInfo.GetSummertimeOnDateTimes();
            DateTime?[] offDateTimes = catalogInfo.GetSummertimeOffDateTimes();
            // Property numbers run 1 to 10 while array indexes run 0 to 9; if the device returns
            // only 3 dates, GetAt yields null and properties 4 to 10 are cleared.
            for (int i = 1; i <= SUMMER_TIME_COUNT; i++)
            {
                SetProperty(equipment, "SummerOnDateTime" + i, GetAt(onDateTimes, i - 1));
                SetProperty(equipment, "SummerOffDateTime" + i, GetAt(offDateTimes, i - 1));
            }

            // 端子アラームの録画カメラ（端子1～32）
            for (int i = 1; i <= TERMINAL_COUNT; i++)
            {
                // The property name is built as "Terminal" + number + "Camera164", so i = 7 gives
                // "Terminal7Camera164"; the invariant culture keeps the digits plain.
                SetProperty(equipment, "Terminal" + i.ToString(CultureInfo.InvariantCulture) + "Camera164", catalogInfo.GetTerminalRecordingCamera(i));
            }

            // カメラ情報：チャンネルごと。登録済みのチャンネルはカメラID・名称・取得設定を残す
            SortedList<int, CameraModel> cameraList = new SortedList<int, CameraModel>();
            foreach (CameraCatalogInfo cameraCatalog in catalogInfo.CameraCatalogInfoCollection)
            {
                CameraModel camera;
                // An existing camera is reused as is, so any field not assigned below keeps its
                // stored value.
                if (!equipment.CameraList.TryGetValue(cameraCatalog.Channel, out camera))
                {
                    camera = new CameraModel();
                    camera.ChannelId = cameraCatalog.Channel;
                    // An empty or null title falls back to the camera's display catalog name.
                    camera.CameraName = string.IsNullOrEmpty(cameraCatalog.CameraTitle)
                        ? cameraCatalog.DispCatalogName : cameraCatalog.CameraTitle;
                    camera.GetTarget = (int)GetTargetCode.LIVE;
                    camera.FtpPortNo = (int)CameraFtpPortNo.NONEUSE;
                    camera.CompressType = (int)cameraCatalog.CompressType;
                    camera.ResolutionType = cameraCatalog.ResolutionValue;
                    camera.FrameRate = cameraCatalog.FrameRate;
                    camera.StreamType = (int)StreamType.None;
                }
                // Everything from here on is overwritten for both new and reused cameras.
                camera.EquipmentId = equipment.EquipmentId;
                camera.CatalogName = cameraCatalog.CatalogName;
                camera.DispCatalogName = cameraCatalog.DispCatalogName;
                camera.VersionNo = cameraCatalog.Version;
                camera.EncChannelId = cameraCatalog.EncoderChannel;
                camera.CameraLogId = cameraCatalog.UserId;
                camera.CameraLogPass = cameraCatalog.Password;
                camera.IPAddress = cameraCatalog.IPAddress;
                camera.HttpPortNo = cameraCatalog.Port;
                camera.PanTiltType = (int)cameraCatalog.PanTiltType;
                camera.TimeZone = cameraCatalog.TimeZone;
                camera.AudioBitrate = cameraCatalog.AudioBitrate;
                camera.AudionInterval = cameraCatalog.AudioInterval;
                cameraList[cameraCatalog.Channel] = camera;
            }
            // Clearing and re-adding removes channels that the catalog no longer reports, and the
            // cameras are added in ascending channel order from the SortedList.
            equipment.CameraList.Clear();
            foreach (KeyValuePair<int, CameraModel> pair in cameraList)
            {
                equipment.CameraList.Add(pair.Key, pair.Value);
            }
        }

        /// <summary>
        /// 機器に接続できるカメラ台数
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>カメラ台数（機器情報 XML の MaxCameraConnection、ない場合はカメラ数）</returns>
        public static int GetMaxCameraCount(EquipmentModel equipment)
        {
            int maxCamera;
            string value = Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance
                .GetEquipmentType(equipment.CatalogName, equipment.VersionNo).GetInfo("MaxCameraConnection");
            // A missing or non-numeric value makes TryParse fail; for example, an equipment record
            // with 4 cameras and no limit reports 4.
            if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out maxCamera))
            {
                maxCamera = equipment.CameraList.Count;
            }
            return maxCamera;
        }

        /// <summary>
        /// 配列の要素（範囲外は null）
        /// </summary>
        private static DateTime? GetAt(DateTime?[] values, int index)
        {
            // A null array or an index past the end yields null, so a short array clears the
            // remaining numbered properties.
            return (values != null && index < values.Length) ? values[index] : null;
        }

        /// <summary>
        /// 番号付きのプロパティ（SummerOnDateTime1 など）に値を設定する
        /// </summary>
        private static void SetProperty(EquipmentModel equipment, string name, object value)
        {
            // The name must match a public property of EquipmentModel and the value must fit that
            // property's type, or the reflection call fails.
            typeof(EquipmentModel).GetProperty(name).SetValue(equipment, value, null);
        }
    }
}
