/*
 * Turns operator actions on one video area into commands for that area's camera equipment: auto
 * patrol, pan/tilt, direct controller moves, iris brightness, presets, AUX outputs, SD backup,
 * alarm and error reset, electronic zoom and image capture. Most methods take the same path: log
 * the call, read _area[areaNo].imageInfo, stop if cameraID is zero, ask
 * EquipmentManager.Instance.QueryCommand for a named command on the area's equipmentID, and only
 * if that command is Active cast it to its interface and call it with the camera channel and the
 * area's video control. Movement and iris methods come as start and stop pairs on the same
 * interface, and nothing here stops a movement by itself. Electronic zoom works on the video
 * control directly, the two reset methods act on the area in _selectPositon, and GetVideoImage
 * goes through CommandManager rather than EquipmentManager.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 映像用ユーザーコントロール
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region Enum

        /// <summary>
        /// パンチルトタイプ
        /// </summary>
        public enum PanTiltType
        {
            /// <summary>
            /// 上
            /// </summary>
            Up = 0,
            /// <summary>
            /// 右上
            /// </summary>
            RightUp = 1,
            /// <summary>
            /// 右
            /// </summary>
            Right = 2,
            /// <summary>
            /// 右下
            /// </summary>
            RightDown = 3,
            /// <summary>
            /// 下
            /// </summary>
            Down = 4,
            /// <summary>
            /// 左下
            /// </summary>
            LeftDown = 5,
            /// <summary>
            /// 左
            /// </summary>
            Left = 6,
            /// <summary>
            /// 左上
            /// </summary>
            LeftUp = 7
        }

        #endregion

        #region 公開メソッド

        #region カメラ自動ﾊﾟﾝ
        /// <summary>
        /// カメラ自動ﾊﾟﾝ制御
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraAutoPatrol(int areaNo)
        {
            // Logging comes before the camera check, so the call is recorded even when the area
            // has no camera and nothing is sent.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraAutoPatrol() area=" + areaNo);
            // A cameraID of zero is taken to mean the area has no camera, and the method returns
            // without querying any command. Note that the test uses cameraID but the command is
            // looked up by equipmentID.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // The command is found by the area's equipment ID and a command-name constant. The
                // same lookup with COMMANDNAME_CAMERAAUTOPAN also serves extended patrol and
                // patrol stop.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAAUTOPAN, null);
                // Any status other than Active makes the method return quietly, with no error and
                // no further log line, so a caller cannot tell that nothing was sent.
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoPan cameraAutoPanCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoPan)cmdinfo.Command;
                    // The area's camera channel and its video control are passed together, which
                    // lets the command target a single channel on equipment that may serve
                    // several.
                    cameraAutoPanCommand.Patrol(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラ拡張自動ﾊﾟﾝ
        /// <summary>
        /// カメラ拡張自動ﾊﾟﾝ制御
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="patrolNo">原点NO</param>
        public void OperatesCameraAutoPatrolExtend(int areaNo, int patrolNo)
        {
            // The log text reads OperatesCameraAutoPatrolExtended rather than the method name, so
            // search the log for that string.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraAutoPatrolExtended() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // This uses the same auto-pan command as plain patrol. Both kinds of patrol go
                // through ICameraAutoPan, and both are stopped by OperatesCameraAutoEnd.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAAUTOPAN, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoPan cameraAutoPanCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoPan)cmdinfo.Command;
                    // patrolNo is passed through unchecked, so any range rule for it belongs to
                    // the command implementation.
                    cameraAutoPanCommand.PatrolExtend(this._area[areaNo].imageInfo.cameraCH,
                                                        patrolNo, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラ自動ﾊﾟﾝ解除
        /// <summary>
        /// カメラ自動ﾊﾟﾝ停止
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraAutoEnd(int areaNo)
        {
            // This is the stop half for both OperatesCameraAutoPatrol and
            // OperatesCameraAutoPatrolExtend, since all three query the same command name.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraAutoEnd() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // The query is repeated instead of cached, so the stop follows the command's
                // current status. If the command is no longer Active, the stop is skipped.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAAUTOPAN, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoPan cameraAutoPanCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAutoPan)cmdinfo.Command;
                    // End receives the same channel and video control as Patrol, which is how it
                    // stops the patrol on the same camera.
                    cameraAutoPanCommand.End(this._area[areaNo].imageInfo.cameraCH,
                                                GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラﾊﾟﾝﾁﾙﾄ
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="panTiltType">ﾊﾟﾝ/ﾁﾙﾄﾃﾞｰﾀ</param>
        public void OperatesCameraPanTilt(int areaNo, PanTiltType panTiltType)
        {
            // The directional overload and the pad-coordinate overload log the same text, so the
            // log cannot tell them apart.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPanTilt() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // All pan/tilt paths use COMMANDNAME_CAMERAPANTILT: the eight directions, pad
                // Start, both stops, screen click and DragAndZoom.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPANTILT, null);
                // Only an Active pan/tilt command is driven. Otherwise the request is dropped
                // without notice.
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt cameraPanTiltCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdinfo.Command;
                    // Each PanTiltType member maps to the interface method of the same name. A
                    // value outside 0 to 7, such as one cast from an int, matches no case and
                    // sends nothing.
                    switch (panTiltType)
                    {
                        case PanTiltType.Up:
                            // Up is 0, and the remaining members go clockwise in steps of one up
                            // to LeftUp at 7. Changing the enum numbering changes what integer
                            // values stored elsewhere mean.
                            cameraPanTiltCommand.Up(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.RightUp:
                            cameraPanTiltCommand.RightUp(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.Right:
                            cameraPanTiltCommand.Right(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.RightDown:
                            cameraPanTiltCommand.RightDown(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.Down:
                            cameraPanTiltCommand.Down(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.LeftDown:
                            cameraPanTiltCommand.LeftDown(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.Left:
                            cameraPanTiltCommand.Left(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                        case PanTiltType.LeftUp:
                            cameraPanTiltCommand.LeftUp(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                            break;
                    }
                }
            }
        }
        #endregion

        #region カメラﾊﾟﾝﾁﾙﾄ(ﾊﾟﾝﾁﾙﾄPad)
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ(ﾊﾟﾝﾁﾙﾄPad)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraPanTilt(int areaNo, int coordinatesX, int coordinatesY)
        {
            // This overload takes pad coordinates instead of a direction but queries the same
            // pan/tilt command. Its stop is OperatesCameraPanTiltPadEnd, not
            // OperatesCameraPanTiltEnd.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPanTilt() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPANTILT, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt cameraPanTiltCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdinfo.Command;
                    // The X and Y values reach Start unscaled, so they must already be in whatever
                    // units the command expects. Unlike DragAndZoom, no conversion to 640 by 480
                    // happens here.
                    cameraPanTiltCommand.Start(this._area[areaNo].imageInfo.cameraCH,
                                                                coordinatesX, coordinatesY, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region コントローラーからのパンチルト開始
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void ControllerCameraPanTiltStart(int areaNo, int coordinatesX, int coordinatesY, int zoom, String direct)
        {
            // The controller path differs from the pad path. It adds a zoom value and a direction
            // string and uses a different command.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "ControllerCameraPanTiltStart() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // COMMANDNAME_CAMERADIRECTCTRL is a separate command from pan/tilt, so this path
                // can be Active while pan/tilt is not, or the other way round.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERADIRECTCTRL, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraDirectCtrl cameraPanDirectCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraDirectCtrl)cmdinfo.Command;
                    // Coordinates, zoom and the direct string are forwarded unchanged. None of
                    // them is checked here, including a null or empty direct.
                    cameraPanDirectCommand.Start(this._area[areaNo].imageInfo.cameraCH,
                                                                coordinatesX, coordinatesY, zoom, direct, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region コントローラーからのパンチルト終了
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void ControllerCameraPanTiltEnd(int areaNo)
        {
            // This is the stop for ControllerCameraPanTiltStart. It queries the direct-control
            // command again instead of the pan/tilt command.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "ControllerCameraPanTiltEnd() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERADIRECTCTRL, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraDirectCtrl cameraPanDirectCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraDirectCtrl)cmdinfo.Command;
                    // If the direct-control command has become inactive since Start, this End is
                    // skipped.
                    cameraPanDirectCommand.End(this._area[areaNo].imageInfo.cameraCH,
                                                GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラﾊﾟﾝﾁﾙﾄ解除
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ停止
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraPanTiltEnd(int areaNo)
        {
            // This stops movement begun by the directional OperatesCameraPanTilt overload.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPanTiltEnd() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPANTILT, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt cameraPanTiltCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdinfo.Command;
                    // ICameraPanTilt.End is used here. Movement from the pad overload is stopped
                    // through PtPadEnd in the next method instead.
                    cameraPanTiltCommand.End(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラﾊﾟﾝﾁﾙﾄ解除(ﾊﾟﾝﾁﾙﾄPad)
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ停止(ﾊﾟﾝﾁﾙﾄPad)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraPanTiltPadEnd(int areaNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPanTiltPadEnd() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPANTILT, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt cameraPanTiltCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdinfo.Command;
                    // PtPadEnd is the stop that pairs with Start from the pad overload.
                    cameraPanTiltCommand.PtPadEnd(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラﾊﾟﾝﾁﾙﾄ(画面ｸﾘｯｸ)
        /// <summary>
        /// カメラﾊﾟﾝﾁﾙﾄ(画面ｸﾘｯｸ)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraPanTiltScreen(int areaNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org)
        {
            // Two coordinate pairs are taken: the clicked point and a second _org pair. Both are
            // handed on, and the command decides how to combine them.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPanTiltScreen() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPANTILT, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt cameraPanTiltCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdinfo.Command;
                    // ScreenPt gets all four values unscaled, together with the channel and video
                    // control.
                    cameraPanTiltCommand.ScreenPt(this._area[areaNo].imageInfo.cameraCH, coordinatesX, coordinatesY,
                                    coordinatesX_org, coordinatesY_org, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラ明るさ調整(暗く)開始
        /// <summary>
        /// カメラ明るさ調整(暗く)開始
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraLuminosityDown(int areaNo)
        {
            // Brightness is adjusted through the iris command. Darker calls Close, normal calls
            // Reset, brighter calls Open, and stopping calls End.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraLuminosityDown() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAIRIS, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris cameraIrisCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris)cmdinfo.Command;
                    // Close begins the darker adjustment. It continues until
                    // OperatesCameraLuminosityEnd issues End on the same channel.
                    cameraIrisCommand.Close(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラ明るさ調整(標準)
        /// <summary>
        /// カメラ明るさ調整(標準)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraLuminosityNormal(int areaNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraLuminosityNormal() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAIRIS, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris cameraIrisCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris)cmdinfo.Command;
                    // Reset is the normal-brightness request. It goes through the same active
                    // check and needs no matching End in this code.
                    cameraIrisCommand.Reset(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラ明るさ調整(明るく)
        /// <summary>
        /// カメラ明るさ調整(明るく)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraLuminosityUp(int areaNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraLuminosityUp() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAIRIS, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris cameraIrisCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris)cmdinfo.Command;
                    // Open begins the brighter adjustment, the counterpart of Close above. Stop it
                    // with OperatesCameraLuminosityEnd.
                    cameraIrisCommand.Open(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラ明るさ調整(調整停止)
        /// <summary>
        /// カメラ明るさ調整(調整停止)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraLuminosityEnd(int areaNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraLuminosityEnd() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAIRIS, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris cameraIrisCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraIris)cmdinfo.Command;
                    // End is the shared stop for both Close and Open, because all four brightness
                    // methods query COMMANDNAME_CAMERAIRIS.
                    cameraIrisCommand.End(this._area[areaNo].imageInfo.cameraCH, GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラﾌﾟﾘｾｯﾄ(読込)
        /// <summary>
        /// カメラﾌﾟﾘｾｯﾄ(読込)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="presetNo">ﾌﾟﾘｾｯﾄNO</param>
        public void OperatesCameraPreset(int areaNo, int presetNo)
        {
            // Recalling a preset and saving one use different commands: COMMANDNAME_CAMERAPRESET
            // here and COMMANDNAME_CAMERAPREENTRY in OperatesCameraPresetSave.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPreset() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPRESET, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPresetSet cameraPresetCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPresetSet)cmdinfo.Command;
                    // Recall calls PresetSet on ICameraPresetSet. presetNo is forwarded without a
                    // range check.
                    cameraPresetCommand.PresetSet(this._area[areaNo].imageInfo.cameraCH, presetNo,
                                                    GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラﾌﾟﾘｾｯﾄ(保存)
        /// <summary>
        /// カメラﾌﾟﾘｾｯﾄ(保存)
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="presetNo">ﾌﾟﾘｾｯﾄNO</param>
        /// <returns>プリセット情報</returns>
        public object OperatesCameraPresetSave(int areaNo, int presetNo)
        {
            // This is the only camera method here that returns a value. It returns null whenever
            // nothing was saved through the command.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraPresetSave() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // COMMANDNAME_CAMERAPREENTRY is looked up separately from the recall command, so
                // saving can be unavailable even when recall works.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAPREENTRY, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraPresetEntry cameraPresetCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPresetEntry)cmdinfo.Command;
                    // PresetEntry's result is cast to PresetEntryInfoCommon. A null result casts
                    // to null and is returned as null; an object of another type would throw
                    // InvalidCastException.
                    Lorvolin.Bus.Asx.Logic.Equipments.Common.PresetEntryInfoCommon presetInfo =
                    (Lorvolin.Bus.Asx.Logic.Equipments.Common.PresetEntryInfoCommon)cameraPresetCommand.PresetEntry(this._area[areaNo].imageInfo.cameraCH, presetNo, GetIVideoActiveXOfSpecifiedArea(areaNo));
                    // The info is returned as object, so the caller must cast it back to
                    // PresetEntryInfoCommon to read it.
                    return presetInfo;
                }
            }
            // Null is reached when cameraID is zero or the command is not Active. Callers cannot
            // tell these two cases apart.
            return null;
        }
        #endregion

        #region カメラAUX Open
        /// <summary>
        /// カメラAUX Open
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="auxNo">AUXNO</param>
        public void OperatesCameraAuxOpen(int areaNo, int auxNo)
        {
            // AUX on and off both query COMMANDNAME_CAMERAAUX and differ only in calling On or
            // Off.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraAuxOpen() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAAUX, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux cameraAuxCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux)cmdinfo.Command;
                    // auxNo selects which AUX output to switch on. It is forwarded unchecked with
                    // the area's channel.
                    cameraAuxCommand.On(this._area[areaNo].imageInfo.cameraCH, auxNo,
                                        GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region カメラAUX Close
        /// <summary>
        /// カメラAUX Close
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="auxNo">AUXNO</param>
        public void OperatesCameraAuxClose(int areaNo, int auxNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraAuxClose() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_CAMERAAUX, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux cameraAuxCommand =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ICameraAux)cmdinfo.Command;
                    // Off takes the same channel and auxNo as On, so matching values are needed to
                    // switch off the same output.
                    cameraAuxCommand.Off(this._area[areaNo].imageInfo.cameraCH, auxNo,
                                        GetIVideoActiveXOfSpecifiedArea(areaNo));
                }
            }
        }
        #endregion

        #region ｶﾒﾗ ﾃﾞｼﾞﾀﾙ 実行
        /// <summary>
        /// カメラ デジタル
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void OperatesCameraElectronicZoom(int areaNo, ElectronicZoomType electronicZoomType)
        {
            // Electronic zoom skips the equipment command lookup and the cameraID test. It works
            // only on the area's video control.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "OperatesCameraElectronicZoom() area=" + areaNo);
            // The video control is fetched once and used for both the VMD switch and the zoom
            // setting.
            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX videoactivex = GetIVideoActiveXOfSpecifiedArea(areaNo);
            // A null video control means the area has no video to zoom, so the request is ignored.
            if (videoactivex != null)
            {
                // Only the three listed members change anything. Any other ElectronicZoomType
                // value leaves VMD and zoom as they are.
                switch (electronicZoomType)
                {
                    case ElectronicZoomType.OneTimes:
                        // At 1x, VMD is turned back on only when drag zoom is enabled on the
                        // control. Otherwise the VMD state stays as it was.
                        if (videoactivex.DragZoomEnable)
                        {
                            videoactivex.SetVmdEnable(true);
                        }

                        // The VMD change is made before the zoom value is set, in all three cases.
                        videoactivex.ElectronicZoom = Lorvolin.Bus.Asx.FW.Equipments.ElectronicZoomValue.Zoom1X;

                        break;
                    case ElectronicZoomType.TwoTimes:
                        // At 2x and 4x, VMD is switched off without any condition before the zoom
                        // is applied.
                        videoactivex.SetVmdEnable(false);
                        videoactivex.ElectronicZoom = Lorvolin.Bus.Asx.FW.Equipments.ElectronicZoomValue.Zoom2X;

                        break;
                    case ElectronicZoomType.FourTimes:
                        // Same order as 2x: VMD is switched off first, then the zoom is set to 4x.
                        videoactivex.SetVmdEnable(false);
                        videoactivex.ElectronicZoom = Lorvolin.Bus.Asx.FW.Equipments.ElectronicZoomValue.Zoom4X;
                        break;
                }
            }
        }
        #endregion

        #region  ﾄﾞﾗｯｸﾞｽﾞｰﾑ
        /// <summary>
        /// ﾄﾞﾗｯｸﾞｽﾞｰﾑ
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void DragAndZoom(int areaNo, int _sx, int _sy, int _ex, int _ey)
        {
            //変換
            int sx = _sx * 640 / this._area[areaNo].width;    //0～640
            // Drag corners are scaled from area pixels to a fixed 640 by 480 space with integer
            // division, which truncates. For example, _sx 320 on a width of 1280 gives
            // 320*640/1280 = 160, and _sy 3 on a height of 1000 gives 1440/1000 = 1. A width or
            // height of zero throws DivideByZeroException.
            int sy = _sy * 480 / this._area[areaNo].height;   //0～480
            int ex = _ex * 640 / this._area[areaNo].width;   //0～640
            int ey = _ey * 480 / this._area[areaNo].height;  //0～480

            // There is no log line and no cameraID test here, so the lookup runs on the area's
            // equipmentID directly.
            Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                    COMMANDNAME_CAMERAPANTILT, null);
            if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
            {
                Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt ptCommand =
                (Lorvolin.Bus.Asx.Logic.Equipments.ICameraPanTilt)cmdinfo.Command;
                // Only the scaled corners and the channel are passed. Unlike the other pan/tilt
                // calls, no video control is supplied.
                ptCommand.DragAndZoom(this._area[areaNo].imageInfo.cameraCH, sx, sy, ex, ey);
            }
        }
        #endregion

        #region 選択ｴﾘｱの警報ﾘｾｯﾄ 実行
        /// <summary>
        /// 選択ｴﾘｱの警報ﾘｾｯﾄ
        /// </summary>
        public void AlarmResetSelectArea()
        {
            // Both reset methods ignore any area number and act on whichever area _selectPositon
            // currently points to.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "AlarmResetSelectArea()");
            // The equipment ID comes from the video control rather than from _area, so an area
            // without a video control cannot be reset.
            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX videoactivex = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // A missing control or an EquipmentId of zero skips the reset entirely.
            if (videoactivex != null && videoactivex.EquipmentId != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(videoactivex.EquipmentId,
                                        COMMANDNAME_ALARMRESET, null);
                // COMMANDNAME_ALARMRESET must be Active. Otherwise no reset is sent and nothing is
                // reported.
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.IReset reset =
                        (Lorvolin.Bus.Asx.Logic.Equipments.IReset)cmdinfo.Command;
                    // Reset takes no channel, so it applies to the whole equipment found through
                    // the selected area's video control.
                    reset.Reset();
                }
            }
        }
        #endregion

        #region 選択ｴﾘｱの障害ﾘｾｯﾄ 実行
        /// <summary>
        /// 選択ｴﾘｱの障害ﾘｾｯﾄ
        /// </summary>
        public void ErrorResetSelectArea()
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "ErrorResetSelectArea()");
            // The same selected-area lookup as the alarm reset, but the command queried is
            // COMMANDNAME_ERRRESET.
            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX videoactivex = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (videoactivex != null && videoactivex.EquipmentId != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(videoactivex.EquipmentId,
                                        COMMANDNAME_ERRRESET, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.IReset reset =
                        (Lorvolin.Bus.Asx.Logic.Equipments.IReset)cmdinfo.Command;
                    // Both resets use the IReset interface. Only the command name decides whether
                    // an alarm or an error is reset.
                    reset.Reset();
                }
            }
        }
        #endregion

        #region カメラのＳＤカードにバックアップ対象データがあるか問い合わせる処理
        /// <summary>
        /// カメラのＳＤカードにバックアップ対象データがあるか問い合わせる処理
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void QuerySdBackup(int areaNo)
        {
            // The query and the start of SD backup share COMMANDNAME_SDBACKUP and differ only in
            // which ISdBackup method they call.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "QuerySdBackup() area=" + areaNo);
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                // The lookup goes through the area's equipmentID, but the backup calls get no
                // channel or video control.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_SDBACKUP, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ISdBackup sdbackup =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ISdBackup)cmdinfo.Command;
                    // QueryHasSdData returns nothing here, so any answer about SD data must come
                    // back through some other route.
                    sdbackup.QueryHasSdData();
                }
            }
        }
        #endregion

        #region カメラ装置に SDカードのバックアップを開始させる
        /// <summary>
        /// カメラ装置に SDカードのバックアップを開始させる
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        public void SdBackup(int areaNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "SdBackup() area=" + areaNo);
            // The guards match QuerySdBackup: a nonzero cameraID and an Active
            // COMMANDNAME_SDBACKUP command.
            if (this._area[areaNo].imageInfo.cameraID != 0)
            {
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                    Lorvolin.Bus.Asx.FW.Equipments.EquipmentManager.Instance.QueryCommand(this._area[areaNo].imageInfo.equipmentID,
                                        COMMANDNAME_SDBACKUP, null);
                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    //コマンド実行
                    Lorvolin.Bus.Asx.Logic.Equipments.ISdBackup sdbackup =
                        (Lorvolin.Bus.Asx.Logic.Equipments.ISdBackup)cmdinfo.Command;
                    // BeginSdBackup is called without first checking the QuerySdBackup result. Any
                    // ordering between the two is left to the caller.
                    sdbackup.BeginSdBackup();
                }
            }
        }
        #endregion

        #region 指定エリアの映像画面情報 取得
        /// <summary>
        /// 指定エリアの映像画面情報 取得
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <returns>判定結果</returns>
        public bool JudgeAcquireImage(int areaNo)
        {
            // True exactly when the area has a video control. No camera or command status is
            // checked.
            if (GetIVideoActiveXOfSpecifiedArea(areaNo) == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion

        #region 指定エリアの映像画面情報 取得
        /// <summary>
        /// 指定エリアの映像画面情報 取得
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <returns>映像情報</returns>
        public Lorvolin.Bus.Asx.Logic.Equipments.VideoImage GetVideoImage(int areaNo)
        {
            // Returns null when the area has no video control or the image command is not Active.
            // Otherwise it returns what GetImageData produces.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Info,
                "GetVideoImage() area=" + areaNo);
            // Starting at null makes every path that skips the command return null.
            Lorvolin.Bus.Asx.Logic.Equipments.VideoImage video = null;

            Lorvolin.Bus.Asx.FW.Equipments.IVideoActiveX videoactivex = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (videoactivex != null)
            {
                // CommandManager takes its equipment ID through a parameter object instead of a
                // direct argument as EquipmentManager does, so EquipmentId is set here.
                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter param = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                param.EquipmentId = videoactivex.EquipmentId;

                // COMMANDNAME_IMAGE is looked up on CommandManager, not EquipmentManager, by the
                // command name with the parameter.
                Lorvolin.Bus.Asx.FW.Common.CommandInfo cmdinfo =
                   Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, param);

                if (cmdinfo.CommandStatus == Lorvolin.Bus.Asx.FW.Common.CommandStatus.Active)
                {
                    Lorvolin.Bus.Asx.Logic.Equipments.IPrint print = (Lorvolin.Bus.Asx.Logic.Equipments.IPrint)cmdinfo.Command;
                    // The video control itself is handed to GetImageData, which reads the image
                    // from it.
                    video = print.GetImageData(videoactivex);
                }
            }

            // The result may be null, so callers should check it or call JudgeAcquireImage first.
            return video;
        }
        #endregion

        #endregion
    }
}
