/*
 * Holds the constants, control fields, state fields and cleanup for a search window with an
 * event-search tab and a VMD-search tab. Each tab has its own date and time pickers, hour and
 * minute combo boxes, equipment selection, result list and progress dialog. Separate condition and
 * target-collection fields are declared for each tab, so one search does not overwrite the other's
 * settings. Four public fields let code outside the class reach the playback and image-area
 * objects, and Dispose releases the component container before the base form cleans up.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	public partial class SearchForm : System.Windows.Forms.Form
	{
        #region 定数定義

        /// <summary>
        /// These pan/tilt codes are 1 and 2, while the image-list indexes for the same states below
        /// are 3/4 and 8/9, so the two sets cannot be swapped for each other.
        /// </summary>
        private const int PAN_TILT_POSSIBLE = 1;
        private const int PAN_TILT_IMPOSSIBILITY = 2;

		/// <summary>
		/// Character 13 is the carriage return that a KeyPress event reports when Enter is pressed.
		/// </summary>
		private const char	 ENTER_KEY	= (char)13;

		private const string AM = "AM";
		private const string PM = "PM";

		/// <summary>
		/// Every field is fixed width and ordered from year down to second, so an hour of 9 is
		/// written as 09 and an ordinal string comparison of two stamps matches their time order.
		/// </summary>
		private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";

        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        private const string COMMAND_TYPE_LIVE = "NW";
        private const string ICON_TYPE = "IconType";

		/// <summary>
		/// Three distinct values, one per way of picking targets; the event tab has one radio
		/// button for each of recorder, group and map unit.
		/// </summary>
		private const int RECORDER_UNIT = 0;
		private const int GROUP_UNIT = 1;
		private const int MAP_UNIT = 2;

		//イベント情報タグのNo
		private const int EVENT_MANUAL_TAGNO			= 0;
		private const int EVENT_SCHEDULE_TAGNO			= 1;
		private const int EVENT_EMERGENCY_TAGNO			= 2;
		private const int EVENT_SITEALARM_TAGNO			= 3;
		private const int EVENT_TERMINALALARM_TAGNO		= 4;
		private const int EVENT_COMMANDALARM_TAGNO		= 5;
		private const int EVENT_VMD_TAGNO				= 6;
		private const int EVENT_LOSS_TAGNO				= 7;
        /// <summary>
        /// Event tags run from 0 to 8 with no gaps, nine values in all, matching the nine event
        /// check box fields declared below.
        /// </summary>
        private const int EVENT_SDMEMORY_TAGNO = 8;
		
        //i-VMD用イベントタグNo
		private const int IVMD_EVENT_TERMINAL_ALARM_TAGNO	= 0;
		private const int IVMD_EVENT_LEFT_DETECT_TAGNO		= 1;
		private const int IVMD_EVENT_DIRECTION_DETECT_TAGNO	= 2;
		private const int IVMD_EVENT_INTERFERENCE_DETECT_TAGNO = 3;
		private const int IVMD_EVENT_MOTION_DETECT_TAGNO = 4;
		/// <summary>
		/// The i-VMD tags run from 0 to 5, one for each of the six i-VMD check boxes, and they
		/// reuse numbers from the event tags, so a tag value is only meaningful alongside the group
		/// it belongs to.
		/// </summary>
		private const int IVMD_EVENT_RETENTION_DETECT_TAGNO = 5;

		/// <summary>
		/// The layout sizes are the squares of 1 through 4 and line up with the screen image
		/// indexes 0 through 3 below.
		/// </summary>
		private const int ONE_SCREEN = 1;
		private const int FOUR_SCREEN = 4;
		private const int NINE_SCREEN = 9;
		private const int SIXTEEN_SCREEN = 16;

		/// <summary>
		/// The first five images have an _X variant exactly five positions later (HD300 0 to 5,
		/// PAN_TILT_IMPOSSIBILITY 4 to 9), while RT416 and the later models keep each plain and _X
		/// image side by side (10/11, 12/13, 14/15, 16/17). An offset of 5 therefore works only for
		/// the first group.
		/// </summary>
		private const int HD300_IMAGE_INDEX	= 0;
		private const int ND300_IMAGE_INDEX	= 1;
		private const int ND200_IMAGE_INDEX	= 2;
		private const int PAN_TILT_POSSIBLE_IMAGE_INDEX	= 3;
		private const int PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX	= 4;
		private const int HD300_X_IMAGE_INDEX	= 5;
		private const int ND300_X_IMAGE_INDEX	= 6;
		private const int ND200_X_IMAGE_INDEX	= 7;
		private const int PAN_TILT_POSSIBLE_X_IMAGE_INDEX	= 8;
		private const int PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX	= 9;
		private const int RT416_IMAGE_INDEX = 10;
		private const int RT416_X_IMAGE_INDEX = 11;
		private const int ND400_IMAGE_INDEX = 12;
		private const int ND400_X_IMAGE_INDEX = 13;
		private const int HD600_IMAGE_INDEX = 14;
		private const int HD600_X_IMAGE_INDEX = 15;
		private const int NV200_IMAGE_INDEX = 16;
		private const int NV200_X_IMAGE_INDEX = 17;

		private const int ONE_SCREEN_IMAGE_INDEX		= 0;
		private const int FOUR_SCREEN_IMAGE_INDEX		= 1;
		private const int NINE_SCREEN_IMAGE_INDEX		= 2;
		private const int SIXTEEN_SCREEN_IMAGE_INDEX	= 3;

		/// <summary>
		/// These model strings correspond one-to-one with the model image indexes above. Each has a
		/// plain and an _X entry.
		/// </summary>
		private const string HD300					= "HD300";
		private const string ND300					= "ND300";
		private const string ND200					= "ND200";
		private const string RT416 = "RT416";
		private const string ND400 = "ND400";
		private const string HD600 = "HD600";
		private const string NV200 = "NV200";

		/// <summary>
		/// There are four areas, and the colour values 0 to 3 index them. The form has four area
		/// labels, four delete buttons and four sensitivity combo boxes to match.
		/// </summary>
		private const int VMD_AREA_COUNT							= 4;
		private const int WHITE	=0;
		private const int BLUE	=1;
		private const int GREEN	=2;
		private const int RED	=3;





       
        
        /// <summary>
        /// This container is released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
		#endregion

		#region コントロール定義

		private System.Windows.Forms.TabControl tabSearch;
		private System.Windows.Forms.TabPage tabEventSearch;
		private System.Windows.Forms.Panel pnlEventSearch;
		private System.Windows.Forms.GroupBox grpEventSearchTarget;
		private System.Windows.Forms.TreeView tvwEventSearchEquipmentUnit;
		private System.Windows.Forms.ListView lvwEventSearchGroupUnit;
		private System.Windows.Forms.ListView lvwEventSearchMapUnit;
		private System.Windows.Forms.RadioButton rboEventSearchMapUnit;
		private System.Windows.Forms.RadioButton rboEventSearchGroupUnit;
		private System.Windows.Forms.RadioButton rboEventSearchRecorderUnit;
		private System.Windows.Forms.DateTimePicker dtpEventSearchToDate;
		private System.Windows.Forms.DateTimePicker dtpEventSearchFromDate;
		private System.Windows.Forms.Label lblEventSearchToTime;
		private System.Windows.Forms.Label lblEventSearchFromTime;
		private System.Windows.Forms.GroupBox grpEvent;
		private System.Windows.Forms.CheckBox chkSchedule;
		private System.Windows.Forms.CheckBox chkManual;
		private System.Windows.Forms.CheckBox chkEmergency;
		private System.Windows.Forms.CheckBox chkCommandAlarm;
		private System.Windows.Forms.CheckBox chkTerminalAlarm;
		private System.Windows.Forms.CheckBox chkSiteAlarm;
		private System.Windows.Forms.ListView lvwEventSearchResult;
		private System.Windows.Forms.GroupBox grbEventSearchSeparator;
		private System.Windows.Forms.Button btnEventSearchStart;
		private System.Windows.Forms.ComboBox cboEventSearchToMinute;
		private System.Windows.Forms.ComboBox cboEventSearchToHour;
		private System.Windows.Forms.ComboBox cboEventSearchFromMinute;
		private System.Windows.Forms.ComboBox cboEventSearchFromHour;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Label lblEventSearchResultCount;
		private System.Windows.Forms.Button btnEventSearchCancel;
		private System.Windows.Forms.ColumnHeader columnHeader5;
        private CheckBox chkSdMemory;
        private Label lblText;
        private ComboBox cboText;
        private Label lblColon2;
        private Label lblColon1;
        private ImageList imageListEquipmentTree;
        private ImageList imageListGroupList;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private WorkProgressDialog workProgressEventDialog;
        private SearchManager searchManager;
        private CheckBox chkVmd;
        private CheckBox chkLoss;
        private TabPage tabVmdSearch;
        private Panel pnlVmdSearch;
        private Label lblColon4;
        private Label lblColon3;
        private ComboBox cboVmdSearchToMinute;
        private ComboBox cboVmdSearchToHour;
        private ComboBox cboVmdSearchFromMinute;
        private ComboBox cboVmdSearchFromHour;
        private DateTimePicker dtpVmdSearchToDate;
        private DateTimePicker dtpVmdSearchFromDate;
        private Label lblVmdSearchToTime;
        private Label lblVmdSearchFromTime;
        private GroupBox grbVmdSearchEquipment;
        private TreeView tvwVmdSearchEquipment;
        private GroupBox grbVmdSearchSeparator;
        private Button btnVmdSearchCancel;
        private Button btnVmdSearchOk;
        private Button btnAllArea;
        private GroupBox grbArea;
        private Label lblRed;
        private Label lblBlue;
        private Label lblGreen;
        private Label lblWhite;
        private Button btnDeleteRed;
        private Button btnDeleteGreen;
        private Button btnDeleteBlue;
        private Button btnDeleteWhite;
        private Label lblImageInfomation;
        private Button btnImageDisplay;
        private Label lblVmdSearchResultCount;
        private ListView lvwVmdSearchResult;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private Panel pnlImage;
        private ComboBox cboMaskInterval;
        private Label lblMaskInterval;
        private WorkProgressDialog workProgressVmdDialog;
        private GroupBox grpiVMD;
        private CheckBox chkDirectionDetect;
        private CheckBox chkLeftDetect;
        private CheckBox chkiVMDTerminalAlarm;
        private CheckBox chkRetentionDetect;
        private CheckBox chkMotionDetect;
        private CheckBox chkInterferenceDetect;
        private Label lblSensitive;
        private ComboBox cboSensitive4;
        private ComboBox cboSensitive3;
        private ComboBox cboSensitive2;
        private ComboBox cboSensitive1;
        #endregion

		#region プロパティ

        private ResearchInfomation _researchInfo;

        /// <summary>
        /// Each tab has its own condition and target collection, so the event-tab and VMD-tab
        /// settings live side by side instead of sharing one instance.
        /// </summary>
        private SearchCondition _eventSearchCondition;
        private SearchCondition _vmdSearchCondition;
        private SearchTargetEquipmentInfoCollection _eventSearchTargetInfoCollection;
        private SearchTargetEquipmentInfoCollection _vmdSearchTargetInfoCollection;
        private ListView _lvwLastSearchResult;
        private IVideoActiveX _activeX;
        private bool _imageData;

		/// <summary>
		/// These are public fields rather than properties, so any holder of the form can replace
		/// them at any time.
		/// </summary>
		public OneStrokePlay StartPlay;
		public StopPlayAllArea StopPlay;
		public SetDisplaySdPlayMode ReleasesSdPlayMode;
        public ClearImageArea ClearOperationMonitorImageArea;
        #endregion


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// The flag is true when Dispose is called explicitly and false on the finalizer path.
			// Managed objects such as the container are touched only in the first case.
			if( disposing )
			{
				// The container can be null when the form was built without any component that
				// needs one. Disposing it also disposes the components added to it.
				if(	components != null )
				{
					components.Dispose();
				}
			}
			// This runs on both paths, including when disposing is false, so the base form can
			// always release its window handle and child controls.
			base.Dispose( disposing );
		}
	}
}
