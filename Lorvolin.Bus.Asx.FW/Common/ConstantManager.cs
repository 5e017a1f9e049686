/*
 * Loads name/value pairs from the constants XML file into a string dictionary held by one shared
 * instance, and returns them as strings or parsed into int, DateTime or TimeSpan. After reading
 * the file, Load makes sure three capacity limits exist and are in range, filling in defaults
 * chosen by the static lineup value. Static helpers build paths for the library's own folder and
 * its aplxml, usrxml and backup subfolders. Two icon methods turn constant names into image file
 * paths under that folder. Lineup and XmlPathName are read only when Load runs, so they must be
 * set before the first Instance access or followed by another Load call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 定数管理クラス。
    /// </summary>
	public class ConstantManager
    {
        #region enum
        /// <summary>
        /// PRODUCT/DEMOバージョン値を表す列挙型。
        /// </summary>
        public enum VersionType
        {
            /// <summary>
            /// 値の設定無しを表す。
            /// </summary>
            None,
            /// <summary>
            /// DEMO版を表す。
            /// </summary>
            Demo,
            /// <summary>
            /// PRODUCT版を表す。
            /// </summary>
            Product,
            /// <summary>
            /// PRODUCT版を表す（運用ソフトが使う別名）。
            /// </summary>
            Release = Product,
            /// <summary>
            /// PRODUCT版を表す（設定ソフトが使う別名）。
            /// </summary>
            Normal = Product
        }
        /// <summary>
        /// ラインナップ値を表す列挙型。
        /// </summary>
        public enum LineupValue
        {
            /// <summary>
            /// 値の設定無しを表す。
            /// </summary>
            None,
            /// <summary>
            /// B、S1未定義ラインナップを表す。
            /// </summary>
            L1,
            /// <summary>
            /// S2ラインナップを表す。
            /// </summary>
            L2,
            /// <summary>
            /// S3ラインナップを表す。
            /// </summary>
            L3,
            /// <summary>
            /// S*ラインナップを表す。
            /// </summary>
            L4,
            /// <summary>
            /// E1ラインナップを表す。
            /// </summary>
            E1 = 10,
            /// <summary>
            /// 給付型ラインナップを表す。
            /// </summary>
            E2 = 20,
            /// <summary>
            /// AIラインナップを表す。
            /// </summary>
            AI,
            /// <summary>
            /// BsaNVRラインナップを表す。
            /// </summary>
            BsaNVR,
            /// <summary>
            /// DG_ASM100Lラインナップを表す。
            /// </summary>
            DG_ASM100L,
            /// <summary>
            /// DG_ASM100L_Cu950ラインナップを表す。
            /// </summary>
            DG_ASM100L_Cu950,
            /// <summary>
            /// DG_ASM100L_Equipmentsラインナップを表す。
            /// </summary>
            DG_ASM100L_Equipments,
            /// <summary>
            /// DG_ASM100L_RT416Controllerラインナップを表す。
            /// </summary>
            DG_ASM100L_RT416Controller,
            /// <summary>
            /// Dj100_L1ラインナップを表す。
            /// </summary>
            Dj100_L1,
            /// <summary>
            /// Dj100_L2ラインナップを表す。
            /// </summary>
            Dj100_L2,
            /// <summary>
            /// Dj100_L3ラインナップを表す。
            /// </summary>
            Dj100_L3,
            /// <summary>
            /// Dj100_L4ラインナップを表す。
            /// </summary>
            Dj100_L4,
            /// <summary>
            /// InputLines10ラインナップを表す。
            /// </summary>
            InputLines10,
            /// <summary>
            /// InputLines20ラインナップを表す。
            /// </summary>
            InputLines20,
            /// <summary>
            /// LG201ラインナップを表す。
            /// </summary>
            LG201,
            /// <summary>
            /// MiniTypeラインナップを表す。
            /// </summary>
            MiniType,
            /// <summary>
            /// ND280ラインナップを表す。
            /// </summary>
            ND280,
            /// <summary>
            /// NFBP3ラインナップを表す。
            /// </summary>
            NFBP3,
            /// <summary>
            /// PubWebWithRecorderF4Kラインナップを表す。
            /// </summary>
            PubWebWithRecorderF4K,
            /// <summary>
            /// StandAloneラインナップを表す。
            /// </summary>
            StandAlone,
            /// <summary>
            /// StandAlone2ラインナップを表す。
            /// </summary>
            StandAlone2,
            /// <summary>
            /// StandAlone3ラインナップを表す。
            /// </summary>
            StandAlone3,
            /// <summary>
            /// StandAlone4ラインナップを表す。
            /// </summary>
            StandAlone4,
            /// <summary>
            /// Type_Wstarラインナップを表す。
            /// </summary>
            Type_Wstar,
            /// <summary>
            /// WJ_ASM100ラインナップを表す。
            /// </summary>
            WJ_ASM100,
            /// <summary>
            /// WJ_ASM100Lラインナップを表す。
            /// </summary>
            WJ_ASM100L,
            /// <summary>
            /// WV_ASE200W_SINGLEラインナップを表す。
            /// </summary>
            WV_ASE200W_SINGLE,
            /// <summary>
            /// Wj100ラインナップを表す。
            /// </summary>
            Wj100,
            /// <summary>
            /// Wj100Lラインナップを表す。
            /// </summary>
            Wj100L,
            /// <summary>
            /// WsTypeラインナップを表す。
            /// </summary>
            WsType,
            /// <summary>
            /// WvAsm100ラインナップを表す。
            /// </summary>
            WvAsm100,
            /// <summary>
            /// E2ラインナップを表す（別名）。
            /// </summary>
            LINEUP_E2 = E2,
            /// <summary>
            /// ラインナップ値20（E2）を表す（別名）。
            /// </summary>
            MIDDLE = E2,
        }
        #endregion

		#region インスタンス変数
		/// <summary>
		/// 同期処理オブジェクト。
		/// </summary>
		private static object _syncRoot = new object();
		/// <summary>
		/// XML定義ファイル名。
		/// </summary>
		private static string _fileName = GetApplicationXmlPath() + "\\constants.xml";
        /// <summary>
        /// PRODUCT/DEMOバージョン値。
        /// </summary>
        private static VersionType _versionType = VersionType.Demo;
        /// <summary>
        /// ラインナップ値。
        /// </summary>
        private static LineupValue _lineup = LineupValue.L1;
		/// <summary>
		/// XML上アイテムの値取得用オブジェクト。
		/// </summary>
		private XmlDocument _reader;
		/// <summary>
		/// 定数名、値のリスト。
		/// </summary>
		private Dictionary<string, string> _constants;
		/// <summary>
		/// ConstantManagerのインスタンス。
		/// </summary>
		private static ConstantManager _constantManager;
        #endregion
		
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
		private ConstantManager()
        {
			// An exception here, such as a missing file or a repeated constant name, propagates
			// out of Instance and leaves no instance stored, so the next access tries again.
			Load();
        }
        #endregion
		
        #region 外部メソッド
        /// <summary>
		/// XMLをロードする。
		/// </summary>
		public void Load()
		{
			_constants = new Dictionary<string, string>();
			
			//XML定義ファイルをロード
			_reader = new XmlDocument();
			_reader.Load(_fileName);

			XmlDocument doc = (XmlDocument)_reader.Clone();
			// Every constant element in the document is read, at any depth. A missing name or
			// value attribute becomes an empty string.
			XmlNodeList rootNodes = doc.GetElementsByTagName("constant");
			for (int i = 0; i < rootNodes.Count; ++i)
			{
				//XMLから定数名、値を取得
				XmlElement e = (XmlElement)rootNodes.Item(i);
				string name = e.GetAttribute("name");
                string value = e.GetAttribute("value");

                // A name that appears twice makes Add throw ArgumentException and stops the load
                // before the limits are checked.
                _constants.Add(name, value);
            }

            int defMaxRecorder;						//MaxRecorder定義初期値
            int defMaxIndependenceEncoder;			//MaxIndependenceEncoder定義初期値
            int defMaxIndependenceCamera;			//MaxIndependenceCamera定義初期値
            // None, AI and every value after E2 in the enum fall to the default branch and get the
            // same limits as L1. LINEUP_E2 and MIDDLE share E2's numeric value, so they take the
            // E2 case.
            switch (_lineup)
            {
                case LineupValue.L1:
                    defMaxRecorder = 1;
                    defMaxIndependenceEncoder = 8;
                    defMaxIndependenceCamera = 32;
                    break;
                case LineupValue.L2:
                    defMaxRecorder = 8;
                    defMaxIndependenceEncoder = 32;
                    defMaxIndependenceCamera = 128;
                    break;
                case LineupValue.L3:
                    defMaxRecorder = 16;
                    defMaxIndependenceEncoder = 64;
                    defMaxIndependenceCamera = 256;
                    break;
                case LineupValue.L4:
                    defMaxRecorder = 64;
                    defMaxIndependenceEncoder = 64;
                    defMaxIndependenceCamera = 256;
                    break;
                case LineupValue.E1:
                    defMaxRecorder = 100;
                    defMaxIndependenceEncoder = 64;
                    defMaxIndependenceCamera = 256;
                    break;
                case LineupValue.E2:
                    defMaxRecorder = 100;
                    defMaxIndependenceEncoder = 64;
                    defMaxIndependenceCamera = 256;
                    break;
                default:
                    defMaxRecorder = 1;
                    defMaxIndependenceEncoder = 8;
                    defMaxIndependenceCamera = 32;
                    break;
            }

            string strMaxRecorder = defMaxRecorder.ToString();
            int iMaxRecorder;
            // The file value must parse to a number from 1 to 400, or it is replaced with the
            // lineup default. The parse result is not checked, but a failed parse leaves 0, which
            // is below 1 and is replaced too. For example, with lineup L2 both "500" and "abc"
            // become "8".
            if (_constants.ContainsKey("MaxRecorder") == true)
            {
                Int32.TryParse(_constants["MaxRecorder"], out iMaxRecorder);
                if (iMaxRecorder < 1 || iMaxRecorder > 400)
                {
                    _constants["MaxRecorder"] = strMaxRecorder;
                }
            }
            else
            {
                // Missing entries are added here. As a result, after Load, GetAsInt on
                // MaxRecorder, MaxIndependenceEncoder and MaxIndependenceCamera always succeeds.
                _constants.Add("MaxRecorder", strMaxRecorder);
            }

            string strMaxIndependenceEncoder = defMaxIndependenceEncoder.ToString();
            int iMaxIndependenceEncoder;
            if (_constants.ContainsKey("MaxIndependenceEncoder") == true)
            {
                // Encoders follow the same rule with a range of 1 to 250. Here the parse result is
                // checked explicitly, and both unparsable text and out-of-range numbers take the
                // default.
                if (Int32.TryParse(_constants["MaxIndependenceEncoder"], out iMaxIndependenceEncoder) == true)
                {
                    if (iMaxIndependenceEncoder < 1 || iMaxIndependenceEncoder > 250)
                    {
                        _constants["MaxIndependenceEncoder"] = strMaxIndependenceEncoder;
                    }
                }
                else
                {
                    _constants["MaxIndependenceEncoder"] = strMaxIndependenceEncoder;
                }
            }
            else
            {
                _constants.Add("MaxIndependenceEncoder", strMaxIndependenceEncoder);
            }

            string strMaxIndependenceCamera = defMaxIndependenceCamera.ToString();
            int iMaxIndependenceCamera;
            if (_constants.ContainsKey("MaxIndependenceCamera") == true)
            {
                // Cameras are accepted from 1 to 1000. For example, with lineup L3, "1200" is
                // replaced by "256" and "900" is kept.
                if (Int32.TryParse(_constants["MaxIndependenceCamera"], out iMaxIndependenceCamera) == true)
                {
                    if (iMaxIndependenceCamera < 1 || iMaxIndependenceCamera > 1000)
                    {
                        _constants["MaxIndependenceCamera"] = strMaxIndependenceCamera;
                    }
                }
                else
                {
                    _constants["MaxIndependenceCamera"] = strMaxIndependenceCamera;
                }
            }
            else
            {
                _constants.Add("MaxIndependenceCamera", strMaxIndependenceCamera);
            }
		}

        /// <summary>
        /// 定数を文字列型で取得する。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>定数</returns>
        public string GetAsString(string key)
        {
            // An unknown key throws ArgumentException instead of returning null. A null key makes
            // the dictionary itself throw ArgumentNullException.
            if (_constants.ContainsKey(key))
            {
                string constant = _constants[key];
                return constant;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }

        /// <summary>
        /// 定数を整数型で取得する。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>定数</returns>
        public int GetAsInt(string key)
        {
            string strconstant = this.GetAsString(key);
            int iconstant;

            // int.TryParse with default style rejects values such as "12.0", or numbers beyond the
            // int range, and both lead to ArgumentException.
            if (int.TryParse(strconstant, out iconstant))
            {
                return iconstant;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + strconstant + "はint型へ変換できない");
            }
        }

        /// <summary>
        /// 定数を日時型で取得する。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>定数</returns>
        public DateTime GetAsDateTime(string key)
        {
            string strconstant = this.GetAsString(key);
            DateTime dateconstant;

            // DateTime.TryParse here follows the current culture's formats, so which text is
            // accepted can depend on the machine's regional settings.
            if (DateTime.TryParse(strconstant, out dateconstant))
            {
                return dateconstant;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + strconstant + "はDateTime型へ変換できない");
            }
        }

        /// <summary>
        /// 定数を時刻型で取得する。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>定数</returns>
        public TimeSpan GetAsTimeSpan(string key)
        {
            string strconstant = this.GetAsString(key);
            TimeSpan timeconstant;

            // The text must be in a TimeSpan form; for example, "01:30:00" gives 90 minutes.
            if (TimeSpan.TryParse(strconstant, out timeconstant))
            {
                return timeconstant;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + strconstant + "はTimeSpan型へ変換できない");
            }

        }

        /// <summary>
        /// MAPアイコン画像の絶対パスを取得します。
        /// 固定カメラアイコンは、その向きもあわせて取得します。
        /// 
        /// </summary>
        /// <param name="id">固定カメラ:0(デフォルト)～7
        ///                   ドームカメラ:8</param>
        /// <param name="state">通常:0(デフォルト)
        ///                     異常:1
        ///                     アラーム:2</param>
        /// <returns></returns>
        public string GetFileNameOfCameraIconOnMap(int id, int state)
        {
            // An id from 0 to 7 picks a fixed-camera direction, and 8 picks the dome camera. The
            // state picks normal, error or alarm. Any value outside these ranges throws
            // ArgumentException before any lookup.
            if (0 > id || id > 8)
            {
                throw new ArgumentException("id不正:" + id);
            }
            if (0 > state || state > 2)
            {
                throw new ArgumentException("state不正:" + state);
            }

            // アイコン配列
            string[][] iconNames = new string[][]{
                new string[]{"FixedCameraIconNormalU","FixedCameraIconNormalD","FixedCameraIconNormalL","FixedCameraIconNormalR","FixedCameraIconNormalUL","FixedCameraIconNormalUR","FixedCameraIconNormalDL","FixedCameraIconNormalDR"},
                new string[]{"FixedCameraIconErrorU","FixedCameraIconErrorD","FixedCameraIconErrorL","FixedCameraIconErrorR","FixedCameraIconErrorUL","FixedCameraIconErrorUR","FixedCameraIconErrorDL","FixedCameraIconErrorDR"},
                new string[]{"FixedCameraIconAlarmU","FixedCameraIconAlarmD","FixedCameraIconAlarmL","FixedCameraIconAlarmR","FixedCameraIconAlarmUL","FixedCameraIconAlarmUR","FixedCameraIconAlarmDL","FixedCameraIconAlarmDR"},
            };
            // The dome camera has one icon per state and no direction, so it uses a flat
            // three-entry array indexed by state.
            if (id == 8)
            {
                string[] str = { "DomeCameraIconNormal", "DomeCameraIconError", "DomeCameraIconAlarm" };
                string InistrIcon = str[state];
                string strIcon = this.GetAsString(InistrIcon);
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + strIcon;
            }

            // Rows are states and columns are directions in the order U, D, L, R, UL, UR, DL, DR.
            // For example, id 5 with state 1 reads the constant FixedCameraIconErrorUR, and that
            // constant's value, not the key, is the file name.
            string iniStrIcon = iconNames[state][id];
            string strIcon1 = this.GetAsString(iniStrIcon);
            // The folder, the IconBmpDir value and the file name are joined with no separator
            // added, so IconBmpDir's value must supply the path separators.
            return GetAssemblyPath() + this.GetAsString("IconBmpDir") + strIcon1;
        }

        /// <summary>
        /// MAPアイコン画像の絶対パスを取得します
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetFileNameOfMapIconOnMap()
        {
            // Uses the same join as the camera icons. GetAsString throws if IconBmpDir or MapIcon
            // is missing from the constants file.
            return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString("MapIcon");
        }
		#endregion

		#region プロパティ
		/// <summary>
		/// ConstantManagerのインスタンスを取得する。
		/// </summary>
		public static ConstantManager Instance
		{
			get
			{
				// Double-checked locking, as in the other managers: the inner test stops a second
				// load by a thread that waited on the lock.
				if (_constantManager == null)
				{
					lock (_syncRoot)
					{
						if (_constantManager == null)
						{
							_constantManager = new ConstantManager();
						}
					}
				}
				return _constantManager;
			}
		}

		/// <summary>
		/// XML定義ファイル名の取得、設定を行う。
		/// </summary>
		public static string XmlPathName
		{
			set 
            {
                // Only later Load calls use the new path. The default is computed once from the
                // library folder when the class is initialised.
                _fileName = value; 
            }
			get 
            {
                return _fileName;
            }
		}

        /// <summary>
        /// DLLが存在しているパスの名前を取得する。
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyPath()
        {
            // Uses the location of the assembly that contains this class, not the launching
            // executable, so every derived folder sits beside this library.
            Assembly asmbly = System.Reflection.Assembly.GetExecutingAssembly();
            //アセンブリのあるフォルダ
            string apath = asmbly.Location;
            // Cuts at the last backslash or slash, so the result is the folder with no trailing
            // separator, and callers add their own leading backslash.
            int p = apath.LastIndexOfAny(new char[] { '\\', '/' });
            //アセンブリのあるフォルダ
            string folder = apath.Substring(0, p);

            return folder;
        }

        /// <summary>
        /// XMLファイルが存在しているパスの名前を取得する。
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + "\\aplxml";
        }

        /// <summary>
        /// XMLファイルが存在しているパスの名前を取得する。
        /// </summary>
        /// <returns></returns>
        public static string GetUserXmlPath()
        {
            return GetAssemblyPath() + "\\usrxml";
        }

        /// <summary>
        /// BackupファイルName
        /// </summary>
        /// <returns></returns>
        public static string GetBackupPath()
        {
            return GetAssemblyPath() + "\\backup";
        }

        /// <summary>
        /// ラインナップ値の取得、設定を行う。
        /// </summary>
        public static LineupValue Lineup
        {
            set
            {
                // The value is only stored here. Load reads it to choose the default limits, so a
                // change takes effect at the next Load.
                _lineup = value;
            }
            get
            {
                return _lineup;
            }
        }

        /// <summary>
        /// ラインナップ値の文字列。
        /// </summary>
        public static string LineupString
        {
            get
            {
                // E1 and E2, including the aliases that share E2's value, give an empty string.
                // Every other value gives its enum name, for example "L3", "StandAlone2" or
                // "None".
                if ((Lineup == LineupValue.E1) || (Lineup == LineupValue.E2))
                {
                    return string.Empty;
                }
                else
                {
                    return _lineup.ToString();
                }
            }
        }

        /// <summary>
        /// PRODUCT/DEMOバージョン値の取得、設定を行う。
        /// </summary>
        public static VersionType Version
        {
            set
            {
                // The value is only stored here, and Load does not read it. Until it is set, the
                // value is Demo.
                _versionType = value;
            }
            get
            {
                return _versionType;
            }
        }
        #endregion
    }
}
