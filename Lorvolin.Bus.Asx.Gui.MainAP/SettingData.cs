/*
 * Loads display, sound and monitoring settings once and keeps them in one shared object reached
 * through Instance. ReadSettingData fills the fields from the system setting table, from integer
 * and string values under the AS100_Constant and AS100_Setting registry keys, and from
 * ConstantManager. The buzzer paths are built by joining the assembly folder, a backslash and the
 * configured file name. The properties only return the stored fields, so until ReadSettingData
 * runs they give null, false, zero or the first enum member.
 */
using System;
using System.Resources;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    // 画面設計タイプの定義
	public class SettingData
	{
        /// <summary>
        /// Cast from the ColorTypeSetting integer: 0 gives Blue and 1 gives Silver; any other
        /// integer stays an unnamed enum value.
        /// </summary>
        public enum DesignType { Blue, Silver };
        // 仕様先の定義
		public enum DestinationType{ TypeA,TypeB };

        #region // 監視起動時モード状態の指定
        /// <summary>
        /// 監視起動時モード状態の指定
        /// </summary>
        public enum StartScreenModeType
        {
            /// <summary>通常起動
            /// </summary>
            NormalScreenStart,

            /// <summary>全画面起動
            /// </summary>
            FullScreenStart
        }
        #endregion

        // staticにして1つのデータを保持
        private static SettingData instance;
        /// <summary>
        /// Cast directly from the DateFormatSetting integer with no range check.
        /// </summary>
        private AsDateFormat _dateFormat;                   // 日付形式
		private bool _timeNotation;                         // 時刻表記
		private string _culture;                            // 言語設定
		private DestinationType _destination;               // 仕向地
		private string _alarmBuzzerFilePath;                // アラームブザー
		private string _errorBuzzerFilePath;                // エラーブザー 
        private DesignType _designType;                     // 設計タイプ
		
        private SystemSettingModel _systemSettingModel;     // システム設定テーブル

        /// <summary>
        /// Set only when the system setting table was read, so a failed read keeps the previous
        /// number, or 0 on the first call.
        /// </summary>
        private int _operationMaxScreenNumber;              // 操作監視最大接続台数
        private bool _monitorUseFlag;                       // ライブ有りフラグ

        private bool _audioLivePlay;                        // ライブ連動Audio出力フラグ

        #region フィールドの定義 //07-0020

        /// <summary>
        /// 監視起動時モードの指定
        /// </summary>
        private SettingData.StartScreenModeType _startScreenMode;

        #endregion
        
        /// <summary>
        /// The object is created on first access, and every caller then shares it and the values
        /// from the latest ReadSettingData call.
        /// </summary>
        public static SettingData Instance {
            get {
                if(instance == null) {
                    instance = new SettingData();
                }
                return instance;
            }
        }

        #region ローカル変数
        /// <summary>
        /// Looks up the MainAPString resources in the assembly that contains LogOnForm.
        /// </summary>
        private ResourceManager LocRM =
            new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(LogOnForm).Assembly);
        #endregion


        /// <summary>
        /// Calling this again re-reads every source and overwrites the fields, except the
        /// table-based values, which keep their old contents when the table read fails.
        /// </summary>
        public void ReadSettingData()
		{
			APLog.Print("TRACE", APLog.LogLevel.Information, "SettingData.ReadSettingData()");
			
            // システム設定テーブルを取得
			SystemSettingModel result;
			SystemSetting systemSetting = new SystemSetting();
			// A nonzero result leaves the model as it was, null on the first call, and the
			// monitor counts below are read from it only when it is set.
			if(systemSetting.GetSystemSetting(out result) == 0)
			{
				_systemSettingModel = result;
			}

			// 仕向地の取得
			_destination = ChangeIntToDestinationType(RegistryFolder.Instance.GetKey("AS100_Constant").GetIntValue("RegionType"));


			// 表示言語の取得
			_culture = RegistryFolder.Instance.GetKey("AS100_Setting").GetStringValue("LanguageSetting");


			// 表示形式の取得
            _dateFormat = (AsDateFormat)RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("DateFormatSetting");
            

			// 時刻形式の取得
            _timeNotation = ChangeIntToBool(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("TimeFormatSetting"));
            
			
			// アラームブザーファイル名の取得
			_alarmBuzzerFilePath = ConstantManager.GetAssemblyPath() + "\\" + ConstantManager.Instance.GetAsString("AlarmBuzzer");

			// エラーブザーファイル名の取得
			_errorBuzzerFilePath = ConstantManager.GetAssemblyPath() + "\\" + ConstantManager.Instance.GetAsString("ErrorBuzzer");

			// 設計タイプの取得
			_designType = (DesignType)RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("ColorTypeSetting");

			// 操作監視最大接続台数の取得
			if (_systemSettingModel != null)
			{
				// OpeMonitorMax is copied as is, with no range check.
				_operationMaxScreenNumber = _systemSettingModel.OpeMonitorMax;
			}

			// ライブ有りフラグの取得
			int monitorNumber = (_systemSettingModel != null) ? _systemSettingModel.LiveMonitorMax : 0; // 録画サーバ台数
            // Convert.ToBoolean turns any nonzero integer into true, the same rule as
            // ChangeIntToBool.
            _audioLivePlay = Convert.ToBoolean(RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("AudioLivePlay")); // ライブ連動Audio出力フラグ
            
            // ライブ連動フラグ判定（Falseの場合、ライブ画像を起動しない）
            _monitorUseFlag = false;
            // LiveMonitorMax decides live use; for example, 2 sets the flag, while 0 or a missing
            // table leaves it false.
            if (monitorNumber > 0)
            {
                _monitorUseFlag = true;
            }

            #region 監視起動時モードの指定 //07-0020
            // Cast from OpeStartMonitor: 0 gives NormalScreenStart and 1 gives FullScreenStart.
            this._startScreenMode
                = (SettingData.StartScreenModeType)RegistryFolder.Instance.GetKey("AS100_Setting").GetIntValue("OpeStartMonitor");
            #endregion
        }

        /// <summary>
        /// 仕向地の整数値をDestinationTypeに変換
        /// </summary>
        /// <param name="var">仕向地の整数</param>
        /// <returns>DestinationType</returns>
        public DestinationType ChangeIntToDestinationType(int var)
        {
            // Only 0 and 1 are mapped; any other value, for example 5, writes a message to the
            // console and falls back to TypeA.
            switch (var)
            { 
                case 0: // 日本
                    return DestinationType.TypeA;
                case 1: // UK
                    return DestinationType.TypeB;
                default:
                    Console.WriteLine("レジストリの仕向地の値が異常！！");
                    return DestinationType.TypeA;
            }
        }

        /// <summary>
        /// 整数値をboolに変換
        /// </summary>
        /// <param name="var"></param>
        /// <returns></returns>
        public bool ChangeIntToBool(int var)
        {
            // 0：非表示 1：表示
            if (var != 0)
            {
                // Any nonzero value counts as shown; for example, 2 returns true.
                return true;
            }
            else
            {
                return false;
            }
            
        }

		public AsDateFormat DateFormat {
			get { return _dateFormat; }
		}
		public bool TimeNotation {
			get { return _timeNotation; }
		}
		public string Culture {
			get { return _culture; }
		}
		public DestinationType Destination {
			get { return _destination; }
		}
		public string AlarmBuzzerFilePath {
			get { return _alarmBuzzerFilePath; }
		}
		public string ErrorBuzzerFilePath {
			get { return _errorBuzzerFilePath; }
		}
		/// <summary>
		/// Null until a table read succeeds, and after a later failed read it still holds the
		/// earlier table.
		/// </summary>
		public SystemSettingModel SystemSettingData {
			get { return _systemSettingModel; }
		}
		public DesignType Design
		{
			get { return _designType; }
		}

		#region プロパティ値
		public int OperationMaxScreenNumber {
			get { return _operationMaxScreenNumber; }
		}
		/// <summary>
		/// Depends only on the live monitor count read in ReadSettingData, not on AudioLivePlay.
		/// </summary>
		public bool MonitorUseFlag {
			get { return _monitorUseFlag; }
		}
        public bool AudioLivePlay { 
            get { return _audioLivePlay; } 
        }
		#endregion


        /// <summary>
        /// 監視起動時モードの指定
        /// </summary>
        public SettingData.StartScreenModeType StartScreenMode { get { return _startScreenMode; } }
	}
}
