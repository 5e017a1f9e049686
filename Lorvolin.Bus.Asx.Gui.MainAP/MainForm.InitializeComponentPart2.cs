using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;
using System.Runtime.Remoting;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ﾒｲﾝ画面クラスです。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// InitializeComponent() の部分
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            //コントロールの初期化処理
            this.tbrSelectFrameDisplayMode.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_SelectDisplay;
            this.uiPermissionController1.SetIsManageTarget(this.tbrSelectFrameDisplayMode, false);
            this.tbrSelectFrameDisplayMode.Name = "tbrSelectFrameDisplayMode";
            this.tbrSelectFrameDisplayMode.Click += new System.EventHandler(this.mnuSelectFrameDisplayMode_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AccessibleDescription = null;
            this.toolStripSeparator2.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator2, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator2, false);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tbrStrokesSwitch1
            // 
            this.tbrStrokesSwitch1.AccessibleDescription = null;
            this.tbrStrokesSwitch1.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch1, "tbrStrokesSwitch1");
            this.tbrStrokesSwitch1.BackgroundImage = null;
            this.tbrStrokesSwitch1.Checked = true;
            this.tbrStrokesSwitch1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch1, "");
            this.tbrStrokesSwitch1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch1.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_1;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch1, false);
            this.tbrStrokesSwitch1.Name = "tbrStrokesSwitch1";
            this.tbrStrokesSwitch1.Tag = "0";
            this.tbrStrokesSwitch1.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // tbrStrokesSwitch4A
            // 
            this.tbrStrokesSwitch4A.AccessibleDescription = null;
            this.tbrStrokesSwitch4A.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch4A, "tbrStrokesSwitch4A");
            this.tbrStrokesSwitch4A.BackgroundImage = null;
            this.tbrStrokesSwitch4A.Checked = true;
            this.tbrStrokesSwitch4A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4A, "");
            this.tbrStrokesSwitch4A.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4A.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_16a;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4A, false);
            this.tbrStrokesSwitch4A.Name = "tbrStrokesSwitch4A";
            this.tbrStrokesSwitch4A.Tag = "1";
            this.tbrStrokesSwitch4A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // tbrStrokesSwitch4B
            // 
            this.tbrStrokesSwitch4B.AccessibleDescription = null;
            this.tbrStrokesSwitch4B.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch4B, "tbrStrokesSwitch4B");
            this.tbrStrokesSwitch4B.BackgroundImage = null;
            this.tbrStrokesSwitch4B.Checked = true;
            this.tbrStrokesSwitch4B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4B, "");
            this.tbrStrokesSwitch4B.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4B.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_16b;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4B, false);
            this.tbrStrokesSwitch4B.Name = "tbrStrokesSwitch4B";
            this.tbrStrokesSwitch4B.Tag = "2";
            this.tbrStrokesSwitch4B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // tbrStrokesSwitch4C
            // 
            this.tbrStrokesSwitch4C.AccessibleDescription = null;
            this.tbrStrokesSwitch4C.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch4C, "tbrStrokesSwitch4C");
            this.tbrStrokesSwitch4C.BackgroundImage = null;
            this.tbrStrokesSwitch4C.Checked = true;
            this.tbrStrokesSwitch4C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4C, "");
            this.tbrStrokesSwitch4C.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4C.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_16c;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4C, false);
            this.tbrStrokesSwitch4C.Name = "tbrStrokesSwitch4C";
            this.tbrStrokesSwitch4C.Tag = "3";
            this.tbrStrokesSwitch4C.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // tbrStrokesSwitch4D
            // 
            this.tbrStrokesSwitch4D.AccessibleDescription = null;
            this.tbrStrokesSwitch4D.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch4D, "tbrStrokesSwitch4D");
            this.tbrStrokesSwitch4D.BackgroundImage = null;
            this.tbrStrokesSwitch4D.Checked = true;
            this.tbrStrokesSwitch4D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch4D, "");
            this.tbrStrokesSwitch4D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch4D.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_16d;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch4D, false);
            this.tbrStrokesSwitch4D.Name = "tbrStrokesSwitch4D";
            this.tbrStrokesSwitch4D.Tag = "4";
            this.tbrStrokesSwitch4D.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // tbrStrokesSwitch9
            // 
            this.tbrStrokesSwitch9.AccessibleDescription = null;
            this.tbrStrokesSwitch9.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch9, "tbrStrokesSwitch9");
            this.tbrStrokesSwitch9.BackgroundImage = null;
            this.tbrStrokesSwitch9.Checked = true;
            this.tbrStrokesSwitch9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch9, "");
            this.tbrStrokesSwitch9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch9.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_9;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch9, false);
            this.tbrStrokesSwitch9.Name = "tbrStrokesSwitch9";
            this.tbrStrokesSwitch9.Tag = "5";
            this.tbrStrokesSwitch9.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // tbrStrokesSwitch16
            // 
            this.tbrStrokesSwitch16.AccessibleDescription = null;
            this.tbrStrokesSwitch16.AccessibleName = null;
            resources.ApplyResources(this.tbrStrokesSwitch16, "tbrStrokesSwitch16");
            this.tbrStrokesSwitch16.BackgroundImage = null;
            this.tbrStrokesSwitch16.Checked = true;
            this.tbrStrokesSwitch16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStrokesSwitch16, "");
            this.tbrStrokesSwitch16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStrokesSwitch16.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_16;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStrokesSwitch16, false);
            this.tbrStrokesSwitch16.Name = "tbrStrokesSwitch16";
            this.tbrStrokesSwitch16.Tag = "6";
            this.tbrStrokesSwitch16.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AccessibleDescription = null;
            this.toolStripSeparator1.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator1, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator1, false);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tbrFullScreen
            // 
            this.tbrFullScreen.AccessibleDescription = null;
            this.tbrFullScreen.AccessibleName = null;
            resources.ApplyResources(this.tbrFullScreen, "tbrFullScreen");
            this.tbrFullScreen.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrFullScreen, "");
            this.tbrFullScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrFullScreen.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_enlarged;
            this.uiPermissionController1.SetIsManageTarget(this.tbrFullScreen, false);
            this.tbrFullScreen.Name = "tbrFullScreen";
            this.tbrFullScreen.Click += new System.EventHandler(this.mnuFullScreen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AccessibleDescription = null;
            this.toolStripSeparator3.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator3, MainForm.CATEGORY_TYPE_PLAY);
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator3, true);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // tbrSearch
            // 
            this.tbrSearch.AccessibleDescription = null;
            this.tbrSearch.AccessibleName = null;
            resources.ApplyResources(this.tbrSearch, "tbrSearch");
            this.tbrSearch.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrSearch, MainForm.CATEGORY_TYPE_PLAY);
            this.tbrSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_search;
            this.uiPermissionController1.SetIsManageTarget(this.tbrSearch, true);
            this.tbrSearch.Name = "tbrSearch";
            this.tbrSearch.Click += new System.EventHandler(this.mnuSearchForm_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AccessibleDescription = null;
            this.toolStripSeparator5.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator5, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator5, false);
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tbrPlugin
            // 
            this.tbrPlugin.AccessibleDescription = null;
            this.tbrPlugin.AccessibleName = null;
            resources.ApplyResources(this.tbrPlugin, "tbrPlugin");
            this.tbrPlugin.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrPlugin, "");
            this.tbrPlugin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrPlugin.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_plugin;
            this.uiPermissionController1.SetIsManageTarget(this.tbrPlugin, false);
            this.tbrPlugin.Name = "tbrPlugin";
            this.tbrPlugin.Click += new System.EventHandler(this.mnuPlugin_Click);
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.AccessibleDescription = null;
            this.pnlStatusBar.AccessibleName = null;
            resources.ApplyResources(this.pnlStatusBar, "pnlStatusBar");
            this.pnlStatusBar.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.pnlStatusBar.BackgroundImage = null;
            this.pnlStatusBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlStatusBar, "");
            this.pnlStatusBar.Controls.Add(this.picMicGray);
            this.pnlStatusBar.Controls.Add(this.picState);
            this.pnlStatusBar.Controls.Add(this.picMicMute);
            this.pnlStatusBar.Controls.Add(this.picSoundGray);
            this.pnlStatusBar.Controls.Add(this.picSoundMute);
            this.pnlStatusBar.Controls.Add(this.picSound);
            this.pnlStatusBar.Controls.Add(this.picMic);
            this.pnlStatusBar.Controls.Add(this.picAmPm);
            this.pnlStatusBar.Controls.Add(this.lblDateTimeStatus);
            this.pnlStatusBar.Controls.Add(this.lblRecorderAndCamName);
            this.pnlStatusBar.Controls.Add(this.picGradation);
            this.pnlStatusBar.Controls.Add(this.picDateTimeStatus);
            this.pnlStatusBar.Controls.Add(this.picRecorderAndCamName);
            this.pnlStatusBar.Controls.Add(this.picSdBackup);
            this.pnlStatusBar.Controls.Add(this.picDelete);
            this.pnlStatusBar.Controls.Add(this.picCopy);
            this.pnlStatusBar.Controls.Add(this.picStep);
            this.pnlStatusBar.Controls.Add(this.picRec);
            this.pnlStatusBar.Controls.Add(this.picError);
            this.pnlStatusBar.Controls.Add(this.picAlarm);
            this.pnlStatusBar.Controls.Add(this.picTitleAS100);
            this.pnlStatusBar.Font = null;
            this.pnlStatusBar.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.pnlStatusBar, false);
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Resize += new System.EventHandler(this.pnlStatusBar_Resize);
            // 
            // picMicGray
            // 
            this.picMicGray.AccessibleDescription = null;
            this.picMicGray.AccessibleName = null;
            resources.ApplyResources(this.picMicGray, "picMicGray");
            this.picMicGray.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picMicGray, MainForm.CATEGORY_TYPE_AUDIO);
            this.picMicGray.Font = null;
            this.picMicGray.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_mic_mute_gout;
            this.picMicGray.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picMicGray, true);
            this.picMicGray.Name = "picMicGray";
            this.picMicGray.TabStop = false;
            this.picMicGray.Tag = "2";
            // 
            // picState
            // 
            this.picState.AccessibleDescription = null;
            this.picState.AccessibleName = null;
            resources.ApplyResources(this.picState, "picState");
            this.picState.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picState, "");
            this.picState.Font = null;
            this.picState.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_sta;
            this.picState.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picState, false);
            this.picState.Name = "picState";
            this.picState.TabStop = false;
            // 
            // picMicMute
            // 
            this.picMicMute.AccessibleDescription = null;
            this.picMicMute.AccessibleName = null;
            resources.ApplyResources(this.picMicMute, MainForm.MIC_OFF);
            this.picMicMute.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picMicMute, MainForm.CATEGORY_TYPE_AUDIO);
            this.picMicMute.Font = null;
            this.picMicMute.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_mic_mute;
            this.picMicMute.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picMicMute, true);
            this.picMicMute.Name = MainForm.MIC_OFF;
            this.picMicMute.TabStop = false;
            this.picMicMute.Tag = "1";
            this.picMicMute.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMic_MouseClick);
            // 
            // picSoundGray
            // 
            this.picSoundGray.AccessibleDescription = null;
            this.picSoundGray.AccessibleName = null;
            resources.ApplyResources(this.picSoundGray, "picSoundGray");
            this.picSoundGray.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSoundGray, "");
            this.picSoundGray.Font = null;
            this.picSoundGray.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_sound_mute_gout;
            this.picSoundGray.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSoundGray, false);
            this.picSoundGray.Name = "picSoundGray";
            this.picSoundGray.TabStop = false;
            this.picSoundGray.Tag = "2";
            this.picSoundGray.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSound_MouseClick);
            // 
            // picSoundMute
            // 
            this.picSoundMute.AccessibleDescription = null;
            this.picSoundMute.AccessibleName = null;
            resources.ApplyResources(this.picSoundMute, MainForm.SOUND_OFF);
            this.picSoundMute.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSoundMute, "");
            this.picSoundMute.Font = null;
            this.picSoundMute.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_sound_mute;
            this.picSoundMute.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSoundMute, false);
            this.picSoundMute.Name = MainForm.SOUND_OFF;
            this.picSoundMute.TabStop = false;
            this.picSoundMute.Tag = "1";
            this.picSoundMute.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSound_MouseClick);
            // 
            // picSound
            // 
            this.picSound.AccessibleDescription = null;
            this.picSound.AccessibleName = null;
            resources.ApplyResources(this.picSound, MainForm.SOUND_ON);
            this.picSound.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSound, "");
            this.picSound.ContextMenuStrip = this.cmnVolume;
            this.picSound.Font = null;
            this.picSound.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_sound;
            this.picSound.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSound, false);
            this.picSound.Name = MainForm.SOUND_ON;
            this.picSound.TabStop = false;
            this.picSound.Tag = "0";
            this.picSound.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSound_MouseClick);
            // 
            // cmnVolume
            // 
            this.cmnVolume.AccessibleDescription = null;
            this.cmnVolume.AccessibleName = null;
            resources.ApplyResources(this.cmnVolume, "cmnVolume");
            this.cmnVolume.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolume, "");
            this.cmnVolume.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolume, false);
            this.cmnVolume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnVolumeUp,
            this.cmnVolumeNormal,
            this.cmnVolumeDown});
            this.cmnVolume.Name = "cmnAudio";
            // 
            // cmnVolumeUp
            // 
            this.cmnVolumeUp.AccessibleDescription = null;
            this.cmnVolumeUp.AccessibleName = null;
            resources.ApplyResources(this.cmnVolumeUp, "cmnVolumeUp");
            this.cmnVolumeUp.BackgroundImage = null;
            this.cmnVolumeUp.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeUp, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeUp, false);
            this.cmnVolumeUp.Name = "cmnVolumeUp";
            this.cmnVolumeUp.ShortcutKeyDisplayString = null;
            this.cmnVolumeUp.Tag = "10";
            this.cmnVolumeUp.Click += new System.EventHandler(this.cmnVolume_Click);
            // 
            // cmnVolumeNormal
            // 
            this.cmnVolumeNormal.AccessibleDescription = null;
            this.cmnVolumeNormal.AccessibleName = null;
            resources.ApplyResources(this.cmnVolumeNormal, "cmnVolumeNormal");
            this.cmnVolumeNormal.BackgroundImage = null;
            this.cmnVolumeNormal.Checked = true;
            this.cmnVolumeNormal.CheckOnClick = true;
            this.cmnVolumeNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeNormal, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeNormal, false);
            this.cmnVolumeNormal.Name = "cmnVolumeNormal";
            this.cmnVolumeNormal.ShortcutKeyDisplayString = null;
            this.cmnVolumeNormal.Tag = "9";
            this.cmnVolumeNormal.Click += new System.EventHandler(this.cmnVolume_Click);
            // 
            // cmnVolumeDown
            // 
            this.cmnVolumeDown.AccessibleDescription = null;
            this.cmnVolumeDown.AccessibleName = null;
            resources.ApplyResources(this.cmnVolumeDown, "cmnVolumeDown");
            this.cmnVolumeDown.BackgroundImage = null;
            this.cmnVolumeDown.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeDown, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeDown, false);
            this.cmnVolumeDown.Name = "cmnVolumeDown";
            this.cmnVolumeDown.ShortcutKeyDisplayString = null;
            this.cmnVolumeDown.Tag = "8";
            this.cmnVolumeDown.Click += new System.EventHandler(this.cmnVolume_Click);
            // 
            // picMic
            // 
            this.picMic.AccessibleDescription = null;
            this.picMic.AccessibleName = null;
            resources.ApplyResources(this.picMic, MainForm.MIC_ON);
            this.picMic.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picMic, MainForm.CATEGORY_TYPE_AUDIO);
            this.picMic.Font = null;
            this.picMic.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_mic;
            this.picMic.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picMic, true);
            this.picMic.Name = MainForm.MIC_ON;
            this.picMic.TabStop = false;
            this.picMic.Tag = "0";
            this.picMic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picMic_MouseClick);
            // 
            // picAmPm
            // 
            this.picAmPm.AccessibleDescription = null;
            this.picAmPm.AccessibleName = null;
            resources.ApplyResources(this.picAmPm, "picAmPm");
            this.picAmPm.BackColor = System.Drawing.Color.Black;
            this.picAmPm.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picAmPm, "");
            this.picAmPm.Font = null;
            this.picAmPm.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_date_am;
            this.picAmPm.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picAmPm, false);
            this.picAmPm.Name = "picAmPm";
            this.picAmPm.TabStop = false;
            // 
            // lblDateTimeStatus
            // 
            this.lblDateTimeStatus.AccessibleDescription = null;
            this.lblDateTimeStatus.AccessibleName = null;
            resources.ApplyResources(this.lblDateTimeStatus, "lblDateTimeStatus");
            this.lblDateTimeStatus.AutoEllipsis = true;
            this.lblDateTimeStatus.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblDateTimeStatus, "");
            this.lblDateTimeStatus.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblDateTimeStatus, false);
            this.lblDateTimeStatus.Name = "lblDateTimeStatus";
            // 
            // lblRecorderAndCamName
            // 
            this.lblRecorderAndCamName.AccessibleDescription = null;
            this.lblRecorderAndCamName.AccessibleName = null;
            resources.ApplyResources(this.lblRecorderAndCamName, "lblRecorderAndCamName");
            this.lblRecorderAndCamName.AutoEllipsis = true;
            this.lblRecorderAndCamName.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblRecorderAndCamName, "");
            this.lblRecorderAndCamName.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblRecorderAndCamName, false);
            this.lblRecorderAndCamName.Name = "lblRecorderAndCamName";
            this.lblRecorderAndCamName.UseMnemonic = false;
            // 
            // picGradation
            // 
            this.picGradation.AccessibleDescription = null;
            this.picGradation.AccessibleName = null;
            resources.ApplyResources(this.picGradation, "picGradation");
            this.picGradation.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picGradation, "");
            this.picGradation.Font = null;
            this.picGradation.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_menuber_grd;
            this.picGradation.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picGradation, false);
            this.picGradation.Name = "picGradation";
            this.picGradation.TabStop = false;
            // 
            // picDateTimeStatus
            // 
            this.picDateTimeStatus.AccessibleDescription = null;
            this.picDateTimeStatus.AccessibleName = null;
            resources.ApplyResources(this.picDateTimeStatus, "picDateTimeStatus");
            this.picDateTimeStatus.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picDateTimeStatus, "");
            this.picDateTimeStatus.Font = null;
            this.picDateTimeStatus.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_area_date;
            this.picDateTimeStatus.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picDateTimeStatus, false);
            this.picDateTimeStatus.Name = "picDateTimeStatus";
            this.picDateTimeStatus.TabStop = false;
            // 
            // picRecorderAndCamName
            // 
            this.picRecorderAndCamName.AccessibleDescription = null;
            this.picRecorderAndCamName.AccessibleName = null;
            resources.ApplyResources(this.picRecorderAndCamName, "picRecorderAndCamName");
            this.picRecorderAndCamName.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picRecorderAndCamName, "");
            this.picRecorderAndCamName.Font = null;
            this.picRecorderAndCamName.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_area_date;
            this.picRecorderAndCamName.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picRecorderAndCamName, false);
            this.picRecorderAndCamName.Name = "picRecorderAndCamName";
            this.picRecorderAndCamName.TabStop = false;
            // 
            // picSdBackup
            // 
            this.picSdBackup.AccessibleDescription = null;
            this.picSdBackup.AccessibleName = null;
            resources.ApplyResources(this.picSdBackup, "picSdBackup");
            this.picSdBackup.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picSdBackup, "");
            this.picSdBackup.Font = null;
            this.picSdBackup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_SD_blue;
            this.picSdBackup.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picSdBackup, false);
            this.picSdBackup.Name = "picSdBackup";
            this.picSdBackup.TabStop = false;
            this.picSdBackup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSdBackup_MouseClick);
            // 
            // picDelete
            // 
            this.picDelete.AccessibleDescription = null;
            this.picDelete.AccessibleName = null;
            resources.ApplyResources(this.picDelete, "picDelete");
            this.picDelete.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picDelete, "");
            this.picDelete.Font = null;
            this.picDelete.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_sta_dele_off;
            this.picDelete.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picDelete, false);
            this.picDelete.Name = "picDelete";
            this.picDelete.TabStop = false;
            // 
            // picCopy
            // 
            this.picCopy.AccessibleDescription = null;
            this.picCopy.AccessibleName = null;
            resources.ApplyResources(this.picCopy, "picCopy");
            this.picCopy.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picCopy, "");
            this.picCopy.Font = null;
            this.picCopy.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_sta_copy_off;
            this.picCopy.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picCopy, false);
            this.picCopy.Name = "picCopy";
            this.picCopy.TabStop = false;
            // 
            // picStep
            // 
            this.picStep.AccessibleDescription = null;
            this.picStep.AccessibleName = null;
            resources.ApplyResources(this.picStep, "picStep");
            this.picStep.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picStep, "");
            this.picStep.Font = null;
            this.picStep.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_sta_step0;
            this.picStep.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picStep, false);
            this.picStep.Name = "picStep";
            this.picStep.TabStop = false;
            // 
            // picRec
            // 
            this.picRec.AccessibleDescription = null;
            this.picRec.AccessibleName = null;
            resources.ApplyResources(this.picRec, "picRec");
            this.picRec.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picRec, "");
            this.picRec.Font = null;
            this.picRec.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_3_sta_rec_off;
            this.picRec.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picRec, false);
            this.picRec.Name = "picRec";
            this.picRec.TabStop = false;
            // 
            // picError
            // 
            this.picError.AccessibleDescription = null;
            this.picError.AccessibleName = null;
            resources.ApplyResources(this.picError, "picError");
            this.picError.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picError, MainForm.CATEGORY_TYPE_ALARMRESET);
            this.picError.Font = null;
            this.picError.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_ERR_g;
            this.picError.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picError, true);
            this.picError.Name = "picError";
            this.picError.TabStop = false;
            this.picError.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picError_MouseClick);
            // 
            // picAlarm
            // 
            this.picAlarm.AccessibleDescription = null;
            this.picAlarm.AccessibleName = null;
            resources.ApplyResources(this.picAlarm, "picAlarm");
            this.picAlarm.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picAlarm, MainForm.CATEGORY_TYPE_ALARMRESET);
            this.picAlarm.Font = null;
            this.picAlarm.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_ALM_g;
            this.picAlarm.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picAlarm, true);
            this.picAlarm.Name = "picAlarm";
            this.picAlarm.TabStop = false;
            this.picAlarm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarm_MouseClick);
            // 
            // picTitleAS100
            // 
            this.picTitleAS100.AccessibleDescription = null;
            this.picTitleAS100.AccessibleName = null;
            resources.ApplyResources(this.picTitleAS100, "picTitleAS100");
            this.picTitleAS100.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picTitleAS100, "");
            this.picTitleAS100.Font = null;
            this.picTitleAS100.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_tittle_WV_ASM100;
            this.picTitleAS100.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picTitleAS100, false);
            this.picTitleAS100.Name = "picTitleAS100";
            this.picTitleAS100.TabStop = false;
            // 
            // tlpControl
            // 
            this.tlpControl.AccessibleDescription = null;
            this.tlpControl.AccessibleName = null;
            resources.ApplyResources(this.tlpControl, "tlpControl");
            this.tlpControl.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
            this.tlpControl.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tlpControl, "");
            this.tlpControl.Controls.Add(this.pnlNwAlarmNotice, 0, 8);
            this.tlpControl.Controls.Add(this.pnlTroubleNotice, 0, 7);
            this.tlpControl.Controls.Add(this.pnlAlarmNotice, 0, 6);
            this.tlpControl.Controls.Add(this.pnlDownload, 0, 5);
            this.tlpControl.Controls.Add(this.pnlSearch, 0, 4);
            this.tlpControl.Controls.Add(this.pnlEasinessPlayBack, 0, 3);
            this.tlpControl.Controls.Add(this.pnlSequence, 0, 2);
            this.tlpControl.Controls.Add(this.pnlGroup, 0, 1);
            this.tlpControl.Controls.Add(this.pnlEquipmentsTree, 0, 0);
            this.uiPermissionController1.SetIsManageTarget(this.tlpControl, false);
            this.tlpControl.Name = "tlpControl";
            this.tlpControl.Resize += new System.EventHandler(this.tlpControl_Resize);
            // 
            // pnlNwAlarmNotice
            // 
            this.pnlNwAlarmNotice.AccessibleDescription = null;
            this.pnlNwAlarmNotice.AccessibleName = null;
            resources.ApplyResources(this.pnlNwAlarmNotice, "pnlNwAlarmNotice");
            this.pnlNwAlarmNotice.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNwAlarmNotice, MainForm.CATEGORY_TYPE_NETWORKERRORLOG);
            this.pnlNwAlarmNotice.Controls.Add(this.pnlNwTroubleNoticeDetails);
            this.pnlNwAlarmNotice.Controls.Add(this.pnlNwAlarmNoticeTitle);
            this.pnlNwAlarmNotice.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlNwAlarmNotice, true);
            this.pnlNwAlarmNotice.Name = "pnlNwAlarmNotice";
            // 
            // pnlNwTroubleNoticeDetails
            // 
            this.pnlNwTroubleNoticeDetails.AccessibleDescription = null;
            this.pnlNwTroubleNoticeDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlNwTroubleNoticeDetails, "pnlNwTroubleNoticeDetails");
            this.pnlNwTroubleNoticeDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNwTroubleNoticeDetails, "");
            this.pnlNwTroubleNoticeDetails.Controls.Add(this.lblNwAlarmNoticeBuzzerStop);
            this.pnlNwTroubleNoticeDetails.Controls.Add(this.picNwAlarmNoticeBuzzerStop);
            this.pnlNwTroubleNoticeDetails.Controls.Add(this.lvwNwAlarmNotice);
            this.pnlNwTroubleNoticeDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlNwTroubleNoticeDetails, false);
            this.pnlNwTroubleNoticeDetails.Name = "pnlNwTroubleNoticeDetails";
            // 
            // lblNwAlarmNoticeBuzzerStop
            // 
            this.lblNwAlarmNoticeBuzzerStop.AccessibleDescription = null;
            this.lblNwAlarmNoticeBuzzerStop.AccessibleName = null;
            resources.ApplyResources(this.lblNwAlarmNoticeBuzzerStop, "lblNwAlarmNoticeBuzzerStop");
            this.lblNwAlarmNoticeBuzzerStop.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblNwAlarmNoticeBuzzerStop, "");
            this.lblNwAlarmNoticeBuzzerStop.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblNwAlarmNoticeBuzzerStop, false);
            this.lblNwAlarmNoticeBuzzerStop.Name = "lblNwAlarmNoticeBuzzerStop";
            this.lblNwAlarmNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNwAlarmNoticeBuzzerStop_MouseClick);
            // 
            // picNwAlarmNoticeBuzzerStop
            // 
            this.picNwAlarmNoticeBuzzerStop.AccessibleDescription = null;
            this.picNwAlarmNoticeBuzzerStop.AccessibleName = null;
            resources.ApplyResources(this.picNwAlarmNoticeBuzzerStop, "picNwAlarmNoticeBuzzerStop");
            this.picNwAlarmNoticeBuzzerStop.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picNwAlarmNoticeBuzzerStop, "");
            this.picNwAlarmNoticeBuzzerStop.Font = null;
            this.picNwAlarmNoticeBuzzerStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picNwAlarmNoticeBuzzerStop.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picNwAlarmNoticeBuzzerStop, false);
            this.picNwAlarmNoticeBuzzerStop.Name = "picNwAlarmNoticeBuzzerStop";
            this.picNwAlarmNoticeBuzzerStop.TabStop = false;
            this.picNwAlarmNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picNwAlarmNoticeBuzzerStop_MouseClick);
            // 
            // lvwNwAlarmNotice
            // 
            this.lvwNwAlarmNotice.AccessibleDescription = null;
            this.lvwNwAlarmNotice.AccessibleName = null;
            resources.ApplyResources(this.lvwNwAlarmNotice, "lvwNwAlarmNotice");
            this.lvwNwAlarmNotice.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.lvwNwAlarmNotice.BackgroundImage = null;
            this.lvwNwAlarmNotice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwNwAlarmNotice, "");
            this.lvwNwAlarmNotice.FullRowSelect = true;
            this.uiPermissionController1.SetIsManageTarget(this.lvwNwAlarmNotice, false);
            this.lvwNwAlarmNotice.MultiSelect = false;
            this.lvwNwAlarmNotice.Name = "lvwNwAlarmNotice";
            this.lvwNwAlarmNotice.TabStop = false;
            this.lvwNwAlarmNotice.UseCompatibleStateImageBehavior = false;
            this.lvwNwAlarmNotice.View = System.Windows.Forms.View.Details;
            this.lvwNwAlarmNotice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwNwAlarmNotice_ColumnClick);
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // columnHeader15
            // 
            resources.ApplyResources(this.columnHeader15, "columnHeader15");
            // 
            // columnHeader16
            // 
            resources.ApplyResources(this.columnHeader16, "columnHeader16");
            // 
            // pnlNwAlarmNoticeTitle
            // 
            this.pnlNwAlarmNoticeTitle.AccessibleDescription = null;
            this.pnlNwAlarmNoticeTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlNwAlarmNoticeTitle, "pnlNwAlarmNoticeTitle");
            this.pnlNwAlarmNoticeTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlNwAlarmNoticeTitle, "");
            this.pnlNwAlarmNoticeTitle.Controls.Add(this.lblNWTroubleNotice);
            this.pnlNwAlarmNoticeTitle.Controls.Add(this.picNWTroubleNotice);
            this.pnlNwAlarmNoticeTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlNwAlarmNoticeTitle, false);
            this.pnlNwAlarmNoticeTitle.Name = "pnlNwAlarmNoticeTitle";
            // 
            // lblNWTroubleNotice
            // 
            this.lblNWTroubleNotice.AccessibleDescription = null;
            this.lblNWTroubleNotice.AccessibleName = null;
            resources.ApplyResources(this.lblNWTroubleNotice, "lblNWTroubleNotice");
            this.lblNWTroubleNotice.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblNWTroubleNotice, "");
            this.lblNWTroubleNotice.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblNWTroubleNotice, false);
            this.lblNWTroubleNotice.Name = "lblNWTroubleNotice";
            this.lblNWTroubleNotice.Tag = "8";
            this.lblNWTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picNWTroubleNotice
            // 
            this.picNWTroubleNotice.AccessibleDescription = null;
            this.picNWTroubleNotice.AccessibleName = null;
            resources.ApplyResources(this.picNWTroubleNotice, "picNWTroubleNotice");
            this.picNWTroubleNotice.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picNWTroubleNotice, "");
            this.picNWTroubleNotice.Font = null;
            this.picNWTroubleNotice.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picNWTroubleNotice.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picNWTroubleNotice, false);
            this.picNWTroubleNotice.Name = "picNWTroubleNotice";
            this.picNWTroubleNotice.TabStop = false;
            this.picNWTroubleNotice.Tag = "8";
            this.picNWTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlTroubleNotice
            // 
            this.pnlTroubleNotice.AccessibleDescription = null;
            this.pnlTroubleNotice.AccessibleName = null;
            resources.ApplyResources(this.pnlTroubleNotice, "pnlTroubleNotice");
            this.pnlTroubleNotice.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlTroubleNotice, MainForm.CATEGORY_TYPE_HARDWAREERRORLOG);
            this.pnlTroubleNotice.Controls.Add(this.pnlTroubleNoticeDetails);
            this.pnlTroubleNotice.Controls.Add(this.pnlTroubleNoticeTitle);
            this.pnlTroubleNotice.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlTroubleNotice, true);
            this.pnlTroubleNotice.Name = "pnlTroubleNotice";
            // 
            // pnlTroubleNoticeDetails
            // 
            this.pnlTroubleNoticeDetails.AccessibleDescription = null;
            this.pnlTroubleNoticeDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlTroubleNoticeDetails, "pnlTroubleNoticeDetails");
            this.pnlTroubleNoticeDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlTroubleNoticeDetails, "");
            this.pnlTroubleNoticeDetails.Controls.Add(this.lblTroubleNoticeBuzzerStop);
            this.pnlTroubleNoticeDetails.Controls.Add(this.picTroubleNoticeBuzzerStop);
            this.pnlTroubleNoticeDetails.Controls.Add(this.lvwTroubleNotice);
            this.pnlTroubleNoticeDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlTroubleNoticeDetails, false);
            this.pnlTroubleNoticeDetails.Name = "pnlTroubleNoticeDetails";
            // 
            // lblTroubleNoticeBuzzerStop
            // 
            this.lblTroubleNoticeBuzzerStop.AccessibleDescription = null;
            this.lblTroubleNoticeBuzzerStop.AccessibleName = null;
            resources.ApplyResources(this.lblTroubleNoticeBuzzerStop, "lblTroubleNoticeBuzzerStop");
            this.lblTroubleNoticeBuzzerStop.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblTroubleNoticeBuzzerStop, "");
            this.lblTroubleNoticeBuzzerStop.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblTroubleNoticeBuzzerStop, false);
            this.lblTroubleNoticeBuzzerStop.Name = "lblTroubleNoticeBuzzerStop";
            this.lblTroubleNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTroubleNoticeBuzzerStop_MouseClick);
            // 
            // picTroubleNoticeBuzzerStop
            // 
            this.picTroubleNoticeBuzzerStop.AccessibleDescription = null;
            this.picTroubleNoticeBuzzerStop.AccessibleName = null;
            resources.ApplyResources(this.picTroubleNoticeBuzzerStop, "picTroubleNoticeBuzzerStop");
            this.picTroubleNoticeBuzzerStop.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picTroubleNoticeBuzzerStop, "");
            this.picTroubleNoticeBuzzerStop.Font = null;
            this.picTroubleNoticeBuzzerStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picTroubleNoticeBuzzerStop.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picTroubleNoticeBuzzerStop, false);
            this.picTroubleNoticeBuzzerStop.Name = "picTroubleNoticeBuzzerStop";
            this.picTroubleNoticeBuzzerStop.TabStop = false;
            this.picTroubleNoticeBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTroubleNoticeBuzzerStop_MouseClick);
            // 
            // lvwTroubleNotice
            // 
            this.lvwTroubleNotice.AccessibleDescription = null;
            this.lvwTroubleNotice.AccessibleName = null;
            resources.ApplyResources(this.lvwTroubleNotice, "lvwTroubleNotice");
            this.lvwTroubleNotice.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.lvwTroubleNotice.BackgroundImage = null;
            this.lvwTroubleNotice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwTroubleNotice, "");
            this.lvwTroubleNotice.FullRowSelect = true;
            this.uiPermissionController1.SetIsManageTarget(this.lvwTroubleNotice, false);
            this.lvwTroubleNotice.MultiSelect = false;
            this.lvwTroubleNotice.Name = "lvwTroubleNotice";
            this.lvwTroubleNotice.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwTroubleNotice.TabStop = false;
            this.lvwTroubleNotice.UseCompatibleStateImageBehavior = false;
            this.lvwTroubleNotice.View = System.Windows.Forms.View.Details;
            this.lvwTroubleNotice.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwTroubleNotice_ColumnClick);
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // pnlTroubleNoticeTitle
            // 
            this.pnlTroubleNoticeTitle.AccessibleDescription = null;
            this.pnlTroubleNoticeTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlTroubleNoticeTitle, "pnlTroubleNoticeTitle");
            this.pnlTroubleNoticeTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlTroubleNoticeTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlTroubleNoticeTitle, "");
            this.pnlTroubleNoticeTitle.Controls.Add(this.lblTroubleNotice);
            this.pnlTroubleNoticeTitle.Controls.Add(this.picTroubleNotice);
            this.pnlTroubleNoticeTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlTroubleNoticeTitle, false);
            this.pnlTroubleNoticeTitle.Name = "pnlTroubleNoticeTitle";
            // 
            // lblTroubleNotice
            // 
            this.lblTroubleNotice.AccessibleDescription = null;
            this.lblTroubleNotice.AccessibleName = null;
            resources.ApplyResources(this.lblTroubleNotice, "lblTroubleNotice");
            this.lblTroubleNotice.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblTroubleNotice, "");
            this.lblTroubleNotice.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblTroubleNotice, false);
            this.lblTroubleNotice.Name = "lblTroubleNotice";
            this.lblTroubleNotice.Tag = "7";
            this.lblTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picTroubleNotice
            // 
            this.picTroubleNotice.AccessibleDescription = null;
            this.picTroubleNotice.AccessibleName = null;
            resources.ApplyResources(this.picTroubleNotice, "picTroubleNotice");
            this.picTroubleNotice.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picTroubleNotice, "");
            this.picTroubleNotice.Font = null;
            this.picTroubleNotice.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picTroubleNotice.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picTroubleNotice, false);
            this.picTroubleNotice.Name = "picTroubleNotice";
            this.picTroubleNotice.TabStop = false;
            this.picTroubleNotice.Tag = "7";
            this.picTroubleNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlAlarmNotice
            // 
            this.pnlAlarmNotice.AccessibleDescription = null;
            this.pnlAlarmNotice.AccessibleName = null;
            resources.ApplyResources(this.pnlAlarmNotice, "pnlAlarmNotice");
            this.pnlAlarmNotice.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAlarmNotice, MainForm.CATEGORY_TYPE_ALARMLOG);
            this.pnlAlarmNotice.Controls.Add(this.pnlAlarmNoticeDetails);
            this.pnlAlarmNotice.Controls.Add(this.pnlAlarmNoticeTitle);
            this.pnlAlarmNotice.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlAlarmNotice, true);
            this.pnlAlarmNotice.Name = "pnlAlarmNotice";
            // 
            // pnlAlarmNoticeDetails
            // 
            this.pnlAlarmNoticeDetails.AccessibleDescription = null;
            this.pnlAlarmNoticeDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlAlarmNoticeDetails, "pnlAlarmNoticeDetails");
            this.pnlAlarmNoticeDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAlarmNoticeDetails, "");
            this.pnlAlarmNoticeDetails.Controls.Add(this.lblAlarmLogBuzzerStop);
            this.pnlAlarmNoticeDetails.Controls.Add(this.picAlarmLogBuzzerStop);
            this.pnlAlarmNoticeDetails.Controls.Add(this.lvwAlarmLog);
            this.pnlAlarmNoticeDetails.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlAlarmNoticeDetails, false);
            this.pnlAlarmNoticeDetails.Name = "pnlAlarmNoticeDetails";
            // 
            // lblAlarmLogBuzzerStop
            // 
            this.lblAlarmLogBuzzerStop.AccessibleDescription = null;
            this.lblAlarmLogBuzzerStop.AccessibleName = null;
            resources.ApplyResources(this.lblAlarmLogBuzzerStop, "lblAlarmLogBuzzerStop");
            this.lblAlarmLogBuzzerStop.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblAlarmLogBuzzerStop, "");
            this.lblAlarmLogBuzzerStop.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblAlarmLogBuzzerStop, false);
            this.lblAlarmLogBuzzerStop.Name = "lblAlarmLogBuzzerStop";
            this.lblAlarmLogBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLogBuzzerStop_MouseClick);
            // 
            // picAlarmLogBuzzerStop
            // 
            this.picAlarmLogBuzzerStop.AccessibleDescription = null;
            this.picAlarmLogBuzzerStop.AccessibleName = null;
            resources.ApplyResources(this.picAlarmLogBuzzerStop, "picAlarmLogBuzzerStop");
            this.picAlarmLogBuzzerStop.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picAlarmLogBuzzerStop, "");
            this.picAlarmLogBuzzerStop.Font = null;
            this.picAlarmLogBuzzerStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_b_gray_s;
            this.picAlarmLogBuzzerStop.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picAlarmLogBuzzerStop, false);
            this.picAlarmLogBuzzerStop.Name = "picAlarmLogBuzzerStop";
            this.picAlarmLogBuzzerStop.TabStop = false;
            this.picAlarmLogBuzzerStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picAlarmLogBuzzerStop_MouseClick);
            // 
            // lvwAlarmLog
            // 
            this.lvwAlarmLog.AccessibleDescription = null;
            this.lvwAlarmLog.AccessibleName = null;
            resources.ApplyResources(this.lvwAlarmLog, "lvwAlarmLog");
            this.lvwAlarmLog.BackColor = System.Drawing.Color.FromArgb(183, 199, 219);
            this.lvwAlarmLog.BackgroundImage = null;
            this.lvwAlarmLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwAlarmLog, "");
            this.lvwAlarmLog.FullRowSelect = true;
            this.uiPermissionController1.SetIsManageTarget(this.lvwAlarmLog, false);
            this.lvwAlarmLog.MultiSelect = false;
            this.lvwAlarmLog.Name = "lvwAlarmLog";
            this.lvwAlarmLog.SmallImageList = this.imageListAlarmNotice;
            this.lvwAlarmLog.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvwAlarmLog.TabStop = false;
            this.lvwAlarmLog.UseCompatibleStateImageBehavior = false;
            this.lvwAlarmLog.View = System.Windows.Forms.View.Details;
            this.lvwAlarmLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwAlarmLog_MouseClick);
            this.lvwAlarmLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwAlarmLog_ColumnClick);
            this.lvwAlarmLog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwAlarmLog_KeyPress);
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // imageListAlarmNotice
            // 
            this.imageListAlarmNotice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNotice.ImageStream")));
            this.imageListAlarmNotice.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListAlarmNotice.Images.SetKeyName(0, "Play.bmp");
            this.imageListAlarmNotice.Images.SetKeyName(1, "Transparency.bmp");
            // 
            // pnlAlarmNoticeTitle
            // 
            this.pnlAlarmNoticeTitle.AccessibleDescription = null;
            this.pnlAlarmNoticeTitle.AccessibleName = null;
            resources.ApplyResources(this.pnlAlarmNoticeTitle, "pnlAlarmNoticeTitle");
            this.pnlAlarmNoticeTitle.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pnlAlarmNoticeTitle.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlAlarmNoticeTitle, "");
            this.pnlAlarmNoticeTitle.Controls.Add(this.lblAlarmNotice);
            this.pnlAlarmNoticeTitle.Controls.Add(this.picAlarmNotice);
            this.pnlAlarmNoticeTitle.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlAlarmNoticeTitle, false);
            this.pnlAlarmNoticeTitle.Name = "pnlAlarmNoticeTitle";
            // 
            // lblAlarmNotice
            // 
            this.lblAlarmNotice.AccessibleDescription = null;
            this.lblAlarmNotice.AccessibleName = null;
            resources.ApplyResources(this.lblAlarmNotice, "lblAlarmNotice");
            this.lblAlarmNotice.BackColor = System.Drawing.Color.FromArgb(54, 84, 118);
            this.uiPermissionController1.SetCommandCategoryName(this.lblAlarmNotice, "");
            this.lblAlarmNotice.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblAlarmNotice, false);
            this.lblAlarmNotice.Name = "lblAlarmNotice";
            this.lblAlarmNotice.Tag = "6";
            this.lblAlarmNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picAlarmNotice
            // 
            this.picAlarmNotice.AccessibleDescription = null;
            this.picAlarmNotice.AccessibleName = null;
            resources.ApplyResources(this.picAlarmNotice, "picAlarmNotice");
            this.picAlarmNotice.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.picAlarmNotice, "");
            this.picAlarmNotice.Font = null;
            this.picAlarmNotice.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_openpanel_close;
            this.picAlarmNotice.ImageLocation = null;
            this.uiPermissionController1.SetIsManageTarget(this.picAlarmNotice, false);
            this.picAlarmNotice.Name = "picAlarmNotice";
            this.picAlarmNotice.TabStop = false;
            this.picAlarmNotice.Tag = "6";
            this.picAlarmNotice.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlDownload
            // 
            this.pnlDownload.AccessibleDescription = null;
            this.pnlDownload.AccessibleName = null;
            resources.ApplyResources(this.pnlDownload, "pnlDownload");
            this.pnlDownload.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlDownload, MainForm.CATEGORY_TYPE_DOWNLOAD);
            this.pnlDownload.Controls.Add(this.pnlDownloadDetails);
            this.pnlDownload.Controls.Add(this.pnlDownloadTitle);
            this.pnlDownload.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.pnlDownload, true);
            this.pnlDownload.Name = "pnlDownload";
            // 
            // pnlDownloadDetails
            // 
            this.pnlDownloadDetails.AccessibleDescription = null;
            this.pnlDownloadDetails.AccessibleName = null;
            resources.ApplyResources(this.pnlDownloadDetails, "pnlDownloadDetails");
            this.pnlDownloadDetails.BackColor = System.Drawing.Color.FromArgb(35, 58, 89);
            this.pnlDownloadDetails.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlDownloadDetails, "");
            this.pnlDownloadDetails.Controls.Add(this.chkAudio);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadStart);
            this.pnlDownloadDetails.Controls.Add(this.picDownloadStart);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon2);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon3);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon4);
            this.pnlDownloadDetails.Controls.Add(this.lblDownloadColon1);
            this.pnlDownloadDetails.Controls.Add(this.chkViewer);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadToSec);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadFromSec);
            this.pnlDownloadDetails.Controls.Add(this.chkReservedSD);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadToMinute);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadToHour);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadFromMinute);
            this.pnlDownloadDetails.Controls.Add(this.cboDownloadFromHour);
            this.pnlDownloadDetails.Controls.Add(this.dtpDownloadToDate);
            this.pnlDownloadDetails.Controls.Add(this.dtpDownloadFromDate);
            this.pnlDownloadDetails.Controls.Add(this.lblToDateTime);
            this.pnlDownloadDetails.Controls.Add(this.lblFromDateTime);
            this.pnlDownloadDetails.Controls.Add(this.tvwDownload);
            this.uiPermissionController1.SetIsManageTarget(this.pnlDownloadDetails, false);
            this.pnlDownloadDetails.Name = "pnlDownloadDetails";
            // 
            // chkAudio
            // 
            this.chkAudio.AccessibleDescription = null;
            this.chkAudio.AccessibleName = null;
            resources.ApplyResources(this.chkAudio, "chkAudio");
            this.chkAudio.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.chkAudio, "");
            this.chkAudio.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.chkAudio, false);
            this.chkAudio.Name = "chkAudio";
            this.chkAudio.TabStop = false;
            this.chkAudio.UseVisualStyleBackColor = true;
            // 
            // lblDownloadStart
            // 
            this.lblDownloadStart.AccessibleDescription = null;
            this.lblDownloadStart.AccessibleName = null;
            resources.ApplyResources(this.lblDownloadStart, "lblDownloadStart");
            this.lblDownloadStart.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadStart, "");
            this.lblDownloadStart.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadStart, false);
            this.lblDownloadStart.Name = "lblDownloadStart";
            this.lblDownloadStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picDownloadStart_MouseClick);
            // 
            // picDownloadStart
            // 
            this.picDownloadStart.AccessibleDescription = null;
            this.picDownloadStart.AccessibleName = null;
            resources.ApplyResources(this.picDownloadStart, "picDownloadStart");
            this.picDownloadStart.BackgroundImage = null;
        }
    }
}
