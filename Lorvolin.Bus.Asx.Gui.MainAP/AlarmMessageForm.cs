/*
 * Shows a borderless popup for one alarm or trouble event and records whether the user chose to go
 * Live, Play back or just close it. The constructor sets the thread's UI culture and builds the
 * controls. It then applies the Silver recolouring and moves the button labels onto their picture
 * boxes. Finally it decides from the alarm type, play permission, equipment/camera validity and
 * equipment type which buttons show, and stores the display values in fields. The Load handler
 * copies those fields into the labels and caps the count text. The Live and Play handlers set a
 * state flag and close the form, and the flags and ids stay readable through the properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public class AlarmMessageForm : System.Windows.Forms.Form
    {
        private const string CATEGORY_TYPE_DEFAULT = "default";
        /// <summary>
        /// Permission category passed to PermissionController; it only decides whether the Play
        /// button may appear for an alarm.
        /// </summary>
        private const string CATEGORY_TYPE_PLAY = "play";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_LIVE = "NW";

        /// <summary>
        /// Counts strictly above these limits are replaced by the fixed texts below, with a
        /// different limit for alarms and troubles.
        /// </summary>
        private const int MAX_ALARM_COUNT = 1000;
        private const int MAX_TROUBLE_COUNT = 2000;
        private const string DIS_ALARM_COUNT = "1000<";
        private const string DIS_TROUBLE_COUNT = "2000<";
        /// <summary>
        /// AlarmType value meaning an alarm; the constructor and Load handler treat every other
        /// value as a trouble popup.
        /// </summary>
        private const int ALARM_TYPE_VALUE = 0;

        /// <summary>
        /// ポップアップの種類（AlarmType の値）：0:アラーム、1:機器障害、それ以外:ネットワーク障害
        /// </summary>
        public static class AlarmFormType
        {
            /// <summary>アラーム</summary>
            public const int Alarm = ALARM_TYPE_VALUE;
            /// <summary>機器障害</summary>
            public const int HardwareError = 1;
        }

        /// <summary>
        /// Component container released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblAlarmPlay;
        private System.Windows.Forms.Label lblAlarmLive;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.PictureBox picAlarmPlay;
        private System.Windows.Forms.PictureBox picAlarmLive;
        private System.Windows.Forms.Panel pnlPopupTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupDetails;
        private System.Windows.Forms.Label lblPopupMessageCount;
        private System.Windows.Forms.Label lblGenerationDate;
        private System.Windows.Forms.Label lblPopupMessage;
        private System.Windows.Forms.Label lblAlarmCameraName;
        private System.Windows.Forms.Label lblAlarmEquipmentName;
        /// <summary>
        /// Constructor values kept until Load, where they are written into the labels.
        /// </summary>
        private string _equipmentName;
        private string _cameraName;
        private string _alarmMessage;
        /// <summary>
        /// Holds the already formatted date text, while _alarmPlaytime keeps the raw AsDateTime of
        /// the same moment.
        /// </summary>
        private string _alarmGenerationDate;
        private int _popupMessageCount;
        /// <summary>
        /// Can change after construction through the AlarmType setter or the Live/Play handlers,
        /// but the button layout and Tags stay as the constructor chose them.
        /// </summary>
        private int _alarmType;
        /// <summary>
        /// Set to true just before the form closes from Live or Play; nothing in this class sets
        /// them back to false.
        /// </summary>
        private bool _alarmPlayState;
        private bool _alarmLiveState;
        private AsDateTime _alarmPlaytime;
        private int _equipmentId;
        private int _cameraId;
        // init d-date formatter using international property
        AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
        // static string resource manager for MainAP
        System.Resources.ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(AlarmMessageForm).Assembly);
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Souce
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmMessageForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblAlarmPlay = new System.Windows.Forms.Label();
            this.lblAlarmLive = new System.Windows.Forms.Label();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picAlarmPlay = new System.Windows.Forms.PictureBox();
            this.picAlarmLive = new System.Windows.Forms.PictureBox();
            this.pnlPopupTitle = new System.Windows.Forms.Panel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlPopupDetails = new System.Windows.Forms.Panel();
            this.lblPopupMessageCount = new System.Windows.Forms.Label();
            this.lblGenerationDate = new System.Windows.Forms.Label();
            this.lblPopupMessage = new System.Windows.Forms.Label();
            this.lblAlarmCameraName = new System.Windows.Forms.Label();
            this.lblAlarmEquipmentName = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLive)).BeginInit();
            this.pnlPopupTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.pnlPopupDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(118)))));
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.lblClose);
            this.panel1.Controls.Add(this.lblAlarmPlay);
            this.panel1.Controls.Add(this.lblAlarmLive);
            this.panel1.Controls.Add(this.picClose);
            this.panel1.Controls.Add(this.picAlarmPlay);
            this.panel1.Controls.Add(this.picAlarmLive);
            this.panel1.Controls.Add(this.pnlPopupTitle);
            this.panel1.Controls.Add(this.pnlPopupDetails);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // lblClose
            // 
            this.lblClose.AccessibleDescription = null;
            this.lblClose.AccessibleName = null;
            resources.ApplyResources(this.lblClose, "lblClose");
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblClose.Name = "lblClose";
            this.lblClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseClick);
            // 
            // lblAlarmPlay
            // 
            this.lblAlarmPlay.AccessibleDescription = null;
            this.lblAlarmPlay.AccessibleName = null;
            resources.ApplyResources(this.lblAlarmPlay, "lblAlarmPlay");
            this.lblAlarmPlay.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAlarmPlay.Name = "lblAlarmPlay";
            this.lblAlarmPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmPlay_MouseClick);
            // 
            // lblAlarmLive
            // 
            this.lblAlarmLive.AccessibleDescription = null;
            this.lblAlarmLive.AccessibleName = null;
            resources.ApplyResources(this.lblAlarmLive, "lblAlarmLive");
            this.lblAlarmLive.BackColor = System.Drawing.Color.Transparent;
            this.lblAlarmLive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAlarmLive.Name = "lblAlarmLive";
            this.lblAlarmLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLive_MouseClick);
            // 
            // picClose
            // 
            this.picClose.AccessibleDescription = null;
            this.picClose.AccessibleName = null;
            resources.ApplyResources(this.picClose, "picClose");
            this.picClose.BackgroundImage = null;
            this.picClose.Font = null;
            this.picClose.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_buttan_alarm));
            this.picClose.ImageLocation = null;
            this.picClose.Name = "picClose";
            this.picClose.TabStop = false;
            this.picClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picClose_MouseClick);
            // 
            // picAlarmPlay
            // 
            this.picAlarmPlay.AccessibleDescription = null;
            this.picAlarmPlay.AccessibleName = null;
            resources.ApplyResources(this.picAlarmPlay, "picAlarmPlay");
            this.picAlarmPlay.BackgroundImage = null;
            this.picAlarmPlay.Font = null;
            this.picAlarmPlay.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_buttan_alarm));
            this.picAlarmPlay.ImageLocation = null;
            this.picAlarmPlay.Name = "picAlarmPlay";
            this.picAlarmPlay.TabStop = false;
            this.picAlarmPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmPlay_MouseClick);
            // 
            // picAlarmLive
            // 
            this.picAlarmLive.AccessibleDescription = null;
            this.picAlarmLive.AccessibleName = null;
            resources.ApplyResources(this.picAlarmLive, "picAlarmLive");
            this.picAlarmLive.BackgroundImage = null;
            this.picAlarmLive.Font = null;
            this.picAlarmLive.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_buttan_alarm));
            this.picAlarmLive.ImageLocation = null;
            this.picAlarmLive.Name = "picAlarmLive";
            this.picAlarmLive.TabStop = false;
            this.picAlarmLive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLive_MouseClick);
            // 
            // pnlPopupTitle
            // 
            this.pnlPopupTitle.AccessibleDescription = null;
            this.pnlPopupTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlPopupTitle, "pnlPopupTitle");
            this.pnlPopupTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.pnlPopupTitle.BackgroundImage = null;
            this.pnlPopupTitle.Controls.Add(this.picIcon);
            this.pnlPopupTitle.Controls.Add(this.lblPopupTitle);
            this.pnlPopupTitle.Font = null;
            this.pnlPopupTitle.Name = "pnlPopupTitle";
            // 
            // picIcon
            // 
            this.picIcon.AccessibleDescription = null;
            this.picIcon.AccessibleName = null;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.BackgroundImage = null;
            this.picIcon.Font = null;
            this.picIcon.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ALARM_ICO_red));
            this.picIcon.ImageLocation = null;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.AccessibleDescription = null;
            this.lblPopupTitle.AccessibleName = null;
            resources.ApplyResources(this.lblPopupTitle, "lblPopupTitle");
            this.lblPopupTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.lblPopupTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPopupTitle.Name = "lblPopupTitle";
            // 
            // pnlPopupDetails
            // 
            this.pnlPopupDetails.AccessibleDescription = null;
            this.pnlPopupDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlPopupDetails, "pnlPopupDetails");
            this.pnlPopupDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(58)))), ((int)(((byte)(89)))));
            this.pnlPopupDetails.BackgroundImage = null;
            this.pnlPopupDetails.Controls.Add(this.lblPopupMessageCount);
            this.pnlPopupDetails.Controls.Add(this.lblGenerationDate);
            this.pnlPopupDetails.Controls.Add(this.lblPopupMessage);
            this.pnlPopupDetails.Controls.Add(this.lblAlarmCameraName);
            this.pnlPopupDetails.Controls.Add(this.lblAlarmEquipmentName);
            this.pnlPopupDetails.Font = null;
            this.pnlPopupDetails.Name = "pnlPopupDetails";
            // 
            // lblPopupMessageCount
            // 
            this.lblPopupMessageCount.AccessibleDescription = null;
            this.lblPopupMessageCount.AccessibleName = null;
            resources.ApplyResources(this.lblPopupMessageCount, "lblPopupMessageCount");
            this.lblPopupMessageCount.Name = "lblPopupMessageCount";
            // 
            // lblGenerationDate
            // 
            this.lblGenerationDate.AccessibleDescription = null;
            this.lblGenerationDate.AccessibleName = null;
            resources.ApplyResources(this.lblGenerationDate, "lblGenerationDate");
            this.lblGenerationDate.Name = "lblGenerationDate";
            // 
            // lblPopupMessage
            // 
            this.lblPopupMessage.AccessibleDescription = null;
            this.lblPopupMessage.AccessibleName = null;
            resources.ApplyResources(this.lblPopupMessage, "lblPopupMessage");
            this.lblPopupMessage.Name = "lblPopupMessage";
            // 
            // lblAlarmCameraName
            // 
            this.lblAlarmCameraName.AccessibleDescription = null;
            this.lblAlarmCameraName.AccessibleName = null;
            resources.ApplyResources(this.lblAlarmCameraName, "lblAlarmCameraName");
            this.lblAlarmCameraName.Name = "lblAlarmCameraName";
            this.lblAlarmCameraName.UseMnemonic = false;
            // 
            // lblAlarmEquipmentName
            // 
            this.lblAlarmEquipmentName.AccessibleDescription = null;
            this.lblAlarmEquipmentName.AccessibleName = null;
            resources.ApplyResources(this.lblAlarmEquipmentName, "lblAlarmEquipmentName");
            this.lblAlarmEquipmentName.Name = "lblAlarmEquipmentName";
            this.lblAlarmEquipmentName.UseMnemonic = false;
            // 
            // AlarmMessageForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = null;
            this.Name = "AlarmMessageForm";
            this.Load += new System.EventHandler(this.AlarmMessageForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLive)).EndInit();
            this.pnlPopupTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.pnlPopupDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Method
        /// <summary>
        /// Change the designer
        /// </summary>
        private void ChageDesigner()
        {
            // For a silver design
            switch (SettingData.Instance.Design)
            {
                // Blue keeps the colours and images set in InitializeComponent.
                case SettingData.DesignType.Blue:
                    break;
                case SettingData.DesignType.Silver:
                    // Each call walks the whole control tree and swaps one exact ARGB background
                    // for another; no after-value equals a later before-value, so the six pairs
                    // act independently and their order doesn't matter as long as that holds.
                    ChageBackColor(this.Controls, (uint)4280434527, (uint)4284440415);
                    ChageBackColor(this.Controls, (uint)4281750646, (uint)4292269782);
                    ChageBackColor(this.Controls, (uint)4280498777, (uint)4290361785);
                    ChageBackColor(this.Controls, (uint)4291220453, (uint)4293651435);
                    ChageBackColor(this.Controls, (uint)4278257700, (uint)4285690482);
                    ChageBackColor(this.Controls, (uint)4290363850, (uint)4290690750);
                    // All three buttons get the Silver image in place of the one loaded in
                    // InitializeComponent.
                    this.picClose.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.s_buttan_alarm));
                    this.picAlarmPlay.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.s_buttan_alarm));
                    this.picAlarmLive.Image = ((System.Drawing.Image)(Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.s_buttan_alarm));

                    // The unchecked cast is needed because this uint value exceeds int.MaxValue;
                    // the same fixed ARGB text colour goes to all five detail labels.
                    lblPopupMessage.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(((uint)(4278190080)))));
                    lblGenerationDate.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(((uint)(4278190080)))));
                    lblAlarmEquipmentName.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(((uint)(4278190080)))));
                    lblAlarmCameraName.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(((uint)(4278190080)))));
                    lblPopupMessageCount.ForeColor = System.Drawing.Color.FromArgb(unchecked((int)(((uint)(4278190080)))));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Change the designer for design of main AP
        /// </summary>
        /// <param name="baseControl">Base control</param>
        /// <param name="beforeColor">Color before change</param>
        /// <param name="afterColor">Color after change</param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // Change the color of the control and its child controls
            foreach (Control con in baseControl)
            {
                // Color equality also compares how the Color was made, so a control whose
                // background is a named colour such as Transparent won't match even if the ARGB
                // bits agree.
                if (con.BackColor == System.Drawing.Color.FromArgb((int)beforeColor))
                {
                    con.BackColor = System.Drawing.Color.FromArgb((int)afterColor);
                }

                // Recursion reaches every nested container, e.g. panel1, then pnlPopupTitle, then
                // lblPopupTitle, so deep controls are recoloured too.
                if (con.Controls.Count > 0)
                {
                    ChageBackColor(con.Controls, beforeColor, afterColor);
                }
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// Setting this after construction changes only the count cap used in Load (if set before
        /// Load runs) and the value read back; buttons and Tags are not updated.
        /// </summary>
        public int AlarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }

        /// <summary>
        /// Label-backed: the Load handler overwrites this text with the constructor's camera name,
        /// so a value set before the form loads is lost.
        /// </summary>
        public string AlarmCameraName
        {
            get { return lblAlarmCameraName.Text; }
            set { lblAlarmCameraName.Text = value; }
        }

        public string AlarmEquipmentName
        {
            get { return lblAlarmEquipmentName.Text; }
            set { lblAlarmEquipmentName.Text = value; }
        }

        /// <summary>
        /// No setter; the id is fixed by the constructor.
        /// </summary>
        public int AlarmEquipmentId
        {
            get { return _equipmentId; }
        }

        public int AlarmCameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// Like the other label-backed properties, a value set before Load is replaced there by the
        /// constructor's message.
        /// </summary>
        public String PopupMessage
        {
            get { return lblPopupMessage.Text; }
            set { lblPopupMessage.Text = value; }
        }

        public String GenerationDate
        {
            get { return lblGenerationDate.Text; }
            set { lblGenerationDate.Text = value; }
        }

        /// <summary>
        /// Holds the unformatted generation time passed to the constructor, i.e. the same moment
        /// GenerationDate shows as text.
        /// </summary>
        public AsDateTime AlarmPlaytime
        {
            get { return _alarmPlaytime; }
            set { _alarmPlaytime = value; }
        }

        public bool AlarmPlayState
        {
            get { return _alarmPlayState; }
            set { _alarmPlayState = value; }
        }

        public bool AlarmLiveState
        {
            get { return _alarmLiveState; }
            set { _alarmLiveState = value; }
        }

        /// <summary>
        /// Load overwrites this with the number or the capped text, so only values set after Load
        /// persist.
        /// </summary>
        public String PopupMessageCount
        {
            get { return lblPopupMessageCount.Text; }
            set { lblPopupMessageCount.Text = value; }
        }

        /// <summary>
        /// These setters act on the controls directly and can override the constructor's permission
        /// and equipment-type decisions.
        /// </summary>
        public bool PicAlarmPlayVisible
        {
            get { return picAlarmPlay.Visible; }
            set { picAlarmPlay.Visible = value; }
        }

        public bool LblAlarmPlayVisible
        {
            get { return lblAlarmPlay.Visible; }
            set { lblAlarmPlay.Visible = value; }
        }

        public bool PicAlarmLiveVisible
        {
            get { return picAlarmLive.Visible; }
            set { picAlarmLive.Visible = value; }
        }

        public bool LblAlarmLiveVisible
        {
            get { return lblAlarmLive.Visible; }
            set { lblAlarmLive.Visible = value; }
        }
        #endregion

        /// <summary>
        /// Class constructor
        /// </summary>
        public AlarmMessageForm(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessage, AsDateTime alarmGenerationDate, int alarmType, bool displayAlarmPopup, bool displayTroublePopup, int popupMessageCount)
        {
            // Must come before InitializeComponent so ApplyResources picks the localized layout
            // and text; it changes the culture of the whole current thread, not just this form.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            // Creates the controls that ChageDesigner and KeepTransparentBackgroundColor then work
            // on.
            InitializeComponent();

            // Change the designer
            ChageDesigner();
            
            // Keep the backaground color of label control
            KeepTransparentBackgroundColor();

            // Alarms get Live and possibly Play; any other type becomes a trouble popup with Close
            // only.
            if (alarmType == ALARM_TYPE_VALUE)
            {
                // A valid equipment/camera pair is required for Live; with one, play permission
                // picks between the first two branches, while an invalid pair always falls to the
                // last branch, e.g. play permission but an unknown camera leaves only Close
                // visible.
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) &&
                    IsValidEquipmentAndCamera(equipmentId, cameraId))
                {
                    // If there is a privilege of both play and live, display Live icon and Play icon
                    picAlarmLive.Visible = true;
                    lblAlarmLive.Visible = true;
                    picAlarmPlay.Visible = true;
                    lblAlarmPlay.Visible = true;
                    picClose.Visible = true;
                    lblClose.Visible = true;
                }
                else if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PLAY) 
                    && IsValidEquipmentAndCamera(equipmentId, cameraId))
                {
                    // If there isn't a privilege of play, display Live icon and don't display Play icon
                    picAlarmLive.Visible = true;
                    lblAlarmLive.Visible = true;
                    picAlarmPlay.Visible = false;
                    lblAlarmPlay.Visible = false;
                    picClose.Visible = true;
                    lblClose.Visible = true;
                }
                else
                {
                    // Both privilege isn't also Live and Play, don't display it
                    picAlarmLive.Visible = false;
                    lblAlarmLive.Visible = false;
                    picAlarmPlay.Visible = false;
                    lblAlarmPlay.Visible = false;
                    picClose.Visible = true;
                    lblClose.Visible = true;
                }

                #region RT416 Rule
                //---- RT416 Rule ----
                if ("Recorder" != (EquipmentManager.Instance.GetInfo(equipmentId, "Type") as string)
                    || "RT416" == (EquipmentManager.Instance.GetInfo(equipmentId, "IconType") as string))
                {
                    // Except the Recorder or RT416 doesn't support playback
                    picAlarmPlay.Visible = false;
                    // Runs after the permission branches, so it can only hide Play, never show it:
                    // any non-Recorder Type, or a Recorder whose IconType is RT416, loses Play
                    // while Live stays as decided above. A null or non-string Type also hides
                    // Play, since the as-cast yields null, which differs from "Recorder".
                    lblAlarmPlay.Visible = false;
                }
                #endregion RT416 Rule
            }
            else
            {
                // Display the icon and the background color for trouble
                this.picIcon.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.ERROR_ICO;
                // Set after ChageDesigner has run, so these trouble colours are not remapped by
                // the Silver design.
                this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(118)))));
                this.lblPopupTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(118)))));
                this.pnlPopupTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(255)))), ((int)(((byte)(118)))));
                // ResourceManager.GetString looks the key up for the current UI culture set at the
                // top of the constructor.
                this.lblPopupTitle.Text = _mainRM.GetString("AF_ETC_TROUBLE_MESSAGE");
                
                // Doesn't display Live icon and Play icon
                picAlarmLive.Visible = false;
                lblAlarmLive.Visible = false;
                picAlarmPlay.Visible = false;
                lblAlarmPlay.Visible = false;
                picClose.Visible = true;
                lblClose.Visible = true;
            }

            // Display information using in the screen 
            this._equipmentName = equipmentName;
            this._cameraName = cameraName;
            // Formatted once here with the date format and time notation SettingData held when the
            // formatter field was initialised.
            _alarmGenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
            this._popupMessageCount = popupMessageCount;
            // Keeping the raw value makes AlarmPlaytime equal the alarm's generation time unless
            // the caller changes it.
            this._alarmPlaytime = alarmGenerationDate;
            this._alarmMessage = alarmMessage;
            this._alarmType = alarmType;
           
            // To pass the alarm type to the click event in the label and the picture box
            picClose.Tag = alarmType;
            // Each Tag holds the alarm type boxed at construction; the handlers in this class
            // don't read it, and later AlarmType changes don't update it.
            lblClose.Tag = alarmType;
            picAlarmLive.Tag = alarmType;
            lblAlarmLive.Tag = alarmType;
            picAlarmPlay.Tag = alarmType;
            lblAlarmPlay.Tag = alarmType;

            // Stored last; the checks above use the parameters directly, not these fields.
            this._equipmentId = equipmentId;
            this._cameraId = cameraId;
        }

        /// <summary>
        /// Handler the AlarmMessageForm's Load event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Event parameter</param>
        private void AlarmMessageForm_Load(object sender, EventArgs e)
        {
            lblClose.Focus();
            // Labels are filled here rather than in the constructor, so text set through the
            // label-backed properties between construction and Load is replaced.
            lblPopupMessage.Text = _alarmMessage;
            lblAlarmEquipmentName.Text = _equipmentName;
            lblAlarmCameraName.Text = _cameraName;
            lblGenerationDate.Text = _alarmGenerationDate;

            // The cap follows the type at Load time, e.g. a count of 1500 shows "1000<" on an
            // alarm popup but "1500" on a trouble popup, and exactly 1000 alarms still shows
            // "1000".
            if (_alarmType == ALARM_TYPE_VALUE)
            {
                if (_popupMessageCount > MAX_ALARM_COUNT)
                {
                    // Over 1000 alarm message
                    this.lblPopupMessageCount.Text = DIS_ALARM_COUNT;
                }
                else
                {
                    // 1000 or less alarm message
                    this.lblPopupMessageCount.Text = _popupMessageCount.ToString();
                }
            }
            else
            {
                if (_popupMessageCount > MAX_TROUBLE_COUNT)
                {
                    // Over 2000 trouble message
                    this.lblPopupMessageCount.Text = DIS_TROUBLE_COUNT;
                }
                else
                {
                    // 2000 or less trouble message
                    this.lblPopupMessageCount.Text = _popupMessageCount.ToString();
                }
            }
        }

        /// <summary>
        /// Handler the click event of Live PictureBox
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        public void picAlarmLive_MouseClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // A null MouseEventArgs is accepted as a non-mouse call; a real click counts only
                // with the left button.
                if ((e == null) || (e.Button == MouseButtons.Left))
                {
                    this.Cursor = Cursors.WaitCursor;

                    // A null-argument call resets the type to alarm, so _alarmType and AlarmType
                    // read 0 after the form closes whatever type it was built with.
                    if (e == null)
                    {
                        // If the call is by Timer, it is == null
                        _alarmType = ALARM_TYPE_VALUE;
                    }

                    // Send the Live start request
                    _alarmLiveState = true;

                    // Close this window
                    Close();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on every path, including after Close and when an exception is rethrown, so
                // the wait cursor never outlives the handler.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handler the click event of Play PictureBox
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        public void picAlarmPlay_MouseClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // Same flow as the Live handler but sets the play flag; it doesn't consult Play's
                // visibility, so a null-argument call sets AlarmPlayState even when the Play
                // button is hidden.
                if ((e == null) || (e.Button == MouseButtons.Left))
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (e == null)
                    {
                        // If the call is by Timer, it is == null
                        this._alarmType = ALARM_TYPE_VALUE;
                    }

                    // Send the Play request
                    _alarmPlayState = true;

                    // Close this window
                    Close();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handler the click event of Close PictureBox
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        private void picClose_MouseClick(Object sender, MouseEventArgs e)
        {
            try
            {
                // Close leaves AlarmLiveState and AlarmPlayState unchanged, so a plain dismissal
                // reports neither action.
                if (e.Button == MouseButtons.Left)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Close this window
                    Close();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Kepp the background color of label control
        /// </summary>
        private void KeepTransparentBackgroundColor()
        {
            // Reparenting each label into its picture box makes its Transparent background draw
            // over the button rather than the panel. Top/Left were panel coordinates and become
            // relative to the box, so the box's offset is subtracted, e.g. a label at (30,12) over
            // a box at (20,10) ends at (10,2). It must run exactly once, since a second call would
            // subtract the offset again.
            this.picAlarmLive.Controls.Add(this.lblAlarmLive);
            lblAlarmLive.Top = lblAlarmLive.Top - picAlarmLive.Top;
            lblAlarmLive.Left = lblAlarmLive.Left - picAlarmLive.Left;

            this.picAlarmPlay.Controls.Add(this.lblAlarmPlay);
            lblAlarmPlay.Top = lblAlarmPlay.Top - picAlarmPlay.Top;
            lblAlarmPlay.Left = lblAlarmPlay.Left - picAlarmPlay.Left;

            this.picClose.Controls.Add(this.lblClose);
            lblClose.Top = lblClose.Top - picClose.Top;
            lblClose.Left = lblClose.Left - picClose.Left;
        }

        /// <summary>
        /// Check the conflict of the equipment and the camera
        /// </summary>
        /// <param name="equipmentId">equipmentId</param>
        /// <param name="cameraId">camrea Id</param>
        /// <returns>true: exist, false: Don't exist</returns>
        private static bool IsValidEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // Three checks must all pass: the equipment id is valid, the camera id resolves to a
            // CameraKey for that equipment, and the logged-on user's EnableCameras set passes both
            // Contains checks, one with the equipment id and one with the camera id.
            if (EquipmentManager.IsValidEquipmentId(equipmentId))
            {
                CameraKey cameraKey = EquipmentManager.GetCameraKeyFromId(equipmentId, cameraId);
                if (cameraKey != null)
                {
                    if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId) &&
                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId))
                    {
                        return true;
                    }
                }
            }

            // Any failed check returns false, which in the constructor hides both Live and Play
            // for an alarm.
            return false;
        }
    }
}
