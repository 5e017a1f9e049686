/*
 * Holds the live monitor window's layout and display settings in one lazily created shared object,
 * loading them from and saving them to integer values under the "AS100_LiveMonitor" registry key.
 * ReadMaintenanceData fills nine int fields, the properties turn those fields into
 * FormWindowState, Point, Size or bool for callers and convert assigned values back, and
 * WriteMaintenanceData stores the fields again. Properties touch only the fields, so values set
 * before a read are overwritten by ReadMaintenanceData, and changes reach the registry only when
 * WriteMaintenanceData runs. Before any read every field is 0, so the window state reports
 * Maximized and both bars report false.
 */
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
	/// <summary>
	/// Maintenance-dataクラスです。
	/// </summary>
	internal class MaintenanceData
	{
		/// <summary>
		/// 自分自身のオブジェクト
		/// </summary>
		private static MaintenanceData instance = null;
		//現在表示しているLiveFormの状態
		private int _liveFormWindowState;
		//現在表示しているLiveFormのサイズwidth
		private int _liveFormSizeWidth;
		//現在表示しているLiveFormのサイズheight
		private int _liveFormSizeHeight;
		//現在表示しているLiveFormの位置X
		private int _liveFormPointX;
		//現在表示しているLiveFormの位置Y
		private int _liveFormPointY;
		//団体情報の表示/非表示
		private int _informationGroupBar;
		//カメラ情報の表示/非表示
		private int _informationCameraBar;
		//フレーム表示
		private int _liveFrameDisplay;
		//動態復元軌跡の表示/非表示
		private int _liveTraceDisplay;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		private MaintenanceData()
		{
		}

		/// <summary>
		/// 自分自身のオブジェクトを返します
		/// </summary>
		public static MaintenanceData Instance
		{
			get
			{
				// The object is created on the first access, and every later access returns that
				// same object, so all callers share one set of settings.
				if (instance == null)
				{
					instance = new MaintenanceData();
				}
				return instance;
			}
		}
				
		/// <summary>
		/// Maintenance-dataを読み込む処理
		/// </summary>
		public void ReadMaintenanceData()
		{
			// Logs the call at TRACE level before any registry value is read.
			APLog.Print( "TRACE", APLog.LogLevel.TRACE, "MaintenanceData.ReadMaintenanceData()" );
			// Every value comes from the same key by its own value name; these names must match
			// the ones used in WriteMaintenanceData for settings to survive a save and reload.
			_liveFormWindowState = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveMonitorStatus");
			_liveFormSizeWidth = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveMonitorSizeWidth");
			_liveFormSizeHeight = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveMonitorSizeHeight");
			_liveFormPointX = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveMonitorDisplayX");
			_liveFormPointY = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveMonitorDisplayY");
			_informationGroupBar = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveGroupInfoDisplay");
			_informationCameraBar = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveCamInfoDisplay");
			_liveFrameDisplay = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveFrameDisplay");
			_liveTraceDisplay = RegistryFolder.Instance.GetKey("AS100_LiveMonitor").GetIntValue("LiveTraceDisplay");
		}

		/// <summary>
		/// Maintenance-dataに書き込む処理
		/// </summary>
		public void WriteMaintenanceData()
		{
			// Logs the call at TRACE level before any registry value is written.
			APLog.Print( "TRACE", APLog.LogLevel.TRACE, "MaintenanceData.WriteMaintenanceData()" );
			// Writes the raw field values under the same names read in ReadMaintenanceData, so a
			// write followed by a read restores identical integers.
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveMonitorStatus", _liveFormWindowState);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveMonitorSizeWidth", _liveFormSizeWidth);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveMonitorSizeHeight", _liveFormSizeHeight);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveMonitorDisplayX", _liveFormPointX);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveMonitorDisplayY", _liveFormPointY);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveGroupInfoDisplay", _informationGroupBar);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveCamInfoDisplay", _informationCameraBar);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveFrameDisplay", _liveFrameDisplay);
			RegistryFolder.Instance.GetKey("AS100_LiveMonitor").SetIntValue("LiveTraceDisplay", _liveTraceDisplay);
		}

		/// <summary>
		/// boolをintに変換
		/// </summary>
		/// <param name="var">物理変数</param>
		/// <retruns>論理変数</retruns>
		private int ChangeBoolToInt(bool var)
		{
			// Stores true as 1 and false as 0.
			if (var == true)
				 return 1;
			else
			    return 0;		
		}
		
		/// <summary>
		/// intをboolに変換
		/// </summary>
		/// <param name="var">物理変数</param>
		/// <retruns>論理変数</retruns>
		private bool ChangeIntToBool(int var)
		{
			// Any nonzero value counts as true, so a stored 2 or -1 reads as shown; setting the
			// property afterwards rewrites it as 1.
			if (var == 0)
				return false;
			else 
				return true;
		}
		
		/// <summary>
		/// FormWindowStateをintに変換
		/// </summary>
		/// <param name="var">物理変数</param>
		/// <retruns>論理変数</retruns>
		private int ChangeFormWindowStateToInt(FormWindowState var)
		{
			// The encoding puts 0 for Maximized, and every other state, Minimized included,
			// becomes 1.
			if (var == System.Windows.Forms.FormWindowState.Maximized)
				return 0; 
			else 
				return 1;
		}
		
		/// <summary>
		/// intをFormWindowStateに変換
		/// </summary>
		/// <param name="var">物理変数</param>
		/// <retruns>論理変数</retruns>
		private FormWindowState ChangeIntToFormWindowState(int var)
		{
			// Any nonzero value gives Normal, so a window saved while Minimized (stored as 1)
			// comes back as Normal.
			if (var == 0)
				return System.Windows.Forms.FormWindowState.Maximized;
			else 
				return System.Windows.Forms.FormWindowState.Normal;
		}
		
		#region プロパティ群
		
		#region LiveMonitorWindowState
		/// <summary>
		/// LiveMonitorの状態を取得/設定
		/// </summary>
		public FormWindowState LiveMonitorWindowState
		{
			//物理変数を論理変数に変換しGet
			get{return ChangeIntToFormWindowState(_liveFormWindowState);} 
			//論理変数を物理変数に変換しSet
			set{_liveFormWindowState = ChangeFormWindowStateToInt(value);}
		}
		#endregion
		
		#region LiveMonitorLocation
		/// <summary>
		/// LiveMonitorの表示位置を取得/設定
		/// </summary>
		public Point LiveMonitorLocation
		{
			// A new Point is built on each get; as Point is a struct, changing the returned value
			// leaves the stored X and Y untouched until the property is assigned.
			get{return new Point(_liveFormPointX,_liveFormPointY);}
			set
			{
				_liveFormPointX = value.X;
				_liveFormPointY = value.Y;
			}
		}
		#endregion
		
		#region LiveMonitorSize
		/// <summary>
		/// LiveMonitorのサイズを取得/設定
		/// </summary>
		public Size LiveMonitorSize
		{
			// A new Size is built on each get; editing the returned struct does not change the
			// stored width and height.
			get{return new Size(_liveFormSizeWidth,_liveFormSizeHeight);}
			set
			{
				_liveFormSizeWidth = value.Width;
				_liveFormSizeHeight = value.Height;
			}
		}
		#endregion
		
		#region InfomationGroupBar
		/// <summary>
		/// 団体情報の表示/非表示を取得/設定
		/// </summary>
		public bool InfomationGroupBar
		{
			//物理変数を論理変数に変換しGet
			get{return ChangeIntToBool(_informationGroupBar);} 
			//論理変数を物理変数に変換しSet
			set{_informationGroupBar = ChangeBoolToInt(value);}
		}
		#endregion

		#region InfomationCameraBar
		/// <summary>
		/// カメラ情報の表示/非表示を取得/設定
		/// </summary>
		public bool InfomationCameraBar
		{
			//物理変数を論理変数に変換しGet
			get{return ChangeIntToBool(_informationCameraBar);} 
			//論理変数を物理変数に変換しSet
			set{_informationCameraBar = ChangeBoolToInt(value);}
		}
		#endregion

		#region LiveFrameDisplay
		/// <summary>
		/// フレーム表示を取得/設定
		/// </summary>
		public int LiveFrameDisplay
		{
			// Unlike the bar properties, the frame setting is passed through as a raw integer with
			// no conversion.
			get{return _liveFrameDisplay;} 
			set{_liveFrameDisplay = value;}
		}
		#endregion

		#region LiveTraceDisplay
		/// <summary>
		/// 動態復元軌跡の表示/非表示を取得/設定
		/// </summary>
		public int LiveTraceDisplay
		{
			// The trace setting is also passed through as a raw integer, so callers decide what
			// each stored number means.
			get{return _liveTraceDisplay;} 
			set{_liveTraceDisplay = value;}
		}
		#endregion
		
		#endregion
	}
}
