/*
 * Re-skins the main form to match the design chosen in the settings. For the Blue design only the
 * camera and HDD tab images are swapped, picking Japanese or default variants by culture. For the
 * Silver design the code first recolours backgrounds by walking the whole control tree with
 * ChageBackColor, once for each source colour. It then sets fixed colours on the calendars, labels
 * and check boxes. Finally it loads silver image resources, both into image fields and directly
 * into toolbar buttons and picture boxes. The file also declares the pan/tilt hit-test, camera
 * audio and sound enums, the map-icon delegate types and a shared static rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class MainForm : Form
    {
        #region 列挙型
        /// <summary>
        /// パンチルト操作判定用の定数
        /// </summary>
        private enum PanTiltHitCheck
        {
            /// <summary>
            /// パンチルトの場所を指していない
            /// </summary>
            NoHit = 0,
            /// <summary>
            /// 上矢印
            /// </summary>
            Up = 1,
            /// <summary>
            /// 右上矢印
            /// </summary>
            RightUp = 2,
            /// <summary>
            /// 右矢印
            /// </summary>
            Right = 3,
            /// <summary>
            /// 右下矢印
            /// </summary>
            RightDown = 4,
            /// <summary>
            /// 下矢印
            /// </summary>
            Down = 5,
            /// <summary>
            /// 左下矢印
            /// </summary>
            LeftDown = 6,
            /// <summary>
            /// 左矢印
            /// </summary>
            Left = 7,
            /// <summary>
            /// 左上矢印
            /// </summary>
            LeftUp = 8,
            /// <summary>
            /// 円の上
            /// </summary>
            CircleUp = 9,
            /// <summary>
            /// 円の右
            /// </summary>
            CircleRight = 10,
            /// <summary>
            /// 円の下
            /// </summary>
            CircleDown = 11,
            /// <summary>
            /// 円の左
            /// </summary>
            CircleLeft = 12,
            /// <summary>
            /// 中央の四角い部分の部分
            /// </summary>
            CircleRect = 13
        };

        /// <summary>
        /// カメラ音声アイコン
        /// </summary>
        public enum CameraAudioMode
        {
            /// <summary>
            /// サウンドOff
            /// </summary>
            Off = 0,
            /// <summary>
            /// マイク入力のみ
            /// </summary>
            In = 1,
            /// <summary>
            /// 音声出力のみ
            /// </summary>
            Out = 2,
            /// <summary>
            /// マイク入力＋音声出力
            /// </summary>
            Inout = 3,
            /// <summary>
            /// ビストーク
            /// </summary>
            Interactive = 4
        };

        /// <summary>
        /// サウンドアイコン
        /// </summary>
        public enum SoundState
        {
            /// <summary>
            /// サウンドOn
            /// </summary>
            On = 0,
            /// <summary>
            /// SOUND_ON is a second name for the value 0, the same value as On. A switch over
            /// SoundState cannot list both as case labels, because C# rejects duplicate case
            /// values. Enum.ToString for 0 may return either name, so code comparing names rather
            /// than values can see either one.
            /// </summary>
            SOUND_ON = On,
            /// <summary>
            /// サウンドMute
            /// </summary>
            Mute = 1
        };
        #endregion

        #region ChageDesigner(カメラアイコンを選択されたデザインに合わせて変更する)
        /// <summary>
        /// カメラアイコンを選択されたデザインに合わせて変更する
        /// </summary>
        private void ChageDesigner()
        {
            // The design is read once from the SettingData singleton. Only Blue and Silver change
            // anything; any other design falls through to the default branch, and the form keeps
            // its designer colours and images.
            SettingData.DesignType type = SettingData.Instance.Design;
            switch (type)
            {
                case SettingData.DesignType.Blue:
                    // In the Blue design the only difference from the designer defaults is the set
                    // of four tab images. "ja" selects the _J resources, while "en", any other
                    // culture string and a null culture all reach the shared default branch.
                    switch (SettingData.Instance.Culture)
                    {
                        case "ja":
                            // These four fields only store images. No control gets a new image in
                            // the Blue branch, so the tabs change only when other code assigns
                            // these fields to a control.
                            this.imgTab01CamOn = Resources.b_tab01_cam_on_J;
                            this.imgTab01CamOff = Resources.b_tab01_cam_off_J;
                            this.imgTab02HddOn = Resources.b_tab02_hdd_on_J;
                            this.imgTab02HddOff = Resources.b_tab02_hdd_off_J;
                            break;
                        case "en":
                        default:
                            this.imgTab01CamOn = Resources.b_tab01_cam_on;
                            this.imgTab01CamOff = Resources.b_tab01_cam_off;
                            this.imgTab02HddOn = Resources.b_tab02_hdd_on;
                            this.imgTab02HddOff = Resources.b_tab02_hdd_off;
                            break;
                    }
                    break;
                // Silver changes far more than Blue: background colours, text colours, every
                // stored state image and the images already shown on the toolbar and picture
                // boxes.
                case SettingData.DesignType.Silver:

                    // The form is not part of its own Controls collection, so ChageBackColor never
                    // reaches it and its background is set directly. The unchecked cast is
                    // required because 0xFF5F5F5F is larger than int.MaxValue, and converting that
                    // constant to int is a compile error without it.
                    this.BackColor = Color.FromArgb(unchecked((int)(0xFF5F5F5F)));
                    // Five passes over the full control tree, each replacing one exact colour.
                    // None of the five target colours equals a later source colour, so each
                    // control changes at most once. For example, a panel at #FF365476 becomes
                    // #FFD6D6D6 in the second pass, and no later pass matches #FFD6D6D6. If a new
                    // pair's source equals an earlier pair's target, the two swaps would chain, so
                    // the order of these calls then matters.
                    ChageBackColor(this.Controls, 0xFF223F5F, 0xFF5F5F5F);
                    ChageBackColor(this.Controls, 0xFF365476, 0xFFD6D6D6);
                    ChageBackColor(this.Controls, 0xFF233A59, 0xFFB9B9B9);
                    ChageBackColor(this.Controls, 0xFFC6D3E5, 0xFFEBEBEB);
                    // After this pass, any control whose background was none of the five source
                    // colours keeps its original colour.
                    ChageBackColor(this.Controls, 0xFFB9C1CA, 0xFFBEBEBE);

                    // Calendar title colours are not BackColor, so the tree walk cannot reach
                    // them. They are set to the same light grey that the second pass gives to
                    // panels. clrPaneleBase is a field rather than a control property, so it is
                    // set here too, presumably so later drawing can use the silver panel colour.
                    this.clrPaneleBase                       = Color.FromArgb(unchecked((int)(0xFFD6D6D6)));  // #FFD6D6D6
                    this.monthCalendar.TitleBackColor        = Color.FromArgb(unchecked((int)(0xFFD6D6D6)));  // #FFD6D6D6
                    this.dtpDownloadFromDate.CalendarTitleBackColor = Color.FromArgb(unchecked((int)(0xFFD6D6D6)));  // #FFD6D6D6
                    this.dtpDownloadToDate.CalendarTitleBackColor = Color.FromArgb(unchecked((int)(0xFFD6D6D6)));  // #FFD6D6D6

                    // The Silver backgrounds are mostly light greys (#D6D6D6, #EBEBEB, #BEBEBE),
                    // so these captions and check boxes are forced to opaque black. Each control
                    // is named one by one, so a new label added to the form keeps its designer
                    // text colour unless it is added to this list.
                    this.lblEquipmentsTree.ForeColor         = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblGroup.ForeColor                  = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblSequence.ForeColor               = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblEasinessPlayBack.ForeColor       = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblSearch.ForeColor                 = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblDownLoad.ForeColor               = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblAlarmNotice.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblTroubleNotice.ForeColor          = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblNWTroubleNotice.ForeColor        = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReversehighSpeedPlay.ForeColor   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReverseSkip.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReverseJump.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReverseSceneSending.ForeColor    = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblZoom.ForeColor                   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblFocus.ForeColor                  = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblAuto.ForeColor                   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblLuminosity.ForeColor             = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblPreset.ForeColor                 = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblAux.ForeColor                    = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblInputText.ForeColor              = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblSpeedAdjust.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblRecording.ForeColor              = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReversehighSpeedPlay.ForeColor   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReverseSkip.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReversePlay.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblPlay.ForeColor                   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblSkip.ForeColor                   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblHighSpeedPlay.ForeColor          = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReverseJump.ForeColor            = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblReverseSceneSending.ForeColor    = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblTemporaryStop.ForeColor          = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblStop.ForeColor                   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblSceneSending.ForeColor           = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblJump.ForeColor                   = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblJumpInterval.ForeColor           = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblFromDateTime.ForeColor           = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblToDateTime.ForeColor             = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    // Check boxes are recoloured the same way as the labels, because their text
                    // sits on the same recoloured panels.
                    this.chkViewer.ForeColor                 = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.chkReservedSD.ForeColor             = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.chkAudio.ForeColor                  = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.chkSdPlay.ForeColor                 = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    // The colon labels separate the hour and minute fields of the download and
                    // playback time inputs. They need the same black text, or they would stand out
                    // against the grey background.
                    this.lblSearchResult.ForeColor           = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblDownloadColon1.ForeColor         = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblDownloadColon2.ForeColor         = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblDownloadColon3.ForeColor         = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblDownloadColon4.ForeColor         = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000
                    this.lblEasinessPlayBackTimeColon.ForeColor = Color.FromArgb(unchecked((int)(0xFF000000)));  // #FF000000

                    // The same culture rule as the Blue branch, but using the s_ (silver)
                    // resources: "ja" selects the _J images, and everything else, including null,
                    // selects the default ones.
                    switch (SettingData.Instance.Culture)
                    {
                        case "ja":
                            this.imgTab01CamOn = Resources.s_tab01_cam_on_J;
                            this.imgTab01CamOff = Resources.s_tab01_cam_off_J;
                            this.imgTab02HddOn = Resources.s_tab02_hdd_on_J;
                            this.imgTab02HddOff = Resources.s_tab02_hdd_off_J;
                            break;
                        case "en":
                        default:
                            this.imgTab01CamOn = Resources.s_tab01_cam_on;
                            this.imgTab01CamOff = Resources.s_tab01_cam_off;
                            this.imgTab02HddOn = Resources.s_tab02_hdd_on;
                            this.imgTab02HddOff = Resources.s_tab02_hdd_off;
                            break;
                    }
                    // These tab, panel and title images do not depend on culture, so they are set
                    // once, after the culture switch.
                    this.imgTab01NoneOff = Resources.s_tab01_none_off;
                    this.imgTab02NoneOff = Resources.s_tab02_none_off;

                    // The open and close images for the collapsible panels. The close image is
                    // also assigned below as the starting image of every panel header picture box.
                    this.imgOpenpanelOpen = Resources.s_openpanel_open;
                    this.imgOpenpanelClose = Resources.s_openpanel_close;

                    // Title images come in pairs, a normal image and a demo image, for each of the
                    // six title variants. Both sets are replaced, so whichever one is picked later
                    // stays silver.
                    this.imgTittleWvAsm100E1 = Resources.s_tittle_WV_ASM100;
                    this.imgTittleWvAsm100E2 = Resources.s_tittle_WV_ASM100L;
                    this.imgTittleDgAsm100L1 = Resources.s_tittle_DG_ASM100_L1;
                    this.imgTittleDgAsm100L2 = Resources.s_tittle_DG_ASM100_L2;
                    this.imgTittleDgAsm100L3 = Resources.s_tittle_DG_ASM100_L3;
                    this.imgTittleDgAsm100L4 = Resources.s_tittle_DG_ASM100_L4;
                    this.imgTittleWvAsm100E1Demo = Resources.demo_s_tittle_wvasm100;
                    this.imgTittleWvAsm100E2Demo = Resources.demo_s_tittle_asm100L;
                    this.imgTittleDgAsm100L1Demo = Resources.demo_s_tittle_dgasm100L1;
                    this.imgTittleDgAsm100L2Demo = Resources.demo_s_tittle_dgasm100L2;
                    this.imgTittleDgAsm100L3Demo = Resources.demo_s_tittle_dgasm100L3;
                    this.imgTittleDgAsm100L4Demo = Resources.demo_s_tittle_dgasm100L4;

                    // From here to the next blank block, fields are filled with silver versions of
                    // status, playback, step, copy, delete, record, alarm, error, SD, AM/PM,
                    // microphone and sound images. Assigning a field does not redraw anything;
                    // these images appear only when other code copies them onto a control.
                    this.imgT4 = Resources.s_t_4;
                    this.imgT16a = Resources.s_t_16a;

                    this.img3StaLive = Resources.s_3_sta_live;
                    this.img3StaPlay = Resources.s_3_sta_play;
                    this.img3StaPlay2 = Resources.s_3_sta_play2;
                    this.img3StaFf = Resources.s_3_sta_ff;
                    this.img3StaFf2 = Resources.s_3_sta_ff2;
                    this.img3StaPause = Resources.s_3_sta_pause;

                    this.imgsdPlay = Resources.s_sd_play;
                    this.imgsdPlay2 = Resources.s_sd_play2;
                    this.imgsdFf = Resources.s_sd_ff;
                    this.imgsdFf2 = Resources.s_sd_ff2;
                    this.imgsdPause = Resources.s_sd_pause;
                    // The eight step images, numbered 0 to 7, form one sequence. Only step0 is
                    // shown at the start (see picStep below), so all eight must be silver or the
                    // animation would mix styles.
                    this.img3StaStep0 = Resources.s_3_sta_step0;
                    this.img3StaStep1 = Resources.s_3_sta_step1;
                    this.img3StaStep2 = Resources.s_3_sta_step2;
                    this.img3StaStep3 = Resources.s_3_sta_step3;
                    this.img3StaStep4 = Resources.s_3_sta_step4;
                    this.img3StaStep5 = Resources.s_3_sta_step5;
                    this.img3StaStep6 = Resources.s_3_sta_step6;
                    this.img3StaStep7 = Resources.s_3_sta_step7;
                    this.img3StaCopyOff = Resources.s_3_sta_copy_off;
                    this.img3StaCopy = Resources.s_3_sta_copy;
                    this.img3StaDeleOff = Resources.s_3_sta_dele_off;
                    this.img3StaDele = Resources.s_3_sta_dele;
                    this.img3StaRecOff = Resources.s_3_sta_rec_off;
                    this.img3StaRec01 = Resources.s_3_sta_rec_01;

                    // Alarm and error each have a grey (_g) image and an active image. The grey
                    // ones are the starting images of picAlarm and picError below.
                    this.imgALMg = Resources.s_ALM_g;
                    this.imgALM = Resources.s_ALM;

                    this.imgERRg = Resources.s_ERR_g;
                    this.imgERR = Resources.s_ERR;

                    this.imgSDblue = Resources.s_SD_blue;
                    this.imgSDred = Resources.s_SD_red;

                    this.img3Sta = Resources.s_3_sta;
                    this.img3DateAm = Resources.s_3_date_am;
                    this.img3DatePm = Resources.s_3_date_pm;

                    // The microphone and sound groups each have three states: normal, mute and a
                    // grey unavailable image. Each state is stored in a field here and also
                    // assigned directly to its own picture box further down.
                    this.imgMic = Resources.s_mic;
                    this.imgMicMute = Resources.s_mic_mute;
                    this.imgMicMuteg = Resources.s_mic_mute_gout;

                    this.imgSound = Resources.s_sound;
                    this.imgSoundMute = Resources.s_sound_mute;
                    this.imgSoundMuteg = Resources.s_sound_gout;
                    this.imgT0901 = Resources.s_t_09_01;
                    this.imgT0902 = Resources.s_t_09_02;

                    // Unlike the fields above, these assignments change images that are already
                    // shown, so the toolbar and picture boxes switch to silver right away. Each
                    // control gets its idle image: grey buttons, closed panels, the "off" copy,
                    // delete and record images, step0, the grey alarm and error images, and AM for
                    // the date.
                    tbrStillPicturePreservation.Image = Resources.s_t_DVI;
                    tbrPrint.Image = Resources.s_t_print;
                    tbrLogOff.Image = Resources.s_t_logout;
                    tbrOneDisplayMode.Image = Resources.s_t_OneDisplay;
                    tbrSelectFrameDisplayMode.Image = Resources.s_t_SelectDisplay;
                    tbrStrokesSwitch1.Image = Resources.s_t_1;
                    tbrStrokesSwitch4A.Image = Resources.s_t_16a;
                    tbrStrokesSwitch4B.Image = Resources.s_t_16b;
                    tbrStrokesSwitch4C.Image = Resources.s_t_16c;
                    tbrStrokesSwitch4D.Image = Resources.s_t_16d;
                    tbrStrokesSwitch9.Image = Resources.s_t_9;
                    tbrStrokesSwitch16.Image = Resources.s_t_16;
                    tbrFullScreen.Image = Resources.s_t_enlarged;
                    tbrSearch.Image = Resources.s_t_search;
                    tbrPlugin.Image = Resources.s_t_plugin;
                    // picSdBackup starts with the blue SD image, the same resource stored in
                    // imgSDblue, so code that later swaps between imgSDblue and imgSDred starts
                    // from a matching image.
                    picSdBackup.Image = Resources.s_SD_blue;
                    picAmPm.Image = Resources.s_3_date_am;
                    picDelete.Image = Resources.s_3_sta_dele_off;
                    picCopy.Image = Resources.s_3_sta_copy_off;
                    picStep.Image = Resources.s_3_sta_step0;
                    picState.Image = Resources.s_3_sta;
                    picRec.Image = Resources.s_3_sta_rec_off;
                    picError.Image = Resources.s_ERR_g;
                    picAlarm.Image = Resources.s_ALM_g;
                    picTitleAS100.Image = Resources.s_tittle_WV_ASM100;
                    picNWTroubleNotice.Image = Resources.s_openpanel_close;
                    picTroubleNotice.Image = Resources.s_openpanel_close;
                    picAlarmNotice.Image = Resources.s_openpanel_close;
                    picDownloadStart.Image = Resources.s_b_gray_s;
                    picDownLoad.Image = Resources.s_openpanel_close;
                    picReSearch.Image = Resources.s_b_gray_s;
                    picSearch.Image = Resources.s_openpanel_close;
                    picGoToDate.Image = Resources.s_b_gray_s;
                    picGoToLast.Image = Resources.s_b_gray_s;
                    picEasinessPlayBack.Image = Resources.s_openpanel_close;
                    picSequenceStart.Image = Resources.s_b_gray_s;
                    picSequence.Image = Resources.s_openpanel_close;
                    picGroup.Image = Resources.s_openpanel_close;
                    picEquipmentsTree.Image = Resources.s_openpanel_close;
                    // Many picture buttons share the single s_b_set image, so they keep their
                    // designer layout and look the same while only their colouring changes.
                    picRegistrationPreset.Image = Resources.s_b_set;
                    picCloseAux.Image = Resources.s_b_set;
                    picOpenAux.Image = Resources.s_b_set;
                    picUpLuminosity.Image = Resources.s_b_set;
                    picNormalLuminosity.Image = Resources.s_b_set;
                    picDownLuminosity.Image = Resources.s_b_set;
                    picSetPreset.Image = Resources.s_b_set;
                    picFarFocus.Image = Resources.s_b_set;
                    picNearFocus.Image = Resources.s_b_set;
                    picAutoFocus.Image = Resources.s_b_set;
                    picStopAuto.Image = Resources.s_b_set;
                    picStartAuto.Image = Resources.s_b_set;
                    // The zoom buttons have their own up, reset and down images instead of the
                    // shared set button.
                    picPlusZoom.Image = Resources.s_btn_zoom_up;
                    picResetZoom.Image = Resources.s_btn_zoom_reset;
                    picMinusZoom.Image = Resources.s_btn_zoom_down;
                    // For the record and playback controls, the image names do not map one-to-one
                    // to the control names: the stop control gets s_7_but_rec and the start
                    // control gets s_7_but_rec2. Reverse and forward play also use paired images.
                    // Check each line against the matching resource before editing, not by
                    // pattern.
                    picRecordingStop.Image = Resources.s_7_but_rec;
                    picRecordingStart.Image = Resources.s_7_but_rec2;
                    picInputText.Image = Resources.s_b_gray_s;
                    picSpeedDown.Image = Resources.s_SpeedDown;
                    picSpeedup.Image = Resources.s_SpeedUp;
                    picHighSpeedPlay.Image = Resources.s_7_but_ff2;
                    picJump.Image = Resources.s_jump2;
                    picSkip.Image = Resources.s_7_but_skip;
                    picReverseSkip.Image = Resources.s_7_but_skip2;
                    picReverseJump.Image = Resources.s_jump;
                    picReverseSceneSending.Image = Resources.s_7_but_sp2;
                    picTemporaryStop.Image = Resources.s_7_but_pause;
                    picStop.Image = Resources.s_7_but_stop;
                    picSceneSending.Image = Resources.s_7_but_sp;
                    picReversePlay.Image = Resources.s_7_but_play;
                    picPlay.Image = Resources.s_7_but_play2;
                    picReverseHighSpeedPlay.Image = Resources.s_7_but_ff;
                    // The tabs start with the camera tab on and the HDD tab off, the same pairing
                    // as the imgTab01CamOn and imgTab02HddOff fields filled above.
                    picHddTab.Image = Resources.s_tab02_hdd_off;
                    picCamTab.Image = Resources.s_tab01_cam_on;
                    picRecording.Image = Resources.s_7_but_scroll;
                    // The pan/tilt control image is replaced here. PanTiltHitCheck describes the
                    // regions of this control (eight arrows, four circle sides and a centre
                    // square), so a new image must keep that layout.
                    picPanTilt.Image = Resources.s_cntl;
                    picGradation.Image = Resources.s_menuber_grd;
                    picDateTimeStatus.Image = Resources.s_3_area_date;
                    picRecorderAndCamName.Image = Resources.s_3_area_date;
                    picMic.Image = Resources.s_mic;
                    picMicMute.Image = Resources.s_mic_mute;
                    picMicGray.Image = Resources.s_mic_mute_gout;
                    picSound.Image = Resources.s_sound;
                    picSoundMute.Image = Resources.s_sound_mute;
                    picSoundGray.Image = Resources.s_sound_gout;
                    // The three buzzer-stop buttons start grey, like the other action buttons in
                    // this branch.
                    picAlarmLogBuzzerStop.Image = Resources.s_b_gray_s;
                    picTroubleNoticeBuzzerStop.Image = Resources.s_b_gray_s;
                    picNwAlarmNoticeBuzzerStop.Image = Resources.s_b_gray_s;
                    break;
                // Designs other than Blue and Silver leave every colour and image as the designer
                // set them.
                default:
                    break;
            }
        }

        /// <summary>
        /// 背景色を変更する
        /// </summary>
        /// <param name="baseControl">ベースのコントロール</param>
        /// <param name="beforeColor">変更前の色</param>
        /// <param name="afterColor">変更後の色</param>
        private void ChageBackColor(Control.ControlCollection baseControl, uint beforeColor, uint afterColor)
        {
            // A depth-first walk. Each control is checked and recoloured before its children are
            // visited. Ambient colour is an unset WinForms BackColor that reports the parent's
            // colour. A child with ambient colour therefore follows its recoloured parent and no
            // longer matches beforeColor, so it is not changed a second time.
            foreach (Control res in baseControl)
            {
                // The match uses Color equality. That compares the stored ARGB value and also
                // whether the colour is a named or system colour, so a control set to a named
                // colour does not match even if its ARGB value is equal. The uint-to-int cast here
                // is a runtime conversion in the default unchecked context: 0xFF223F5F wraps to
                // -14532769, which still gives alpha 255.
                if (res.BackColor == Color.FromArgb((int)beforeColor))
                {
                    // Only BackColor changes. ForeColor, images and non-control properties such as
                    // calendar title colours stay as they were, which is why the caller sets those
                    // separately.
                    res.BackColor = Color.FromArgb((int)afterColor);
                }
                // The count check only skips calls that would find no children. Recursion depth
                // equals the nesting depth of the form's containers.
                if (res.Controls.Count > 0)
                {
                    // Children are walked with the same colour pair, so one call recolours a whole
                    // nested subtree.
                    ChageBackColor(res.Controls, beforeColor, afterColor);
                }
            }
        }
        #endregion
        #region 特定カメラに対して地図上のアイコンを変更
        /// <summary>
        /// 特定カメラに対して地図上のアイコンを変更
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="map">対象マップ</param>
        private delegate void SetAlarmMapCameraIconDelegate(int cameraId, bool map);
        #endregion
        #region 特定カメラに対して地図上のアイコンをリセット
        /// <summary>
        /// 特定カメラに対して地図上のアイコンをリセット
        /// </summary>
        /// <param name="cameraId">カメラ制御用ObjectID</param>
        private delegate void ResetAlarmMapCameraIconDelegate(int cameraId);
        #endregion
        #region 特定カメラに対して地図上のアイコンをリセット
        /// <summary>
        /// 特定カメラに対して地図上のアイコンをリセット
        /// </summary>
        /// <param name="cameraId">カメラ制御用ObjectID</param>
        /// <param name="resetType">アイコンリセット種類</param>
        private delegate void ResetMapCameraIconDelegate(int cameraId, MapForm.CamreIconResetType resetType);
        #endregion

        /// <summary>
        /// Static, so a single value is shared by every MainForm instance rather than one per
        /// window. It starts as Rectangle.Empty: zero position and zero size.
        /// </summary>
        private static Rectangle _circleRect = Rectangle.Empty;
    }
}
