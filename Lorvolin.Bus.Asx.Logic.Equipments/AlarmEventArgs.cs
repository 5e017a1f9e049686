/*
 * Carries the data of one alarm raised through EquipmentListener.Alarm: when it happened, which
 * equipment and camera it came from, its text, and two display flags. Every value is fixed in the
 * constructor and exposed only through getters, so one handler cannot change what later handlers
 * see. The GMT time, time-zone value and summertime flag are not kept separately; they are folded
 * into one AsDateTime when the object is built.
 */
using System;

using Lorvolin.Bus.Asx.FW.DateLib;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// <see cref="EquipmentListener"/>クラスの<see cref="EquipmentListener.Alarm"/>イベントのイベントデータを表すクラス
    /// <seealso cref="EquipmentListener.Alarm"/>
    /// </summary>
    //-------------------------------------------------------------------------
    public class AlarmEventArgs : System.EventArgs
    //-------------------------------------------------------------------------
    {
        /// <summary>
        /// Built once in the constructor from the GMT time, time zone and summertime flag passed
        /// in. The three inputs are not stored apart, so only the combined AsDateTime can be read
        /// back.
        /// </summary>
        private AsDateTime _date;
        private int _equipmentId;
        private int _cameraId;
        private string _message;
        /// <summary>
        /// The popup and map flags are passed through exactly as the sender gives them. This class
        /// does not act on them or check them against each other.
        /// </summary>
        private bool _popup;
        private bool _map;

        //---------------------------------------------------------------------
        public AlarmEventArgs(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId,
             string message, bool popup, bool map)
        //---------------------------------------------------------------------
        {
            _date = new AsDateTime(gmt, timeZone, summertime);
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            // The message is kept as given, so it may be null or empty, and handlers that display
            // it should allow for that.
            _message = message;
            _popup = popup;
            _map = map;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.Alarm"/>イベントのDateプロパティ
        /// </summary>
        public AsDateTime Date
        //---------------------------------------------------------------------
        {
            get { return _date; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.Alarm"/>イベントのEquipmentIdプロパティ
        /// </summary>
        public int EquipmentId
        //---------------------------------------------------------------------
        {
            get { return _equipmentId; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.Alarm"/>イベントのCameraIdプロパティ
        /// </summary>
        public int CameraId
        //---------------------------------------------------------------------
        {
            get { return _cameraId; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.Alarm"/>イベントのMessageプロパティ
        /// </summary>
        public string Message
        //---------------------------------------------------------------------
        {
            get { return _message; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.Alarm"/>イベントのPopupプロパティ
        /// </summary>
        public bool Popup
        //---------------------------------------------------------------------
        {
            get { return _popup; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// <see cref="EquipmentListener.Alarm"/>イベントのMapプロパティ
        /// </summary>
        public bool Map
        //---------------------------------------------------------------------
        {
            get { return _map; }
        }
    }
}
