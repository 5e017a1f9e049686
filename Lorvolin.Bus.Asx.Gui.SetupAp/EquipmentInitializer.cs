/*
 * Rebuilds the equipment key list held by EquipmentManager, then starts each loaded equipment
 * plugin. It clears the list and reads every equipment row through EquipmentInfo. For each row it
 * bundles the time zone and ten summer-time on/off slots into a TimeInfo, and the row's cameras
 * from Camera into CameraKey entries, then registers one EquipmentKey. After the loop,
 * EquipmentManager.Instance.Load runs and every entry in Equipments receives AfterLogOn with the
 * log-on status. Clearing first keeps repeated calls from registering an equipment twice, and the
 * plugin steps still run when the equipment read fails, with an empty key list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器管理初期化クラス
    /// </summary>
    public class EquipmentInitializer
    {
        #region メソッド
        /// <summary>
        /// 機器管理データの初期化
        /// </summary>
        public static void Initialize(string userId)
        {
            //デバッグ処理
            APLog.Print( "TRACE", APLog.LogLevel.Info, "EquipmentInitializer.Initialize()" );

            //機器Keyリストクリア
            EquipmentManager.ClearEquipmentKeyList();
            //機器情報テーブルから機器情報を取得する
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            Collection<EquipmentModel> equipmentList;
            // Any result other than OK skips all registration; nothing is logged or thrown here
            // for that case.
            if ( equipmentInfo.GetEquipmentList( out equipmentList ) == (int)EquipmentInfo.ExecResult.OK ) {
                //取得した機器数ループ
                for ( int i = 0; i < equipmentList.Count; i++ ) {
                    EquipmentModel equipmentModel = equipmentList[i];
                    //サマータイム計算
                    DateTime?[] summerOnDate = new DateTime?[10];
                    // Slots 1 to 10 go to indexes 0 to 9 and a null slot stays null, so TimeInfo
                    // always receives two arrays of length 10.
                    DateTime?[] summerOffDate = new DateTime?[10];
                    summerOnDate[0] = equipmentModel.SummerOnDateTime1;
                    summerOnDate[1] = equipmentModel.SummerOnDateTime2;
                    summerOnDate[2] = equipmentModel.SummerOnDateTime3;
                    summerOnDate[3] = equipmentModel.SummerOnDateTime4;
                    summerOnDate[4] = equipmentModel.SummerOnDateTime5;
                    summerOnDate[5] = equipmentModel.SummerOnDateTime6;
                    summerOnDate[6] = equipmentModel.SummerOnDateTime7;
                    summerOnDate[7] = equipmentModel.SummerOnDateTime8;
                    summerOnDate[8] = equipmentModel.SummerOnDateTime9;
                    summerOnDate[9] = equipmentModel.SummerOnDateTime10;
                    summerOffDate[0] = equipmentModel.SummerOffDateTime1;
                    summerOffDate[1] = equipmentModel.SummerOffDateTime2;
                    summerOffDate[2] = equipmentModel.SummerOffDateTime3;
                    summerOffDate[3] = equipmentModel.SummerOffDateTime4;
                    summerOffDate[4] = equipmentModel.SummerOffDateTime5;
                    summerOffDate[5] = equipmentModel.SummerOffDateTime6;
                    summerOffDate[6] = equipmentModel.SummerOffDateTime7;
                    summerOffDate[7] = equipmentModel.SummerOffDateTime8;
                    summerOffDate[8] = equipmentModel.SummerOffDateTime9;
                    summerOffDate[9] = equipmentModel.SummerOffDateTime10;
                    // Convert.ToByte throws if TimeZoneType does not fit in a byte, which aborts
                    // the whole initialization before any plugin is started.
                    TimeInfo timeInfo = new TimeInfo( equipmentModel.TimeZone, Convert.ToByte( equipmentModel.TimeZoneType ),
                        summerOnDate, summerOffDate );
                    //カメラ情報テーブルから基本機能が持つカメラを取得する
                    Camera cameraInfo = new Camera();
                    // Built fresh for each equipment, so a failed camera read still registers the
                    // equipment, with an empty camera list.
                    Collection<CameraKey> cameraList = new Collection<CameraKey>();
                    Collection<CameraModel> basicCameraList;
                    if ( cameraInfo.GetCameraList( equipmentModel.EquipmentId, out basicCameraList ) == (int)Camera.ExecResult.OK ) {
                        //取得したカメラ数ループ
                        for ( int j = 0; j < basicCameraList.Count; j++ ) {
                            int cameraNo = basicCameraList[j].CameraId;
                            // Convert.ToInt16 throws if ChannelId falls outside -32768 to 32767.
                            Int16 createCh = Convert.ToInt16( basicCameraList[j].ChannelId );
                            // Only a GetTarget of exactly 2 marks a live-equipment camera; any
                            // other value gives false.
                            bool liveEquipmentCamera = ( basicCameraList[j].GetTarget == 2 );
                            int timeZone = basicCameraList[j].TimeZone;
                            cameraList.Add( new CameraKey( cameraNo, createCh, liveEquipmentCamera, timeZone ) );
                        }
                    }
                    //機器Keyリストに機器情報を登録
                    EquipmentManager.AddEquipmentKey( new EquipmentKey( equipmentModel.EquipmentId, equipmentModel.CatalogName,
                        equipmentModel.VersionNo, timeInfo, cameraList ) );
                }
            }
            //プラグインのID情報を取得する
            EquipmentManager.Instance.Load();
            //子プラグイン（ユーザー、カメラ、アーカイブ）の初期化処理呼び出し
            foreach ( KeyValuePair< int, IEquipment > equipment in EquipmentManager.Instance.Equipments ) {
                IEquipment equipmentAfterLogOn = equipment.Value;
                // Every plugin in Equipments receives the same log-on status value.
                equipmentAfterLogOn.AfterLogOn( ( int )EquipmentStatus.StartStatus.LogOnProcess );
            }
        }
        #endregion
    }
}
