using System.Runtime.InteropServices;
using System.Diagnostics;
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Windows.Forms.VisualStyles;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainForm
    /// </summary>
    public partial class MainForm : Form
    {
        #region Member variables
        /// <summary>
        /// The live viewer is identified by this executable file name, so a renamed binary will not
        /// be matched.
        /// </summary>
        private const string LIVEEXE_NAME = "asm100live.exe";
        /// <summary>
        /// This is the carriage return character that a KeyPress event reports for the Enter key.
        /// </summary>
        private const char ENTER_KEY = (char)13;

        // Panel height (display)
        private const int NON_DISPLAY_PANEL_HEIGHT = 0;

        #region control panel
        /// <summary>
        /// This count must equal the number of panel row constants below, which run 0 to 9 with no
        /// gaps. Adding a panel means adding a row number and raising this count together.
        /// </summary>
        private const int DISPLAY_PANEL_COUNT = 10;
        private const int EQUIPMENT_PANEL_ROWNO = 0;
        private const int GROUP_PANEL_ROWNO = 1;
        private const int SEQUENCE_PANEL_ROWNO = 2;
        private const int PLAYBACKEASY_PANEL_ROWNO = 3;
        private const int SEARCH_PANEL_ROWNO = 4;
        private const int DOWNLOAD_PANEL_ROWNO = 5;
        private const int ALARMNOTICE_PANEL_ROWNO = 6;
        private const int TROUBLENOTICE_PANEL_ROWNO = 7;
        private const int NWALARMNOTICE_PANEL_ROWNO = 8;
        /// <summary>
        /// The dummy row is the last row of the control layout. Real panels keep rows 0 to 8.
        /// </summary>
        private const int DUMMYPANEL_ROWNO = 9;
        #endregion

        #region Configuration Monitor of images between the Strokes switch kind
        /// <summary>
        /// These tag numbers are compared with the Tag values of the split-screen menu items and
        /// toolbar buttons, so they must stay unique and match the designer settings.
        /// </summary>
        private const int STROKES_SWITCH_1_TAGNO = 0;
        private const int STROKES_SWITCH_4A_TAGNO = 1;
        private const int STROKES_SWITCH_4B_TAGNO = 2;
        private const int STROKES_SWITCH_4C_TAGNO = 3;
        private const int STROKES_SWITCH_4D_TAGNO = 4;
        private const int STROKES_SWITCH_9_TAGNO = 5;
        private const int STROKES_SWITCH_16_TAGNO = 6;

        // Display position value (one screen display screen)
        private const int ONE_SCREEN = 1;

        // Display position value (four screen display screen)
        private const int FOUR_SCREEN = 4;

        // Display position value (nine screen display screen)
        private const int NINE_SCREEN = 9;

        // Display position value (sixteen screen display screen)
        private const int SIXTEEN_SCREEN = 16;
        #endregion

        #region Equipment images
        // HD300 Image index
        private const int HD300_IMAGE_INDEX = 0;

        // ND300 Image index
        private const int ND300_IMAGE_INDEX = 1;

        // ND200 Image index
        private const int ND200_IMAGE_INDEX = 2;

        // Pan tilt possible Image index
        private const int PAN_TILT_POSSIBLE_IMAGE_INDEX = 3;

        // Pan tilt impossible Image index
        private const int PAN_TILT_IMPOSSIBILITY_IMAGE_INDEX = 4;

        // HD300 X(extension) Image index
        private const int HD300_X_IMAGE_INDEX = 5;

        // ND300 X(extension) Image index
        private const int ND300_X_IMAGE_INDEX = 6;

        // ND200 X(extension) Image index
        private const int ND200_X_IMAGE_INDEX = 7;

        // Pan tilt possible X(extension) Image index
        private const int PAN_TILT_POSSIBLE_X_IMAGE_INDEX = 8;

        // Pan tilt impossible X(extension) Image index
        private const int PAN_TILT_IMPOSSIBILITY_X_IMAGE_INDEX = 9;

        // NT304 Image index
        private const int NT304_IMAGE_INDEX = 10;

        // NT304 X(extension) Image index
        private const int NT304_X_IMAGE_INDEX = 11;

        // RT416 Image index
        private const int RT416_IMAGE_INDEX = 12;

        // RT416 X(extension) Image index
        private const int RT416_X_IMAGE_INDEX = 13;

        // ND400 Image index
        private const int ND400_IMAGE_INDEX = 14;

        // ND400 X(extension) Image index
        private const int ND400_X_IMAGE_INDEX = 15;

        // HD600 Image index
        private const int HD600_IMAGE_INDEX = 16;

        // HD600 X(extension) Image index
        private const int HD600_X_IMAGE_INDEX = 17;

        // NV200 Image index
        private const int NV200_IMAGE_INDEX = 18;

        // NV200 X(extension) Image index
        private const int NV200_X_IMAGE_INDEX = 19;
        #endregion

        #region Image type of the image area
        /// <summary>
        /// One screen display screen
        /// </summary>
        private const int ONE_SCREEN_IMAGE_INDEX = 0;

        /// <summary>
        /// Four screen display screen
        /// </summary>
        private const int FOUR_SCREEN_IMAGE_INDEX = 1;

        /// <summary>
        /// Nine screen display screen
        /// </summary>
        private const int NINE_SCREEN_IMAGE_INDEX = 2;

        /// <summary>
        /// Sixteen screen display screen
        /// </summary>
        private const int SIXTEEN_SCREEN_IMAGE_INDEX = 3;
        #endregion

        #region ImageList of playback
        /// <summary>
        /// Playback 
        /// </summary>
        private const int REPLAY_IMAGE_INDEX = 0;

        /// <summary>
        /// Transparency
        /// </summary>
        private const int TRANSPARENT_IMAGE_INDEX = 1;
        #endregion

        #region XML element, attribute
        /// <summary>
        /// [CAMERA] and [RECORDER] type
        /// </summary>
        private const string ICON_TYPE = "IconType";

        /// <summary>
        /// HD300
        /// </summary>
        private const string HD300 = "HD300";

        /// <summary>
        /// ND300
        /// </summary>
        private const string ND300 = "ND300";

        /// <summary>
        /// ND200
        /// </summary>
        private const string ND200 = "ND200";

        /// <summary>
        /// NT304
        /// </summary>
        private const string NT304 = "NT304";

        /// <summary>
        /// RT416
        /// </summary>
        private const string RT416 = "RT416";

        /// <summary>
        /// ND400
        /// </summary>
        private const string ND400 = "ND400";

        /// <summary>
        /// HD600 
        /// </summary>
        private const string HD600 = "HD600";

        /// <summary>
        /// NV200 
        /// </summary>
        private const string NV200 = "NV200";
        #endregion

        #region Value of a pan tilt action check judgment
        /// <summary>
        /// Pan tilt action possibility
        /// </summary>
        private const int PAN_TILT_POSSIBLE = 1;

        /// <summary>
        /// Pan tilt action impossibility
        /// </summary>
        private const int PAN_TILT_IMPOSSIBILITY = 2;
        #endregion

        #region Camera group and value of continuous reproduction information
        /// <summary>
        /// Display camera group(Screen starting seq)
        /// </summary>
        private const int GROUP_START = 0;

        /// <summary>
        /// Display camera sequence(Screen starting seq)
        /// </summary>
        private const int SEQUENCE_START = 1;
        #endregion

        /// <summary>
        /// Automatic refresh interval (ms)
        /// </summary>
        private const int ALARM_UPDATE_TIMING = 30000;
        #endregion

        #region command

        /// <summary>
        /// TOOLBAR Buttons
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";
        /// <summary>
        /// These category names are matched as exact, case-sensitive strings, so changing one
        /// breaks the mapping to its toolbar or panel action.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";
        private const string CATEGORY_TYPE_DOWNLOAD = "download";
        private const string CATEGORY_TYPE_PLAY = "play";
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";
        private const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";
        private const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";
        private const string CATEGORY_TYPE_ALARMRESET = "alarmReset";
        private const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";
        private const string CATEGORY_TYPE_PRINT = "print";

        /// <summary>
        /// OPERATION Panel
        /// </summary>
        private const string CATEGORY_TYPE_PRESET = "preset";
        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// Command type of interactive communication 
        /// </summary>
        private const string COMMAND_TYPE_LIVE = "NW";
        /// <summary>
        /// The command type strings must match exactly on both ends of the interactive
        /// communication. Renaming one makes the peer ignore or reject the command.
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";
        private const string COMMAND_TYPE_STATUS = "Status";
        private const string COMMAND_TYPE_ALARMLOG = "AlarmLog";
        private const string COMMAND_TYPE_HARDWAREERRORLOG = "HardwareErrorLog";
        private const string COMMAND_TYPE_NETWORKERRORLOG = "NetworkErrorLog";
        private const string COMMAND_TYPE_ADDLOGINFO = "AddLogInfo";
        private const string COMMAND_TYPE_MANUALRECORDING = "ManualRecording";
        private const string COMMAND_TYPE_DOWNLOAD = "Download";
        private const string COMMAND_TYPE_CAMERASTATUS = "CameraStatus";
        #endregion

        #region Value
        // Date range
        private const string FROM_DATETIME_RANGE = "2005/01/01";
        /// <summary>
        /// The limits use "/" as the separator and a year-first order, so they are parsed with that
        /// fixed pattern and not with the current culture's date format.
        /// </summary>
        private const string TO_DATETIME_RANGE = "2034/12/31";
        /// <summary>
        /// This format is fixed-width with the year first, so comparing two formatted values as
        /// plain strings gives the same order as comparing the dates.
        /// </summary>
        private const string SORT_DATE_FORMAT = "yyyyMMddHHmmss";
        /// <summary>
        /// These markers are compared as text with the AM and PM selector, so they must match its
        /// displayed strings exactly.
        /// </summary>
        private const string AM = "AM";
        private const string PM = "PM";
        /// <summary>
        /// The separators join the date and time parts when a date and time string is built from
        /// the combo box values.
        /// </summary>
        private const string DATE_SEPARATOR = "/";
        private const string TIME_SEPARATOR = ":";

        // AUX
        private const int FIRST_AUX = 1;
        /// <summary>
        /// The AUX numbers start at 1, not 0, because they are passed on as the auxiliary output
        /// numbers themselves.
        /// </summary>
        private const int SECOND_AUX = 2;

        // Command name (List of camera registration)
        private const string COMMANDNAME_PLAY = "Play";
        #endregion

        /// <summary>
        /// Sound
        /// </summary>
        private const int ALARM_SOUND = 0;
        /// <summary>
        /// These values select which notification sound is played, alarm or trouble, and must stay
        /// distinct.
        /// </summary>
        private const int TROUBLE_SOUND = 1;

        /// <summary>
        /// Volume level
        /// </summary>
        private const int VOLUME_DOWN = 8;
        /// <summary>
        /// Normal is the middle level, with one step down below it and one step up above it. These
        /// three values are what the volume context menu items select.
        /// </summary>
        private const int VOLUME_NORMAL = 9;
        private const int VOLUME_UP = 10;

        /// <summary>
        /// Sound
        /// </summary>
        private const string SOUND_ON = "picSound";
        /// <summary>
        /// These strings are the names of picture box controls declared on this form (picSound and
        /// picSoundMute). Renaming a control without updating its string breaks the lookup by name.
        /// </summary>
        private const string SOUND_OFF = "picSoundMute";

        /// <summary>
        /// Mic
        /// </summary>
        private const string MIC_ON = "picMic";
        /// <summary>
        /// Likewise, these must match the picMic and picMicMute control names.
        /// </summary>
        private const string MIC_OFF = "picMicMute";

        /// <summary>
        /// MainForm Click Location
        /// </summary>
        private Point _clickPoint;

        #region Member variables
        /// <summary>
        /// MainForm
        /// </summary>
        private static MainForm _frmMainInstance;

        /// <summary>
        /// MainForm 【Close】Control button was generated at the time of pushing.  
        /// </summary>
        private bool _frmClosingFlg;

        /// <summary>
        /// MainForm FormWindowState
        /// </summary>
        private FormWindowState _mainFormWindowState;

        /// <summary>
        /// Panel open height
        /// </summary>
        private int _panelOpenHeight;

        /// <summary>
        /// Panel close height
        /// </summary>
        private int _panelCloseHeight;

        /// <summary>
        /// Monitor running status
        /// </summary>
        private int _startMonitorStatus;

        /// <summary>
        /// Display of camera group Seq at the time of screen start 
        /// </summary>
        private int _startGroupSeq;

        /// <summary>
        /// Sequence display Seq at the time of screen start
        /// </summary>
        private int _startSequenceSeq;


        /// <summary>
        ///　Flag which it displayed, when popup messages of the alarm was displayed
        /// </summary>
        private bool _displayPopupAlarmMessageFlg;

        /// <summary>
        /// Flag which it displayed, when popup messages of the trouble was displayed
        /// </summary>
        private bool _displayPopupTroubleMessageFlg;

        /// <summary>
        /// Messages form for popup displays of the alarm
        /// </summary>
        private AlarmMessageForm _alarmPopupMessageForm;

        /// <summary>
        /// Messages form for popup displays of the trouble
        /// </summary>
        private AlarmMessageForm _troublePopupMessageForm;

        /// <summary>
        /// Log ID for popup messages of the alarm
        /// </summary>
        private string _alarmPopupMessageId;

        /// <summary>
        /// Log ID for popup messages of the trouble
        /// </summary>
        private string _troublePopupMessageId;

        /// <summary>
        /// Generation date and time of the alarm for popup messages 
        /// </summary>
        private AsDateTime _alarmGenerationDate;

        /// <summary>
        /// Generation date and time of the trouble for popup messages 
        /// </summary>
        private AsDateTime _troubleGenerationDate;

        /// <summary>
        /// Camera information for popup messages of the alarm
        /// </summary>
        private CameraModel _alarmCameraInfo;

        /// <summary>
        /// Flag which it displayed, when popup messages in the full screen state,minimized screen and it was displayed outside the application.
        /// </summary>
         private bool _fullScreenPopupMessageFlg;

        /// <summary>
        /// A flag in whether I ignore the Form closing event flag.
        /// </summary>
        private bool _ignoreCloseEvent;

        /// <summary>
        /// Flag which state it is put on the top.
        /// </summary>
        private bool _popupMsgTopState;

        /// <summary>
        /// Download form
        /// </summary>
        private DownloadForm _frmDownload;

        /// <summary>
        /// Search form
        /// </summary>
        private SearchForm _searchForm; 

        /// <summary>
        /// It is a flag to state whether screen transitions. 
        /// </summary>
        private bool _flgResearch;

         #region Pan tilt action
        /// <summary>
        /// Pan tilt action becomes first
        /// </summary>
        private bool _firstAvmdFrame;
        /// <summary>
        /// Each AVMD display option keeps its own first-time flag, so the frame and the trace line
        /// are initialised independently.
        /// </summary>
        private bool _firstAvmdTraceLine;

        /// <summary>
        /// Flag to which mouse coordinates on image moved 
        /// </summary>
        private bool _mousPanTiltCoordinatesMovwFlg;

        /// <summary>
        /// Flag to confirm right button push for a pan tilt action 
        /// </summary>
        private bool _mousPanTiltStartFlg;

        /// <summary>
        /// Now, point of mouse placing position
        /// </summary>
        private PanTiltHitCheck _panTiltHitCheck;
        #endregion

        /// <summary>
        /// Map form display flag
        /// </summary>
        private bool _flgMapForm;

        /// <summary>
        /// Flag of full screen 
        /// </summary>
        private bool _flgFullScreenForm = false;

        /// <summary>
        /// Flag of download screen 
        /// </summary>
        private bool _flgDownloadForm = false;

        /// <summary>
        /// Full screen form
        /// </summary>
        private FullScreenForm _fullScreenForm;

        /// <summary>
        /// LogOff processing flag
        /// </summary>
        private bool _flgLogOff;

        /// <summary>
        /// LogOut processing flag
        /// </summary>
        private bool _flgLogOut;

        /// <summary>
        /// Main form location value
        /// </summary>
        private Point _mainFormLocation;

        /// <summary>
        /// [Go to date] DateTime 
        /// </summary>
        private DateTime _goToDateTime;

        /// <summary>
        /// It is a flag to state whether did [Go to date] from operating panel. 
        /// </summary>
        private bool _displayGoToDateFlg;

        /// <summary>
        /// 950Controller EventManager 
        /// </summary>
        private Cu950ControllerEventManager _cu950ControllerEventManager;

        /// <summary>
        /// Flag, to state whether it is emergency recording. 
        /// </summary>
        private bool _isEmergencyRecording;

        /// <summary>
        /// This flag records whether SD data exists for the current selection.
        /// </summary>
        private bool _hasSdData;

        #region Save file dialog
        /// <summary>
        /// Save file dialog
        /// </summary>
        private string _saveFileDialogSaveDirectory;
        #endregion

        /// <summary>
        /// Form save location value
        /// </summary>
        private Point _mainFormSaveLocation;

        /// <summary>
        /// Count of a main screen renewal by the approach of update alarm information.
        /// </summary>
        private int _countOfUpdateMainPerAlarmReceived = 0;

        /// <summary>
        /// Operation display pattern number of screens
        /// </summary>
        private int _operationMaxScreenNumber;
        #endregion

        #region audio
        /// <summary>
        /// The sound state is kept apart from the volume level, so muting and unmuting can restore
        /// the previous level.
        /// </summary>
        private SoundState _soundState;
        /// <summary>
        /// 送信中に音量を0にする前の音量 (0は退避なし)
        /// </summary>
        private int _volumeBeforeSend;
        /// <summary>
        /// カメラの音声モード
        /// </summary>
        private CameraAudioMode _cameraAudioMode;

        /// <summary>
        /// ボリューム
        /// </summary>
        private int _volume;
        /// <summary>
        /// ミュート
        /// </summary>
        private int _mute;
        #endregion

        #region RT416

        /// <summary>
        /// CRt416ControllerControlClass 
        /// </summary>
        private Rt416Controller.CRt416ControllerControlClass _rt416Controller = null;

        /// <summary>
        /// RT416 Configuration presence of Cu950Controller processing flag 
        /// </summary>
        private bool _setRt416ControllerFlag;

        #endregion

        #region Member variables of Delegate
        /// <summary>
        /// SetAlarmMapCameraIcon 
        /// </summary>
        private SetAlarmMapCameraIconDelegate SetAlarmMapCameraIcon;

        /// <summary>
        /// ResetAlarmMapCameraIcon 
        /// </summary>
        private ResetAlarmMapCameraIconDelegate ResetAlarmMapCameraIcon;

        /// <summary>
        /// ResetMapCameraIcon 
        /// </summary>
        private ResetMapCameraIconDelegate ResetMapCameraIcon;
        #endregion

        #region APIs

        #region Display GDI usage amount from Win32API
        /// <summary>
        /// GDI usage amount was displayed in Win32API.
        /// </summary>
        /// <remarks>
        /// GetGuiResources Win32API function.
        /// </remarks> 
        /// <param name="hProcess">Process handle</param>
        /// <param name="uiFlags">Argument of the acquisition type</param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("User32")]
        private static extern int GetGuiResources(IntPtr hProcess, int uiFlags);
        #endregion

        #endregion

        /// <summary>
        /// Release of resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only when disposing is true. On the finalizer path the
            // objects they refer to may already have been finalized, so touching them there is not
            // allowed.
            if (disposing)
            {
                // The designer creates this container only when the form has components that need
                // it, so it can be null.
                if (components != null)
                {
                    components.Dispose();
                }
                // The bitmap is disposed here because it is not held by the components container.
                if (_hitcheckBmp != null)
                {
                    // pan tilt of avmd
                    _hitcheckBmp.Dispose();
                }
            }
            // The base form is released last, after this form's own resources, so its window
            // handle and child controls are torn down only once nothing here still uses them.
            base.Dispose(disposing);
        }
    }
}
