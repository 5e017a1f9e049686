/*
 * Gathers one equipment's catalog data from the items read out of its catalog: identity from the
 * GETINFO item, time zone and summertime settings from the summer item, terminal-to-channel pairs
 * from the terminal items, and one CameraCatalogInfo per HDR item. The hardware kind is decided by
 * looking up the equipment type in EquipmentManager by catalog name and version. All values are
 * fixed in the constructor, and the getters return the stored objects themselves.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// 目的の装置カタログ（装置ID.DAT）の、装置情報の値を保持するクラス。
    /// </summary>
    //-------------------------------------------------------------------------
    public class EquipmentCatalogInfo
    //-------------------------------------------------------------------------
    {
        private string _catalogName;
        private string _dispCatalogName;
        private string _version;
        private EquipmentHardwareType _equipmentType;
        private string _macAddress;
        private int _timeZone;
        private SummertimeType _summertimeType;
        /// <summary>
        /// The arrays come from the summer item and the Get methods return them as they are. A
        /// change to an element by any caller is therefore seen by every later caller.
        /// </summary>
        private DateTime?[] _summertimeOnDateTimes;
        private DateTime?[] _summertimeOffDateTimes;
        /// <summary>
        /// Stored by reference as passed in, and only read, by GetTerminalRecordingCamera.
        /// </summary>
        private Collection<TerminalInfoItem> _terminalRecordingCameras;
        private Collection<CameraCatalogInfo> _cameraCatalogInfos = new Collection<CameraCatalogInfo>();

        //---------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="getInfoItem">
        /// GETINFO情報。
        /// </param>
        /// <param name="hdrInfoItemCollection">
        /// HDR情報を入れる配列。
        /// </param>
        /// <param name="summerInfoItem">
        /// サマータイム情報。
        /// </param>
        /// <param name="terminalInfoItemCollection">
        /// 端子毎記録装置情報。
        /// </param>
        //---------------------------------------------------------------------
        public EquipmentCatalogInfo
            (GetInfoItem getInfoItem
            , Collection<HdrInfoItem> hdrInfoItemCollection
            , SummerInfoItem summerInfoItem
            , Collection<TerminalInfoItem> terminalInfoItemCollection)
        //---------------------------------------------------------------------
        {
            _catalogName = getInfoItem.CatalogName;
            _dispCatalogName = getInfoItem.DispCatalogName;
            _version = getInfoItem.Version;
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType(_catalogName, _version);
            string equipmentType = type.GetInfo("Type");
            // An exact, case-sensitive match. "Recorder" and "Encoder" get their own kinds, and
            // any other value, including a missing one, is treated as a camera.
            if ("Recorder".Equals(equipmentType))
            {
                _equipmentType = EquipmentHardwareType.Recorder;
            }
            else if("Encoder".Equals(equipmentType))
            {
                _equipmentType = EquipmentHardwareType.Encoder;
            }
            else
            {
                _equipmentType = EquipmentHardwareType.Camera;
            }
            _macAddress = getInfoItem.MacAddress;
            _timeZone = summerInfoItem.TimeZone;
            _summertimeType = summerInfoItem.SummertimeType;
            _summertimeOnDateTimes = summerInfoItem.GetSummertimeOnDateTimes();
            _summertimeOffDateTimes = summerInfoItem.GetSummertimeOffDateTimes();
            _terminalRecordingCameras = terminalInfoItemCollection;
            // Cameras are added in the order of the HDR items, so CameraCatalogInfoCollection
            // keeps that order.
            for (int i = 0; i < hdrInfoItemCollection.Count; i++)
            {
                HdrInfoItem hdrInfoItem = hdrInfoItemCollection[i];
                short channel = hdrInfoItem.Channel;
                int[] timeZones = summerInfoItem.GetCameraTimeZones();
                // Channels are 1-based: channel 1 reads index 0 of the time-zone array. Every
                // channel must therefore lie between 1 and the array's length, or the index falls
                // outside the array.
                int cameraTimeZone = timeZones[channel - 1];
                CameraCatalogInfo cameraCatalogInfo;
                // A camera entry without its own version is given the literal "99.YY" instead.
                // That is the version CameraCatalogInfo then uses for its equipment type lookup.
                if (string.IsNullOrEmpty(hdrInfoItem.Version))
                {
                    cameraCatalogInfo = new CameraCatalogInfo(hdrInfoItem, "99.YY", cameraTimeZone);
                }
                else
                {
                    // An exception from the CameraCatalogInfo constructor also stops this
                    // constructor, for example an encoder whose channel cannot be read from its
                    // display name.
                    cameraCatalogInfo = new CameraCatalogInfo(hdrInfoItem, hdrInfoItem.Version, cameraTimeZone);
                }
                _cameraCatalogInfos.Add(cameraCatalogInfo);
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 装置名。
        /// </summary>
        public string CatalogName
        //---------------------------------------------------------------------
        {
            get { return _catalogName; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 画面表示用装置名。
        /// </summary>
        public string DispCatalogName
        //---------------------------------------------------------------------
        {
            get { return _dispCatalogName; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 装置カタログ内装置(EQUIPMENTタグ)要素のVERSION属性値。
        /// </summary>
        public string Version
        //---------------------------------------------------------------------
        {
            get { return _version; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 装置タイプ。
        /// </summary>
        public EquipmentHardwareType EquipmentType
        //---------------------------------------------------------------------
        {
            get { return _equipmentType; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// MACアドレス。
        /// </summary>
        public string MacAddress
        //---------------------------------------------------------------------
        {
            get { return _macAddress; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// 時間帯情報。レコーダ、エンコーダの時間帯を表す。
        /// </summary>
        public int TimeZone
        //---------------------------------------------------------------------
        {
            get { return _timeZone; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// サマータイム方式。0はOUT、1はIN、2はAUTO
        /// </summary>
        public SummertimeType SummertimeType
        //---------------------------------------------------------------------
        {
            get { return _summertimeType; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// サマータイム開始日時の配列を取得します。
        /// </summary>
        public DateTime?[] GetSummertimeOnDateTimes()
        //---------------------------------------------------------------------
        {
            return _summertimeOnDateTimes;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// サマータイム終了日時の配列を取得します。
        /// </summary>
        public DateTime?[] GetSummertimeOffDateTimes()
        //---------------------------------------------------------------------
        {
            return _summertimeOffDateTimes;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// チャンネル。
        /// </summary>
        public long? GetTerminalRecordingCamera(int terminalNumber)
        //---------------------------------------------------------------------
        {
            // A linear search that returns the channel of the first entry whose terminal matches.
            // If terminals repeat, the later entries are never reached.
            foreach (TerminalInfoItem info in _terminalRecordingCameras)
            {
                if (terminalNumber == info.Terminal)
                {
                    return (long?)info.Channel;
                }
            }
            // A null result means there is no entry for that terminal, as distinct from any
            // channel value.
            return null;
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// カメラ情報のコレクション。
        /// </summary>
        public Collection<CameraCatalogInfo> CameraCatalogInfoCollection
        //---------------------------------------------------------------------
        {
            get { return _cameraCatalogInfos; }
        }

        
    }
}
