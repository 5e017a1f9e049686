/*
 * Holds the monitor's settings in one shared, lazily created object. ReadSettingData gathers them
 * from the system-setting store, the registry keys AS100_Constant and AS100_Setting, and
 * ConstantManager, and the read-only properties hand back the stored values. Until ReadSettingData
 * has run, each property returns its field's default (null, false, TypeA, Blue or 0). The two
 * Change helpers turn raw registry integers into a DestinationType and a bool, while the date
 * format and design type are cast straight from their integers.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    class SettingData
    {
        // インスタンス
        private static SettingData instance;

        // Gui.LiveMonitorで使用する設定値
        private AsDateFormat _dateFormat;               // 日付フォーマット
        private bool _timeNotation;                      // 時刻表記
        private string _culture;                          // カルチャー名
        private DestinationType _destination;        // 仕向地
        private string _alarmBuzzerFilePath;         // 警報ブザーパス
        private string _errorBuzzerFilePath;          // 故障ブザーパス
        private DesignType _designType;                 // デザイン
        private SystemSettingModel _systemSettingModel; // システム設定モデル
        private int _liveMaxScreenNumber;              //　ライブの最大画面数

        /// <summary>
        /// インスタンス
        /// </summary>
        public static SettingData Instance
        {
            get
            {
                // The first access creates the object and later accesses return that same one, so
                // values read once are seen by every caller of Instance.
                if (instance == null)
                {
                    instance = new SettingData();
                }
                return instance;
            }
        }

        /// <summary>
        /// 設定データ読み込み
        /// </summary>
        public void ReadSettingData()
        {
            APLog.Print("TRACE", APLog.Middle, "SettingData.ReadSettingData()");

            SystemSettingModel systemSettingModel = null;
            SystemSetting systemSetting = new SystemSetting();

            // A zero return is taken as success; on any other result the model from an earlier
            // call, or null on the first call, is kept.
            if (systemSetting.GetSystemSetting(out systemSettingModel) == 0)
            {
                _systemSettingModel = systemSettingModel;
            }

            _destination = ChangeIntToDestinationType(RegistryFolder.Instance.GetKey("AS100_Constant").GetIntValue("RegionType"));

            _culture = RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LanguageSetting");

            // The integer is cast without a range check, so a value outside AsDateFormat's named
            // members is stored as it is; the same holds for the design type below.
            _dateFormat = (AsDateFormat)RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("DateFormatSetting");

            _timeNotation = ChangeIntToBool(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("TimeFormatSetting"));

            // Each buzzer path is the assembly folder, a backslash and the file name that
            // ConstantManager holds under the given key.
            _alarmBuzzerFilePath = ConstantManager.GetAssemblyPath() + "\\" + ConstantManager.Instance.GetAsString("AlarmBuzzer");

            _errorBuzzerFilePath = ConstantManager.GetAssemblyPath() + "\\" + ConstantManager.Instance.GetAsString("ErrorBuzzer");

            _designType = (DesignType)RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("ColorTypeSetting");

            // When no model is held, LiveMaxScreenNumber keeps its earlier value, which is 0 if it
            // was never set.
            if (_systemSettingModel != null)
            {
                _liveMaxScreenNumber = _systemSettingModel.LiveMonitorMax;
            }

        }

        /// <summary>
        /// 仕向地変換
        /// </summary>
        /// <param name="var">int型の値</param>
        /// <returns></returns>
        public DestinationType ChangeIntToDestinationType(int var)
        {
            // Only 0 and 1 map to named members; any other value writes a message to the console
            // and yields TypeA, so the result is always a defined member.
            switch (var)
            {
                case 0: return DestinationType.TypeA;
                case 1: return DestinationType.TypeB;
                default:
                    Console.WriteLine("レジストリの仕向地の値が異常！！");
                    return DestinationType.TypeA;
            }
        }

        /// <summary>
        /// ブール値変換
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public bool ChangeIntToBool(int var)
        {
            // Only 0 gives false; every other value, negative ones included, gives true, e.g. 2 →
            // true.
            if (var == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public AsDateFormat DateFormat { get { return _dateFormat; } }
        public bool TimeNotation { get { return _timeNotation; } }
        public string Culture { get { return _culture; } }
        public DestinationType Destination { get { return _destination; } }
        public string AlarmBuzzerFilePath { get { return _alarmBuzzerFilePath; } }
        public string ErrorBuzzerFilePath { get { return _errorBuzzerFilePath; } }
        public SystemSettingModel SystemSettingData { get { return _systemSettingModel; } }
        public DesignType Design { get { return _designType; } }
        public int LiveMaxScreenNumber { get { return _liveMaxScreenNumber; } }

        // 仕向地
        public enum DestinationType
        {
            /// <summary>
            /// TypeA has the value 0 and TypeB the value 1, which the switch in
            /// ChangeIntToDestinationType relies on.
            /// </summary>
            TypeA,
            TypeB,
        }

        // デザイン
        public enum DesignType
        {
            /// <summary>
            /// ColorTypeSetting is cast directly, so 0 gives Blue and 1 gives Silver; Blue is also
            /// what Design returns before any read.
            /// </summary>
            Blue,
            Silver,
        }
        #region 言語

        /// <summary>
        /// Looks up strings under the LiveMonitorString base name in the assembly that defines
        /// LiveMainForm.
        /// </summary>
        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager
      ("Lorvolin.Bus.Asx.Gui.LiveMonitor.StringResources.LiveMonitorString", typeof(LiveMainForm).Assembly);

        #endregion
    }
}
