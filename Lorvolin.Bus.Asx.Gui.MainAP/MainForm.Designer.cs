namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.FW.Account;

    public partial class MainForm
    {
        /// <summary>コンポーネント</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>コンテキストメニュー</summary>
        private System.Windows.Forms.ContextMenuStrip cmnSearchResult;
        /// <summary>再生コンテキスト</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnSearchResultGroupPlay;
        /// <summary>ダウンロードコンテキスト</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnSearchResultDownload;
        /// <summary>メニューストリップ</summary>
        private System.Windows.Forms.MenuStrip mnuMain;
        /// <summary>ファイルメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        /// <summary>静止画保存メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStillPicturePreservation;
        /// <summary>Print menu item</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPrint;
        private System.Windows.Forms.ToolStripSeparator mnuSeparator1;
        /// <summary>ログオフメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuLogOff;
        /// <summary>終了メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        /// <summary>表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuIndication;
        /// <summary>コントロールパネル表示チェックメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuControlPanel;
        /// <summary>操作パネル表示チェックメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuOperationPanel;
        /// <summary>ステータス表示チェックメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStatusIndication;
        /// <summary>AVMDインフォメーションメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdInfo;
        /// <summary>AVMD枠のみ</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame;
        /// <summary>AVMD矢印表示</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuAvmdTraceLine;
        /// <summary>カメラ切り替えチェックメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuCameraSelectDisplayMode;
        /// <summary>1カメラ表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuOneDisplayMode;
        /// <summary>カメラ切り替え表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSelectFrameDisplayMode;
        /// <summary>ストロークスイッチメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch;
        /// <summary>1カメラ表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch1;
        /// <summary>4カメラA表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4A;
        /// <summary>4カメラB表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4B;
        /// <summary>4カメラC表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4C;
        /// <summary>4カメラD表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch4D;
        /// <summary>9カメラ表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch9;
        /// <summary>16カメラ表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuStrokesSwitch16;
        /// <summary>フルスクリーンメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuFullScreen;
        /// <summary>モニタ表示メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoringScreen;
        /// <summary>マップフォームメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuMapForm;
        /// <summary>プラグインメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuPlugin;
        /// <summary>操作メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSearch;
        /// <summary>メディア検索メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuSearchForm;
        /// <summary>ヘルプメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        /// <summary>バージョン情報メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem mnuVersionInfomation;
        /// <summary>ツールバー</summary>
        private System.Windows.Forms.ToolStrip tbrMain;
        private System.Windows.Forms.ToolStripButton tbrStillPicturePreservation;
        private System.Windows.Forms.ToolStripButton tbrPrint;
        private System.Windows.Forms.ToolStripButton tbrLogOff;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tbrOneDisplayMode;
        private System.Windows.Forms.ToolStripButton tbrSelectFrameDisplayMode;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch1;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4A;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4B;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4C;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch4D;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch9;
        private System.Windows.Forms.ToolStripButton tbrStrokesSwitch16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbrFullScreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tbrSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tbrPlugin;
        /// <summary>  画面下部ステータスバー</summary>
        private System.Windows.Forms.Panel pnlStatusBar;
        /// <summary>時計(AM／PM)アイコン</summary>
        private System.Windows.Forms.PictureBox picAmPm;
        /// <summary>再生／一時停止状態ラベル</summary>
        private System.Windows.Forms.Label lblDateTimeStatus;
        /// <summary>ステータス</summary>
        private System.Windows.Forms.Label lblRecorderAndCamName;
        /// <summary>ステータス部左グラデーション</summary>
        private System.Windows.Forms.PictureBox picGradation;
        /// <summary>ステータスアイコン</summary>
        private System.Windows.Forms.PictureBox picDateTimeStatus;
        /// <summary>選択中カメラ名表示</summary>
        private System.Windows.Forms.PictureBox picRecorderAndCamName;
        /// <summary>SD記録</summary>
        private System.Windows.Forms.PictureBox picSdBackup;
        /// <summary>ステータスアイコン(削除)</summary>
        private System.Windows.Forms.PictureBox picDelete;
        /// <summary>ステータスアイコン(複写)</summary>
        private System.Windows.Forms.PictureBox picCopy;
        /// <summary>ステータスアイコン(ステップ再生)</summary>
        private System.Windows.Forms.PictureBox picStep;
        /// <summary>ステータスアイコン(録画)</summary>
        private System.Windows.Forms.PictureBox picRec;
        /// <summary>ステータスアイコン(障害)</summary>
        private System.Windows.Forms.PictureBox picError;
        /// <summary>ステータスアイコン(アラーム)</summary>
        private System.Windows.Forms.PictureBox picAlarm;
        /// <summary>AS-100表示画像</summary>
        private System.Windows.Forms.PictureBox picTitleAS100;

        #region 表示設定のコンテキストメニュー
        /// <summary>コンテキストメニュー</summary>
        private System.Windows.Forms.ContextMenuStrip cmnVolume;
        /// <summary>コンテキスト音量大メニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeUp;
        /// <summary>コンテキスト音量標準メニューのインスタンスを宣言します。</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeNormal;
        /// <summary>コンテキスト音量小メニューのインスタンスを宣言します。</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnVolumeDown;
        /// <summary>音声状態アイコンのインスタンスを宣言します。</summary>
        private System.Windows.Forms.PictureBox picState;
        /// <summary>マイクの再生中アニメーションのインスタンスを宣言します。</summary>
        private System.Windows.Forms.PictureBox picMic;
        /// <summary>マイクの再生停止中アニメーションのアイコンを宣言します。</summary>
        private System.Windows.Forms.PictureBox picMicMute;
        /// <summary>灰色のマイク</summary>
        private System.Windows.Forms.PictureBox picMicGray;
        /// <summary>スピーカの再生中アニメーションのインスタンスを宣言します。</summary>
        private System.Windows.Forms.PictureBox picSound;
        /// <summary>スピーカの再生停止中アイコンのインスタンを宣言します。</summary>
        private System.Windows.Forms.PictureBox picSoundMute;
        /// <summary>灰色のスピーカ</summary>
        private System.Windows.Forms.PictureBox picSoundGray;
        #endregion

        /// <summary>画面上部</summary>
        private System.Windows.Forms.TableLayoutPanel tlpControl;

        /// <summary>ネットワーク障害</summary>
        private System.Windows.Forms.Panel pnlNwAlarmNotice;
        /// <summary>Panel Nw Alarm Notice Details</summary>
        private System.Windows.Forms.Panel pnlNwTroubleNoticeDetails;
        /// <summary>Label NW Alarm Notice Buzzer Stop</summary>
        private System.Windows.Forms.Label lblNwAlarmNoticeBuzzerStop;
        /// <summary>Picture Box Nw Alarm Notice Buzzer Stop</summary>
        private System.Windows.Forms.PictureBox picNwAlarmNoticeBuzzerStop;
        /// <summary>ネットワーク障害発生リスト</summary>
        private System.Windows.Forms.ListView lvwNwAlarmNotice;
        /// <summary>Column Header Date (NW Alarm)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader13;
        /// <summary>Column Header Place (NW Alarm)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader14;
        /// <summary>Column Header Content (NW Alarm)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader15;
        /// <summary>Column Header Occurrence (NW Alarm)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader16;
        /// <summary>ネットワーク障害発生タイトル</summary>
        private System.Windows.Forms.Panel pnlNwAlarmNoticeTitle;
        /// <summary>ネットワーク障害発生</summary>
        private System.Windows.Forms.Label lblNWTroubleNotice;
        /// <summary>ネットワーク障害発生</summary>
        private System.Windows.Forms.PictureBox picNWTroubleNotice;
        #region 障害発生リスト
        /// <summary>障害</summary>
        private System.Windows.Forms.Panel pnlTroubleNotice;
        /// <summary>Panel Trouble Notice Details</summary>
        private System.Windows.Forms.Panel pnlTroubleNoticeDetails;
        /// <summary>Label Trouble Notice Buzzer Stop</summary>
        private System.Windows.Forms.Label lblTroubleNoticeBuzzerStop;
        /// <summary>Picture Box Trouble Notice Buzzer Stop</summary>
        private System.Windows.Forms.PictureBox picTroubleNoticeBuzzerStop;
        /// <summary>障害発生リスト</summary>
        private System.Windows.Forms.ListView lvwTroubleNotice;
        /// <summary>コラム_日付(障害)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader5;
        /// <summary>コラム_場所(障害)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>コラム_内容(障害)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader7;
        /// <summary>コラム_発生(障害)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader8;
        /// <summary>障害発生タイトル</summary>
        private System.Windows.Forms.Panel pnlTroubleNoticeTitle;
        /// <summary>障害発生</summary>
        private System.Windows.Forms.Label lblTroubleNotice;
        /// <summary>障害発生</summary>
        private System.Windows.Forms.PictureBox picTroubleNotice;
        #endregion
        #region アラーム通知ログ
        /// <summary>アラーム</summary>
        private System.Windows.Forms.Panel pnlAlarmNotice;
        /// <summary>Panel Alarm Notice Details</summary>
        private System.Windows.Forms.Panel pnlAlarmNoticeDetails;
        /// <summary>Label Alarm Log Buzzer Stop</summary>
        private System.Windows.Forms.Label lblAlarmLogBuzzerStop;
        /// <summary>Picture Box Alarm Log Buzzer Stop</summary>
        private System.Windows.Forms.PictureBox picAlarmLogBuzzerStop;
        /// <summary>アラーム通知ログリスト</summary>
        private System.Windows.Forms.ListView lvwAlarmLog;
        /// <summary>コラム_日付(アラーム)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader9;
        /// <summary>コラム_場所(アラーム)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader10;
        /// <summary>コラム_内容(アラーム)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader11;
        /// <summary>コラム_発生(アラーム)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader12;
        /// <summary>アラームログ表示用イメージリスト</summary>
        private System.Windows.Forms.ImageList imageListAlarmNotice;
        /// <summary>アラーム通知ログタイトル</summary>
        private System.Windows.Forms.Panel pnlAlarmNoticeTitle;
        /// <summary>アラーム通知ログ</summary>
        private System.Windows.Forms.Label lblAlarmNotice;
        /// <summary>アラーム通知ログ</summary>
        private System.Windows.Forms.PictureBox picAlarmNotice;
        #endregion
        #region 再生／ダウンロード
        /// <summary>Panel Download</summary>
        private System.Windows.Forms.Panel pnlDownload;
        /// <summary>書込み</summary>
        private System.Windows.Forms.Panel pnlDownloadDetails;
        /// <summary>音声(ダウンロード)</summary>
        private System.Windows.Forms.CheckBox chkAudio;
        /// <summary>開始</summary>
        private System.Windows.Forms.Label lblDownloadStart;
        /// <summary>開始</summary>
        private System.Windows.Forms.PictureBox picDownloadStart;
        /// <summary>Label(DownLoad) Colon2</summary>
        private System.Windows.Forms.Label lblDownloadColon2;
        /// <summary>Label(DownLoad) Colon3</summary>
        private System.Windows.Forms.Label lblDownloadColon3;
        /// <summary>Label(DownLoad) Colon4</summary>
        private System.Windows.Forms.Label lblDownloadColon4;
        /// <summary>Label(DownLoad) Colon1</summary>
        private System.Windows.Forms.Label lblDownloadColon1;
        /// <summary>ビューア(ダウンロード)</summary>
        private System.Windows.Forms.CheckBox chkViewer;
        /// <summary>To Sec(DownLoad)</summary>
        private System.Windows.Forms.ComboBox cboDownloadToSec;
        /// <summary>From Sec(DownLoad)</summary>
        private System.Windows.Forms.ComboBox cboDownloadFromSec;
        /// <summary>SD(ダウンロード)</summary>
        private System.Windows.Forms.CheckBox chkReservedSD;
        /// <summary>コンボボックス_To_Min(ダウンロード)</summary>
        private System.Windows.Forms.ComboBox cboDownloadToMinute;
        /// <summary>コンボボックス_To_Hour(ダウンロード)</summary>
        private System.Windows.Forms.ComboBox cboDownloadToHour;
        /// <summary>コンボボックス_From_Min(ダウンロード)</summary>
        private System.Windows.Forms.ComboBox cboDownloadFromMinute;
        /// <summary>コンボボックス_From_Hour(ダウンロード)</summary>
        private System.Windows.Forms.ComboBox cboDownloadFromHour;
        /// <summary>To Date(DownLoad)</summary>
        private System.Windows.Forms.DateTimePicker dtpDownloadToDate;
        /// <summary>dtp_From_Year(ダウンロード)</summary>
        private System.Windows.Forms.DateTimePicker dtpDownloadFromDate;
        /// <summary>To(DOWNLOAD)</summary>
        private System.Windows.Forms.Label lblToDateTime;
        /// <summary>From(DOWNLOAD)</summary>
        private System.Windows.Forms.Label lblFromDateTime;
        /// <summary>Download_機器ツリー</summary>
        private System.Windows.Forms.TreeView tvwDownload;
        /// <summary>各種ノード画像</summary>
        private System.Windows.Forms.ImageList imageListEquipmentTree;

        /// <summary>機器ツリー－タイトル</summary>
        private System.Windows.Forms.Panel pnlDownloadTitle;
        /// <summary>書込みタイトル</summary>
        private System.Windows.Forms.Label lblDownLoad;
        /// <summary>書込みタイトル</summary>
        private System.Windows.Forms.PictureBox picDownLoad;
        #endregion

        #region 検索条件／検索結果
        /// <summary>検索条件／検索結果</summary>
        private System.Windows.Forms.Panel pnlSearch;
        /// <summary>Panel Search Details</summary>
        private System.Windows.Forms.Panel pnlSearchDetails;
        /// <summary>検索結果一覧</summary>
        private System.Windows.Forms.ListView lvwSearchResult;
        /// <summary>コラム_親(検索結果)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        /// <summary>コラム_カメラ(検索結果)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>コラム_開始(検索結果)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>コラム_終了(検索結果)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader4;
        /// <summary>Column Start Time</summary>
        private System.Windows.Forms.ColumnHeader columnHeader18;
        /// <summary>検索結果</summary>
        private System.Windows.Forms.Label lblSearchResult;
        /// <summary>再検索</summary>
        private System.Windows.Forms.Label lblReSearch;
        /// <summary>再検索</summary>
        private System.Windows.Forms.PictureBox picReSearch;
        /// <summary>検索条件／検索結果タイトル</summary>
        private System.Windows.Forms.Panel pnlSearchTitle;
        /// <summary>検索条件／検索結果</summary>
        private System.Windows.Forms.Label lblSearch;
        /// <summary>検索条件／検索結果</summary>
        private System.Windows.Forms.PictureBox picSearch;
        #endregion

        #region 簡易／シーケンス
        private System.Windows.Forms.Panel pnlEasinessPlayBack;
        /// <summary>Table</summary>
        private System.Windows.Forms.Panel pnlEasynessPlayBackDetails;
        /// <summary>指定日時へ移動</summary>
        private System.Windows.Forms.Label lblGoToDate;
        /// <summary>指定日時へ移動</summary>
        private System.Windows.Forms.PictureBox picGoToDate;
        /// <summary>最新へ移動</summary>
        private System.Windows.Forms.Label lblGoToLast;
        /// <summary>最新へ移動</summary>
        private System.Windows.Forms.PictureBox picGoToLast;
        /// <summary>時刻指定の表示切替チェック</summary>
        private System.Windows.Forms.CheckBox chkSdPlay;
        /// <summary>Label Easiness Play Back Time Colon</summary>
        private System.Windows.Forms.Label lblEasinessPlayBackTimeColon;
        /// <summary>Combo Box Easiness Play Back Min</summary>
        private System.Windows.Forms.ComboBox cboEasinessPlayBackMinute;
        /// <summary>Combo Box Easiness Play Back Hour</summary>
        private System.Windows.Forms.ComboBox cboEasinessPlayBackHour;
        /// <summary>カレンダ</summary>
        private System.Windows.Forms.MonthCalendar monthCalendar;
        /// <summary>Title</summary>
        private System.Windows.Forms.Panel pnlEasynessPlayBackTitle;
        private System.Windows.Forms.Label lblEasinessPlayBack;
        private System.Windows.Forms.PictureBox picEasinessPlayBack;
        private System.Windows.Forms.Panel pnlSequence;
        /// <summary>Table</summary>
        private System.Windows.Forms.Panel pnlSequenceDetails;
        /// <summary>シーケンス</summary>
        private System.Windows.Forms.Label lblSequenceStart;
        /// <summary>シーケンス</summary>
        private System.Windows.Forms.PictureBox picSequenceStart;
        /// <summary>コンボ_セット間隔時間(シーケンス)</summary>
        private System.Windows.Forms.ComboBox cboSequenceInterval;
        /// <summary>コンボ_カメラ選択(シーケンス)</summary>
        private System.Windows.Forms.ComboBox cboSequenceSelection;
        /// <summary>Title</summary>
        private System.Windows.Forms.Panel pnlSequenceTitle;
        private System.Windows.Forms.Label lblSequence;
        private System.Windows.Forms.PictureBox picSequence;
        #endregion

        #region グループ
        /// <summary>グループ</summary>
        private System.Windows.Forms.Panel pnlGroup;
        /// <summary>Panel Group Details</summary>
        private System.Windows.Forms.Panel pnlGroupDetails;
        /// <summary>グループ一覧</summary>
        private System.Windows.Forms.ListView lvwGroup;
        /// <summary>コラム_グループ名(グループ機器一覧)</summary>
        private System.Windows.Forms.ColumnHeader columnHeader17;
        /// <summary>グループリスト表示用イメージリスト</summary>
        private System.Windows.Forms.ImageList imageListGroupList;
        /// <summary>グループ</summary>
        private System.Windows.Forms.Panel pnlGroupTitle;
        /// <summary>Label(Group) Name</summary>
        private System.Windows.Forms.Label lblGroup;
        /// <summary>Picture Box(Group) Name</summary>
        private System.Windows.Forms.PictureBox picGroup;
        /// <summary>機器ツリー</summary>
        private System.Windows.Forms.Panel pnlEquipmentsTree;
        /// <summary>Panel EquipmentTree Details</summary>
        private System.Windows.Forms.Panel pnlEquipmentTreeDetails;
        /// <summary>機器ツリー</summary>
        private System.Windows.Forms.TreeView tvwEquipments;

        /// <summary>Panel EquipmentTree Title</summary>
        private System.Windows.Forms.Panel pnlEquipmentTreeTitle;
        /// <summary>機器ツリー</summary>
        private System.Windows.Forms.Label lblEquipmentsTree;
        /// <summary>機器ツリー</summary>
        private System.Windows.Forms.PictureBox picEquipmentsTree;
        #endregion

        #region 操作パネル共通
        /// <summary>Panel Operation</summary>
        private System.Windows.Forms.Panel pnlOperation;
        /// <summary>Panel Cam Operation</summary>
        private System.Windows.Forms.Panel pnlCamOperation;
        /// <summary>プリセットセット実行</summary>
        private System.Windows.Forms.Label lblRegistrationPreset;
        /// <summary>プリセットセット実行</summary>
        private System.Windows.Forms.PictureBox picRegistrationPreset;
        /// <summary>Panel Aux</summary>
        private System.Windows.Forms.Panel pnlAux;
        /// <summary>Combo Box Aux</summary>
        private System.Windows.Forms.ComboBox cboAux;
        /// <summary>Label Open Aux</summary>
        private System.Windows.Forms.Label lblOpenAux;
        /// <summary>Label Close Aux</summary>
        private System.Windows.Forms.Label lblCloseAux;
        /// <summary>ラベル_Aux</summary>
        private System.Windows.Forms.Label lblAux;
        /// <summary>Picture Box Close Aux</summary>
        private System.Windows.Forms.PictureBox picCloseAux;
        /// <summary>Picture Box Open Aux</summary>
        private System.Windows.Forms.PictureBox picOpenAux;
        /// <summary>Panel Luminosity</summary>
        private System.Windows.Forms.Panel pnlLuminosity;
        private System.Windows.Forms.Label lblUpLuminosity;
        private System.Windows.Forms.Label lblDownLuminosity;
        private System.Windows.Forms.Label lblNormalLuminosity;
        /// <summary>輝度調整</summary>
        private System.Windows.Forms.Label lblLuminosity;
        private System.Windows.Forms.PictureBox picUpLuminosity;
        private System.Windows.Forms.PictureBox picNormalLuminosity;
        private System.Windows.Forms.PictureBox picDownLuminosity;
        /// <summary>Panel プリセット</summary>
        private System.Windows.Forms.Panel pnlPreset;
        /// <summary>コンボボックス_ラスタースキャンリスト(プリセット)</summary>
        private System.Windows.Forms.ComboBox cboPreset;
        /// <summary>プリセットセット登録</summary>
        private System.Windows.Forms.Label lblSetPreset;
        /// <summary>プリセットセット登録</summary>
        private System.Windows.Forms.PictureBox picSetPreset;
        /// <summary>プリセット名</summary>
        private System.Windows.Forms.Label lblPreset;
        /// <summary>Panel Focus</summary>
        private System.Windows.Forms.Panel pnlFocus;
        private System.Windows.Forms.Label lblFarFocus;
        private System.Windows.Forms.Label lblNearFocus;
        private System.Windows.Forms.Label lblAutoFocus;
        /// <summary>フォーカス調整</summary>
        private System.Windows.Forms.Label lblFocus;
        private System.Windows.Forms.PictureBox picFarFocus;
        private System.Windows.Forms.PictureBox picNearFocus;
        private System.Windows.Forms.PictureBox picAutoFocus;

        #region 自動コントロール操作
        /// <summary>Panel Auto</summary>
        private System.Windows.Forms.Panel pnlAuto;
        /// <summary>Combo Box Auto</summary>
        private System.Windows.Forms.ComboBox cboAuto;
        /// <summary>Label Start Auto</summary>
        private System.Windows.Forms.Label lblStartAuto;
        /// <summary>Label Stop Auto</summary>
        private System.Windows.Forms.Label lblStopAuto;
        /// <summary>ラベル_オート</summary>
        private System.Windows.Forms.Label lblAuto;
        /// <summary>Picture Box Stop Auto</summary>
        private System.Windows.Forms.PictureBox picStopAuto;
        /// <summary>Picture Box Auto Start</summary>
        private System.Windows.Forms.PictureBox picStartAuto;
        #endregion
        #endregion

        #region HDD操作パネル

        /// <summary>Panel Hdd Control</summary>
        private System.Windows.Forms.Panel pnlHddControl;
        private System.Windows.Forms.PictureBox picPanTilt;
        /// <summary>Panel Zoom</summary>
        private System.Windows.Forms.Panel pnlZoom;
        /// <summary>Picture Box Reset Zoom</summary>
        private System.Windows.Forms.PictureBox picResetZoom;
        /// <summary>ズーム</summary>
        private System.Windows.Forms.Label lblZoom;
        /// <summary>Picture Box Plus Zoom</summary>
        private System.Windows.Forms.PictureBox picPlusZoom;
        /// <summary>Picture Box Minus Zoom</summary>
        private System.Windows.Forms.PictureBox picMinusZoom;
        #endregion

        #region HDD/カメラタブ
        /// <summary>Panel Tab</summary>
        private System.Windows.Forms.Panel pnlOperationTab;
        /// <summary>★HDDタブ</summary>
        private System.Windows.Forms.PictureBox picHddTab;
        /// <summary>★Camタブ</summary>
        private System.Windows.Forms.PictureBox picCamTab;
        #endregion

        #region カメラ操作パネル
        /// <summary>HDD操作パネル</summary>
        private System.Windows.Forms.Panel pnlHddOperation;
        /// <summary>Panel Speed Adjust</summary>
        private System.Windows.Forms.Panel pnlSpeedAdjust;
        /// <summary>Picture Box Speedup</summary>
        private System.Windows.Forms.PictureBox picSpeedup;
        /// <summary>Picture Box Speed Down</summary>
        private System.Windows.Forms.PictureBox picSpeedDown;
        /// <summary>HDD操作パネル_速度調整初期スピード</summary>
        private System.Windows.Forms.Label lblSpeedAdjust;
        /// <summary>HDD操作パネル_録画</summary>
        private System.Windows.Forms.Panel pnlRecording;
        /// <summary>Panel</summary>
        private System.Windows.Forms.Panel pnl;
        /// <summary>Picture Box Recording Stop</summary>
        private System.Windows.Forms.PictureBox picRecordingStop;
        /// <summary>Picture Box Recording Start</summary>
        private System.Windows.Forms.PictureBox picRecordingStart;
        /// <summary>HDD操作パネル_録画</summary>
        private System.Windows.Forms.Label lblRecording;
        private System.Windows.Forms.PictureBox picRecording;

        /// <summary>Panel Input Text</summary>
        private System.Windows.Forms.Panel pnlInputText;
        /// <summary>Label InputText</summary>
        private System.Windows.Forms.Label lblInputText;
        /// <summary>Picture Box InputText</summary>
        private System.Windows.Forms.PictureBox picInputText;

        #region ストロークボタン
        /// <summary>Panel カメラ操作画面</summary>
        private System.Windows.Forms.Panel pnlCameraOperationDetails;
        /// <summary>ジャンプ間隔</summary>
        private System.Windows.Forms.ComboBox cboJumpInterval;
        private System.Windows.Forms.PictureBox picHighSpeedPlay;
        private System.Windows.Forms.PictureBox picJump;
        private System.Windows.Forms.PictureBox picSkip;
        private System.Windows.Forms.PictureBox picReverseSkip;
        private System.Windows.Forms.PictureBox picReverseJump;
        private System.Windows.Forms.PictureBox picReverseSceneSending;
        private System.Windows.Forms.PictureBox picTemporaryStop;
        private System.Windows.Forms.PictureBox picStop;
        private System.Windows.Forms.PictureBox picSceneSending;
        private System.Windows.Forms.PictureBox picReversePlay;
        /// <summary>再生／コマ送り／ｼｰﾝｻｰﾁ</summary>
        private System.Windows.Forms.PictureBox picPlay;
        /// <summary>間隔jump</summary>
        private System.Windows.Forms.Label lblJumpInterval;
        private System.Windows.Forms.Label lblTemporaryStop;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.Label lblSceneSending;
        /// <summary>Jump</summary>
        private System.Windows.Forms.Label lblJump;
        private System.Windows.Forms.Label lblReversePlay;
        /// <summary>再生／コマ送り／ｼｰﾝｻｰﾁ</summary>
        private System.Windows.Forms.Label lblPlay;
        /// <summary>Skip</summary>
        private System.Windows.Forms.Label lblSkip;
        private System.Windows.Forms.Label lblHighSpeedPlay;
        /// <summary>ﾘﾊﾞｰｽJump</summary>
        private System.Windows.Forms.Label lblReverseJump;
        private System.Windows.Forms.Label lblReverseSceneSending;
        /// <summary>ﾘﾊﾞｰｽSkip</summary>
        private System.Windows.Forms.Label lblReverseSkip;
        private System.Windows.Forms.Label lblReversehighSpeedPlay;
        /// <summary>HD600Xダイアログ_リバース倍速</summary>
        private System.Windows.Forms.PictureBox picReverseHighSpeedPlay;
        #endregion

        #region 画像表示エリア
        /// <summary>コンテキストメニュー</summary>
        private ContextMenuStrip cmnImageArea;
        /// <summary>静止画保存メニュー</summary>
        private ToolStripMenuItem cmnStillPicturePreservation;
        /// <summary>Print menu item</summary>
        private ToolStripMenuItem cmnPrint;
        #endregion

        #region 拡大表示
        /// <summary>拡大表示</summary>
        private ToolStripMenuItem cmnElectronicZoom;
        /// <summary>拡大表示1倍メニュー</summary>
        private ToolStripMenuItem cmnElectronicZoom1;
        /// <summary> 拡大表示2倍メニュー</summary>
        private ToolStripMenuItem cmnElectronicZoom2;
        /// <summary> 拡大表示4倍メニュー</summary>
        private ToolStripMenuItem cmnElectronicZoom4;
        #endregion
        /// <summary>Down Load</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnDownload;
        /// <summary>Clear</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnClear;
        /// <summary>施設画面イメージをメディアグループから取得、ロード</summary>
        private System.Windows.Forms.ImageList imageListGroupImage;
        /// <summary>ステータスIconチェック用タイマー</summary>
        private System.Windows.Forms.Timer tmrStatus;
        /// <summary>アラーム更新タイマー</summary>
        private System.Windows.Forms.Timer alarmUpdateTimer;
        /// <summary>RECボタン点滅</summary>
        private System.Windows.Forms.Timer RecButtonMovementTimer;
        /// <summary>UIPermissionController</summary>
        private UIPermissionController uiPermissionController1;
        #endregion
        /// <summary>イメージエリア</summary>
        private ImageAreaUC uiaImageArea;

        /// <summary>画面部品を生成し初期化します。</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cmnSearchResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnSearchResultGroupPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnSearchResultDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStillPicturePreservation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLogOff = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuControlPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOperationPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStatusIndication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdTraceLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCameraSelectDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOneDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectFrameDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4A = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4B = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4C = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch4D = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStrokesSwitch16 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFullScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitoringScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMapForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlugin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchForm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVersionInfomation = new System.Windows.Forms.ToolStripMenuItem();
            this.tbrMain = new System.Windows.Forms.ToolStrip();
            this.tbrStillPicturePreservation = new System.Windows.Forms.ToolStripButton();
            this.tbrPrint = new System.Windows.Forms.ToolStripButton();
            this.tbrLogOff = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrOneDisplayMode = new System.Windows.Forms.ToolStripButton();
            this.tbrSelectFrameDisplayMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrStrokesSwitch1 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4A = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4B = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4C = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch4D = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch9 = new System.Windows.Forms.ToolStripButton();
            this.tbrStrokesSwitch16 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrFullScreen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tbrPlugin = new System.Windows.Forms.ToolStripButton();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.picMicGray = new System.Windows.Forms.PictureBox();
            this.picState = new System.Windows.Forms.PictureBox();
            this.picMicMute = new System.Windows.Forms.PictureBox();
            this.picSoundGray = new System.Windows.Forms.PictureBox();
            this.picSoundMute = new System.Windows.Forms.PictureBox();
            this.picSound = new System.Windows.Forms.PictureBox();
            this.cmnVolume = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnVolumeUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolumeNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolumeDown = new System.Windows.Forms.ToolStripMenuItem();
            this.picMic = new System.Windows.Forms.PictureBox();
            this.picAmPm = new System.Windows.Forms.PictureBox();
            this.lblDateTimeStatus = new System.Windows.Forms.Label();
            this.lblRecorderAndCamName = new System.Windows.Forms.Label();
            this.picGradation = new System.Windows.Forms.PictureBox();
            this.picDateTimeStatus = new System.Windows.Forms.PictureBox();
            this.picRecorderAndCamName = new System.Windows.Forms.PictureBox();
            this.picSdBackup = new System.Windows.Forms.PictureBox();
            this.picDelete = new System.Windows.Forms.PictureBox();
            this.picCopy = new System.Windows.Forms.PictureBox();
            this.picStep = new System.Windows.Forms.PictureBox();
            this.picRec = new System.Windows.Forms.PictureBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.picAlarm = new System.Windows.Forms.PictureBox();
            this.picTitleAS100 = new System.Windows.Forms.PictureBox();
            this.tlpControl = new System.Windows.Forms.TableLayoutPanel();
            this.pnlNwAlarmNotice = new System.Windows.Forms.Panel();
            this.pnlNwTroubleNoticeDetails = new System.Windows.Forms.Panel();
            this.lblNwAlarmNoticeBuzzerStop = new System.Windows.Forms.Label();
            this.picNwAlarmNoticeBuzzerStop = new System.Windows.Forms.PictureBox();
            this.lvwNwAlarmNotice = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.pnlNwAlarmNoticeTitle = new System.Windows.Forms.Panel();
            this.lblNWTroubleNotice = new System.Windows.Forms.Label();
            this.picNWTroubleNotice = new System.Windows.Forms.PictureBox();
            this.pnlTroubleNotice = new System.Windows.Forms.Panel();
            this.pnlTroubleNoticeDetails = new System.Windows.Forms.Panel();
            this.lblTroubleNoticeBuzzerStop = new System.Windows.Forms.Label();
            this.picTroubleNoticeBuzzerStop = new System.Windows.Forms.PictureBox();
            this.lvwTroubleNotice = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.pnlTroubleNoticeTitle = new System.Windows.Forms.Panel();
            this.lblTroubleNotice = new System.Windows.Forms.Label();
            this.picTroubleNotice = new System.Windows.Forms.PictureBox();
            this.pnlAlarmNotice = new System.Windows.Forms.Panel();
            this.pnlAlarmNoticeDetails = new System.Windows.Forms.Panel();
            this.lblAlarmLogBuzzerStop = new System.Windows.Forms.Label();
            this.picAlarmLogBuzzerStop = new System.Windows.Forms.PictureBox();
            this.lvwAlarmLog = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.imageListAlarmNotice = new System.Windows.Forms.ImageList(this.components);
            this.pnlAlarmNoticeTitle = new System.Windows.Forms.Panel();
            this.lblAlarmNotice = new System.Windows.Forms.Label();
            this.picAlarmNotice = new System.Windows.Forms.PictureBox();
            this.pnlDownload = new System.Windows.Forms.Panel();
            this.pnlDownloadDetails = new System.Windows.Forms.Panel();
            this.chkAudio = new System.Windows.Forms.CheckBox();
            this.lblDownloadStart = new System.Windows.Forms.Label();
            this.picDownloadStart = new System.Windows.Forms.PictureBox();
            this.lblDownloadColon2 = new System.Windows.Forms.Label();
            this.lblDownloadColon3 = new System.Windows.Forms.Label();
            this.lblDownloadColon4 = new System.Windows.Forms.Label();
            this.lblDownloadColon1 = new System.Windows.Forms.Label();
            this.chkViewer = new System.Windows.Forms.CheckBox();
            this.cboDownloadToSec = new System.Windows.Forms.ComboBox();
            this.cboDownloadFromSec = new System.Windows.Forms.ComboBox();
            this.chkReservedSD = new System.Windows.Forms.CheckBox();
            this.cboDownloadToMinute = new System.Windows.Forms.ComboBox();
            this.cboDownloadToHour = new System.Windows.Forms.ComboBox();
            this.cboDownloadFromMinute = new System.Windows.Forms.ComboBox();
            this.cboDownloadFromHour = new System.Windows.Forms.ComboBox();
            this.dtpDownloadToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpDownloadFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblToDateTime = new System.Windows.Forms.Label();
            this.lblFromDateTime = new System.Windows.Forms.Label();
            this.tvwDownload = new System.Windows.Forms.TreeView();
            this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
            this.pnlDownloadTitle = new System.Windows.Forms.Panel();
            this.lblDownLoad = new System.Windows.Forms.Label();
            this.picDownLoad = new System.Windows.Forms.PictureBox();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.pnlSearchDetails = new System.Windows.Forms.Panel();
            this.lvwSearchResult = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.lblSearchResult = new System.Windows.Forms.Label();
            this.lblReSearch = new System.Windows.Forms.Label();
            this.picReSearch = new System.Windows.Forms.PictureBox();
            this.pnlSearchTitle = new System.Windows.Forms.Panel();
            this.lblSearch = new System.Windows.Forms.Label();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.pnlEasinessPlayBack = new System.Windows.Forms.Panel();
            this.pnlEasynessPlayBackDetails = new System.Windows.Forms.Panel();
            this.lblGoToDate = new System.Windows.Forms.Label();
            this.picGoToDate = new System.Windows.Forms.PictureBox();
            this.lblGoToLast = new System.Windows.Forms.Label();
            this.picGoToLast = new System.Windows.Forms.PictureBox();
            this.chkSdPlay = new System.Windows.Forms.CheckBox();
            this.lblEasinessPlayBackTimeColon = new System.Windows.Forms.Label();
            this.cboEasinessPlayBackMinute = new System.Windows.Forms.ComboBox();
            this.cboEasinessPlayBackHour = new System.Windows.Forms.ComboBox();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.pnlEasynessPlayBackTitle = new System.Windows.Forms.Panel();
            this.lblEasinessPlayBack = new System.Windows.Forms.Label();
            this.picEasinessPlayBack = new System.Windows.Forms.PictureBox();
            this.pnlSequence = new System.Windows.Forms.Panel();
            this.pnlSequenceDetails = new System.Windows.Forms.Panel();
            this.lblSequenceStart = new System.Windows.Forms.Label();
            this.picSequenceStart = new System.Windows.Forms.PictureBox();
            this.cboSequenceInterval = new System.Windows.Forms.ComboBox();
            this.cboSequenceSelection = new System.Windows.Forms.ComboBox();
            this.pnlSequenceTitle = new System.Windows.Forms.Panel();
            this.lblSequence = new System.Windows.Forms.Label();
            this.picSequence = new System.Windows.Forms.PictureBox();
            this.pnlGroup = new System.Windows.Forms.Panel();
            this.pnlGroupDetails = new System.Windows.Forms.Panel();
            this.lvwGroup = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.imageListGroupList = new System.Windows.Forms.ImageList(this.components);
            this.pnlGroupTitle = new System.Windows.Forms.Panel();
            this.lblGroup = new System.Windows.Forms.Label();
            this.picGroup = new System.Windows.Forms.PictureBox();
            this.pnlEquipmentsTree = new System.Windows.Forms.Panel();
            this.pnlEquipmentTreeDetails = new System.Windows.Forms.Panel();
            this.tvwEquipments = new System.Windows.Forms.TreeView();
            this.pnlEquipmentTreeTitle = new System.Windows.Forms.Panel();
            this.lblEquipmentsTree = new System.Windows.Forms.Label();
            this.picEquipmentsTree = new System.Windows.Forms.PictureBox();
            this.pnlOperation = new System.Windows.Forms.Panel();
            this.pnlCamOperation = new System.Windows.Forms.Panel();
            this.lblRegistrationPreset = new System.Windows.Forms.Label();
            this.picRegistrationPreset = new System.Windows.Forms.PictureBox();
            this.pnlAux = new System.Windows.Forms.Panel();
            this.cboAux = new System.Windows.Forms.ComboBox();
            this.lblOpenAux = new System.Windows.Forms.Label();
            this.lblCloseAux = new System.Windows.Forms.Label();
            this.lblAux = new System.Windows.Forms.Label();
            this.picCloseAux = new System.Windows.Forms.PictureBox();
            this.picOpenAux = new System.Windows.Forms.PictureBox();
            this.pnlLuminosity = new System.Windows.Forms.Panel();
            this.lblUpLuminosity = new System.Windows.Forms.Label();
            this.lblDownLuminosity = new System.Windows.Forms.Label();
            this.lblNormalLuminosity = new System.Windows.Forms.Label();
            this.lblLuminosity = new System.Windows.Forms.Label();
            this.picUpLuminosity = new System.Windows.Forms.PictureBox();
            this.picNormalLuminosity = new System.Windows.Forms.PictureBox();
            this.picDownLuminosity = new System.Windows.Forms.PictureBox();
            this.pnlPreset = new System.Windows.Forms.Panel();
            this.cboPreset = new System.Windows.Forms.ComboBox();
            this.lblSetPreset = new System.Windows.Forms.Label();
            this.picSetPreset = new System.Windows.Forms.PictureBox();
            this.lblPreset = new System.Windows.Forms.Label();
            this.pnlFocus = new System.Windows.Forms.Panel();
            this.lblFarFocus = new System.Windows.Forms.Label();
            this.lblNearFocus = new System.Windows.Forms.Label();
            this.lblAutoFocus = new System.Windows.Forms.Label();
            this.lblFocus = new System.Windows.Forms.Label();
            this.picFarFocus = new System.Windows.Forms.PictureBox();
            this.picNearFocus = new System.Windows.Forms.PictureBox();
            this.picAutoFocus = new System.Windows.Forms.PictureBox();
            this.pnlAuto = new System.Windows.Forms.Panel();
            this.cboAuto = new System.Windows.Forms.ComboBox();
            this.lblStartAuto = new System.Windows.Forms.Label();
            this.lblStopAuto = new System.Windows.Forms.Label();
            this.lblAuto = new System.Windows.Forms.Label();
            this.picStopAuto = new System.Windows.Forms.PictureBox();
            this.picStartAuto = new System.Windows.Forms.PictureBox();
            this.pnlHddControl = new System.Windows.Forms.Panel();
            this.picPanTilt = new System.Windows.Forms.PictureBox();
            this.pnlZoom = new System.Windows.Forms.Panel();
            this.picResetZoom = new System.Windows.Forms.PictureBox();
            this.lblZoom = new System.Windows.Forms.Label();
            this.picPlusZoom = new System.Windows.Forms.PictureBox();
            this.picMinusZoom = new System.Windows.Forms.PictureBox();
            this.pnlHddOperation = new System.Windows.Forms.Panel();
            this.pnlSpeedAdjust = new System.Windows.Forms.Panel();
            this.picSpeedup = new System.Windows.Forms.PictureBox();
            this.picSpeedDown = new System.Windows.Forms.PictureBox();
            this.lblSpeedAdjust = new System.Windows.Forms.Label();
            this.pnlRecording = new System.Windows.Forms.Panel();
            this.pnl = new System.Windows.Forms.Panel();
            this.picRecordingStop = new System.Windows.Forms.PictureBox();
            this.picRecordingStart = new System.Windows.Forms.PictureBox();
            this.lblRecording = new System.Windows.Forms.Label();
            this.picRecording = new System.Windows.Forms.PictureBox();
            this.pnlInputText = new System.Windows.Forms.Panel();
            this.lblInputText = new System.Windows.Forms.Label();
            this.picInputText = new System.Windows.Forms.PictureBox();
            this.pnlCameraOperationDetails = new System.Windows.Forms.Panel();
            this.cboJumpInterval = new System.Windows.Forms.ComboBox();
            this.picHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.picJump = new System.Windows.Forms.PictureBox();
            this.picSkip = new System.Windows.Forms.PictureBox();
            this.picReverseSkip = new System.Windows.Forms.PictureBox();
            this.picReverseJump = new System.Windows.Forms.PictureBox();
            this.picReverseSceneSending = new System.Windows.Forms.PictureBox();
            this.picTemporaryStop = new System.Windows.Forms.PictureBox();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picSceneSending = new System.Windows.Forms.PictureBox();
            this.picReversePlay = new System.Windows.Forms.PictureBox();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.lblJumpInterval = new System.Windows.Forms.Label();
            this.lblTemporaryStop = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblSceneSending = new System.Windows.Forms.Label();
            this.lblJump = new System.Windows.Forms.Label();
            this.lblReversePlay = new System.Windows.Forms.Label();
            this.lblPlay = new System.Windows.Forms.Label();
            this.lblSkip = new System.Windows.Forms.Label();
            this.lblHighSpeedPlay = new System.Windows.Forms.Label();
            this.lblReverseJump = new System.Windows.Forms.Label();
            this.lblReverseSceneSending = new System.Windows.Forms.Label();
            this.lblReverseSkip = new System.Windows.Forms.Label();
            this.lblReversehighSpeedPlay = new System.Windows.Forms.Label();
            this.picReverseHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.pnlOperationTab = new System.Windows.Forms.Panel();
            this.picHddTab = new System.Windows.Forms.PictureBox();
            this.picCamTab = new System.Windows.Forms.PictureBox();
            this.cmnImageArea = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnStillPicturePreservation = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnClear = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrStatus = new System.Windows.Forms.Timer(this.components);
            this.alarmUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.RecButtonMovementTimer = new System.Windows.Forms.Timer(this.components);
            this.uiPermissionController1 = new UIPermissionController(this.components);
            this.uiaImageArea = new ImageAreaUC();
            this.cmnSearchResult.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.tbrMain.SuspendLayout();
            this.pnlStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMicGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMicMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundGray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSoundMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSound)).BeginInit();
            this.cmnVolume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAmPm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGradation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDateTimeStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecorderAndCamName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSdBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitleAS100)).BeginInit();
            this.tlpControl.SuspendLayout();
            this.pnlNwAlarmNotice.SuspendLayout();
            this.pnlNwTroubleNoticeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNwAlarmNoticeBuzzerStop)).BeginInit();
            this.pnlNwAlarmNoticeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNWTroubleNotice)).BeginInit();
            this.pnlTroubleNotice.SuspendLayout();
            this.pnlTroubleNoticeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTroubleNoticeBuzzerStop)).BeginInit();
            this.pnlTroubleNoticeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTroubleNotice)).BeginInit();
            this.pnlAlarmNotice.SuspendLayout();
            this.pnlAlarmNoticeDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmLogBuzzerStop)).BeginInit();
            this.pnlAlarmNoticeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAlarmNotice)).BeginInit();
            this.pnlDownload.SuspendLayout();
            this.pnlDownloadDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadStart)).BeginInit();
            this.pnlDownloadTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownLoad)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.pnlSearchDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReSearch)).BeginInit();
            this.pnlSearchTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pnlEasinessPlayBack.SuspendLayout();
            this.pnlEasynessPlayBackDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGoToLast)).BeginInit();
            this.pnlEasynessPlayBackTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEasinessPlayBack)).BeginInit();
            this.pnlSequence.SuspendLayout();
            this.pnlSequenceDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSequenceStart)).BeginInit();
            this.pnlSequenceTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSequence)).BeginInit();
            this.pnlGroup.SuspendLayout();
            this.pnlGroupDetails.SuspendLayout();
            this.pnlGroupTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGroup)).BeginInit();
            this.pnlEquipmentsTree.SuspendLayout();
            this.pnlEquipmentTreeDetails.SuspendLayout();
            this.pnlEquipmentTreeTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEquipmentsTree)).BeginInit();
            this.pnlOperation.SuspendLayout();
            this.pnlCamOperation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRegistrationPreset)).BeginInit();
            this.pnlAux.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseAux)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenAux)).BeginInit();
            this.pnlLuminosity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUpLuminosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormalLuminosity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDownLuminosity)).BeginInit();
            this.pnlPreset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetPreset)).BeginInit();
            this.pnlFocus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFarFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNearFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutoFocus)).BeginInit();
            this.pnlAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopAuto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStartAuto)).BeginInit();
            this.pnlHddControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPanTilt)).BeginInit();
            this.pnlZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picResetZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlusZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMinusZoom)).BeginInit();
            this.pnlHddOperation.SuspendLayout();
            this.pnlSpeedAdjust.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpeedDown)).BeginInit();
            this.pnlRecording.SuspendLayout();
            this.pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecordingStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRecording)).BeginInit();
            this.pnlInputText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInputText)).BeginInit();
            this.pnlCameraOperationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSkip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseJump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).BeginInit();
            this.pnlOperationTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHddTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCamTab)).BeginInit();
            this.cmnImageArea.SuspendLayout();
            this.SuspendLayout();

            // 検索結果コンテキストメニュー
            this.cmnSearchResult.AccessibleDescription = null;
            this.cmnSearchResult.AccessibleName = null;
            resources.ApplyResources(this.cmnSearchResult, "cmnSearchResult");
            this.cmnSearchResult.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResult, "");
            this.cmnSearchResult.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResult, false);
            this.cmnSearchResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.cmnSearchResultGroupPlay,
                this.cmnSearchResultDownload});
            this.cmnSearchResult.Name = "cmnSearchResult";
            this.cmnSearchResult.Opening += new System.ComponentModel.CancelEventHandler(this.cmnSearchResult_Opening);

            this.cmnSearchResultGroupPlay.AccessibleDescription = null;
            this.cmnSearchResultGroupPlay.AccessibleName = null;
            resources.ApplyResources(this.cmnSearchResultGroupPlay, "cmnSearchResultGroupPlay");
            this.cmnSearchResultGroupPlay.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultGroupPlay, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultGroupPlay, false);
            this.cmnSearchResultGroupPlay.Name = "cmnSearchResultGroupPlay";
            this.cmnSearchResultGroupPlay.ShortcutKeyDisplayString = null;
            this.cmnSearchResultGroupPlay.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmnSearchResultGroupPlay_DropDownItemClicked);

            this.cmnSearchResultDownload.AccessibleDescription = null;
            this.cmnSearchResultDownload.AccessibleName = null;
            resources.ApplyResources(this.cmnSearchResultDownload, "cmnSearchResultDownload");
            this.cmnSearchResultDownload.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultDownload, CATEGORY_TYPE_DOWNLOAD);
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultDownload, true);
            this.cmnSearchResultDownload.Name = "cmnSearchResultDownload";
            this.cmnSearchResultDownload.ShortcutKeyDisplayString = null;
            this.cmnSearchResultDownload.Click += new System.EventHandler(this.cmnSearchResultDownload_Click);

            // メインメニュー
            this.mnuMain.AccessibleDescription = null;
            this.mnuMain.AccessibleName = null;
            resources.ApplyResources(this.mnuMain, "mnuMain");
            this.mnuMain.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMain, "");
            this.mnuMain.Font = null;
            this.uiPermissionController1.SetIsManageTarget(this.mnuMain, false);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFile,
                this.mnuIndication,
                this.mnuSearch,
                this.mnuHelp});
            this.mnuMain.Name = "mnuMain";

            this.mnuFile.AccessibleDescription = null;
            this.mnuFile.AccessibleName = null;
            resources.ApplyResources(this.mnuFile, "mnuFile");
            this.mnuFile.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFile, "");
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuStillPicturePreservation,
                this.mnuPrint,
                this.mnuSeparator1,
                this.mnuLogOff,
                this.mnuExit});
            this.uiPermissionController1.SetIsManageTarget(this.mnuFile, false);
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.ShortcutKeyDisplayString = null;

            this.mnuStillPicturePreservation.AccessibleDescription = null;
            this.mnuStillPicturePreservation.AccessibleName = null;
            resources.ApplyResources(this.mnuStillPicturePreservation, "mnuStillPicturePreservation");
            this.mnuStillPicturePreservation.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStillPicturePreservation, CATEGORY_TYPE_PRINT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuStillPicturePreservation, true);
            this.mnuStillPicturePreservation.Name = "mnuStillPicturePreservation";
            this.mnuStillPicturePreservation.ShortcutKeyDisplayString = null;
            this.mnuStillPicturePreservation.Click += new System.EventHandler(this.mnuStillPicturePreservation_Click);

            this.mnuPrint.AccessibleDescription = null;
            this.mnuPrint.AccessibleName = null;
            resources.ApplyResources(this.mnuPrint, "mnuPrint");
            this.mnuPrint.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPrint, CATEGORY_TYPE_PRINT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuPrint, true);
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.ShortcutKeyDisplayString = null;
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);

            this.mnuSeparator1.AccessibleDescription = null;
            this.mnuSeparator1.AccessibleName = null;
            resources.ApplyResources(this.mnuSeparator1, "mnuSeparator1");
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSeparator1, CATEGORY_TYPE_PRINT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuSeparator1, true);
            this.mnuSeparator1.Name = "mnuSeparator1";

            this.mnuLogOff.AccessibleDescription = null;
            this.mnuLogOff.AccessibleName = null;
            resources.ApplyResources(this.mnuLogOff, "mnuLogOff");
            this.mnuLogOff.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuLogOff, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuLogOff, false);
            this.mnuLogOff.Name = "mnuLogOff";
            this.mnuLogOff.ShortcutKeyDisplayString = null;
            this.mnuLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);

            this.mnuExit.AccessibleDescription = null;
            this.mnuExit.AccessibleName = null;
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuExit, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuExit, false);
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeyDisplayString = null;
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);

            // 表示メニュー
            this.mnuIndication.AccessibleDescription = null;
            this.mnuIndication.AccessibleName = null;
            resources.ApplyResources(this.mnuIndication, "mnuIndication");
            this.mnuIndication.BackgroundImage = null;
            this.mnuIndication.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuIndication, "");
            this.mnuIndication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuControlPanel,
                this.mnuOperationPanel,
                this.mnuStatusIndication,
                this.mnuAvmdInfo,
                this.mnuCameraSelectDisplayMode,
                this.mnuStrokesSwitch,
                this.mnuFullScreen,
                this.mnuMonitoringScreen,
                this.mnuMapForm,
                this.mnuPlugin});
            this.uiPermissionController1.SetIsManageTarget(this.mnuIndication, false);
            this.mnuIndication.Name = "mnuIndication";
            this.mnuIndication.ShortcutKeyDisplayString = null;

            this.mnuControlPanel.AccessibleDescription = null;
            this.mnuControlPanel.AccessibleName = null;
            resources.ApplyResources(this.mnuControlPanel, "mnuControlPanel");
            this.mnuControlPanel.BackgroundImage = null;
            this.mnuControlPanel.Checked = true;
            this.mnuControlPanel.CheckOnClick = true;
            this.mnuControlPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuControlPanel, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuControlPanel, false);
            this.mnuControlPanel.Name = "mnuControlPanel";
            this.mnuControlPanel.ShortcutKeyDisplayString = null;
            this.mnuControlPanel.CheckedChanged += new System.EventHandler(this.mnuControlPanel_CheckedChanged);

            this.mnuOperationPanel.AccessibleDescription = null;
            this.mnuOperationPanel.AccessibleName = null;
            resources.ApplyResources(this.mnuOperationPanel, "mnuOperationPanel");
            this.mnuOperationPanel.BackgroundImage = null;
            this.mnuOperationPanel.Checked = true;
            this.mnuOperationPanel.CheckOnClick = true;
            this.mnuOperationPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuOperationPanel, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuOperationPanel, false);
            this.mnuOperationPanel.Name = "mnuOperationPanel";
            this.mnuOperationPanel.ShortcutKeyDisplayString = null;
            this.mnuOperationPanel.CheckedChanged += new System.EventHandler(this.mnuOperationPanel_CheckedChanged);

            this.mnuStatusIndication.AccessibleDescription = null;
            this.mnuStatusIndication.AccessibleName = null;
            resources.ApplyResources(this.mnuStatusIndication, "mnuStatusIndication");
            this.mnuStatusIndication.BackgroundImage = null;
            this.mnuStatusIndication.Checked = true;
            this.mnuStatusIndication.CheckOnClick = true;
            this.mnuStatusIndication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStatusIndication, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStatusIndication, false);
            this.mnuStatusIndication.Name = "mnuStatusIndication";
            this.mnuStatusIndication.ShortcutKeyDisplayString = null;
            this.mnuStatusIndication.CheckedChanged += new System.EventHandler(this.mnuStatusIndication_CheckedChanged);
            this.mnuStatusIndication.Click += new System.EventHandler(this.mnuStatusIndication_Click);

            this.mnuAvmdInfo.AccessibleDescription = null;
            this.mnuAvmdInfo.AccessibleName = null;
            resources.ApplyResources(this.mnuAvmdInfo, "mnuAvmdInfo");
            this.mnuAvmdInfo.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdInfo, "");
            this.mnuAvmdInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuAvmdFrame,
                this.mnuAvmdTraceLine});
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdInfo, false);
            this.mnuAvmdInfo.Name = "mnuAvmdInfo";
            this.mnuAvmdInfo.ShortcutKeyDisplayString = null;

            this.mnuAvmdFrame.AccessibleDescription = null;
            this.mnuAvmdFrame.AccessibleName = null;
            resources.ApplyResources(this.mnuAvmdFrame, "mnuAvmdFrame");
            this.mnuAvmdFrame.BackgroundImage = null;
            this.mnuAvmdFrame.Checked = true;
            this.mnuAvmdFrame.CheckOnClick = true;
            this.mnuAvmdFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame, false);
            this.mnuAvmdFrame.Name = "mnuAvmdFrame";
            this.mnuAvmdFrame.ShortcutKeyDisplayString = null;
            this.mnuAvmdFrame.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame_CheckedChanged);

            this.mnuAvmdTraceLine.AccessibleDescription = null;
            this.mnuAvmdTraceLine.AccessibleName = null;
            resources.ApplyResources(this.mnuAvmdTraceLine, "mnuAvmdTraceLine");
            this.mnuAvmdTraceLine.BackgroundImage = null;
            this.mnuAvmdTraceLine.Checked = true;
            this.mnuAvmdTraceLine.CheckOnClick = true;
            this.mnuAvmdTraceLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdTraceLine, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdTraceLine, false);
            this.mnuAvmdTraceLine.Name = "mnuAvmdTraceLine";
            this.mnuAvmdTraceLine.ShortcutKeyDisplayString = null;
            this.mnuAvmdTraceLine.CheckedChanged += new System.EventHandler(this.mnuAvmdTraceLine_CheckedChanged);

            this.mnuCameraSelectDisplayMode.AccessibleDescription = null;
            this.mnuCameraSelectDisplayMode.AccessibleName = null;
            resources.ApplyResources(this.mnuCameraSelectDisplayMode, "mnuCameraSelectDisplayMode");
            this.mnuCameraSelectDisplayMode.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuCameraSelectDisplayMode, "");
            this.mnuCameraSelectDisplayMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuOneDisplayMode,
                this.mnuSelectFrameDisplayMode});
            this.uiPermissionController1.SetIsManageTarget(this.mnuCameraSelectDisplayMode, false);
            this.mnuCameraSelectDisplayMode.Name = "mnuCameraSelectDisplayMode";
            this.mnuCameraSelectDisplayMode.ShortcutKeyDisplayString = null;

            this.mnuOneDisplayMode.AccessibleDescription = null;
            this.mnuOneDisplayMode.AccessibleName = null;
            resources.ApplyResources(this.mnuOneDisplayMode, "mnuOneDisplayMode");
            this.mnuOneDisplayMode.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuOneDisplayMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuOneDisplayMode, false);
            this.mnuOneDisplayMode.Name = "mnuOneDisplayMode";
            this.mnuOneDisplayMode.ShortcutKeyDisplayString = null;
            this.mnuOneDisplayMode.Click += new System.EventHandler(this.mnuOneDisplayMode_Click);

            this.mnuSelectFrameDisplayMode.AccessibleDescription = null;
            this.mnuSelectFrameDisplayMode.AccessibleName = null;
            resources.ApplyResources(this.mnuSelectFrameDisplayMode, "mnuSelectFrameDisplayMode");
            this.mnuSelectFrameDisplayMode.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSelectFrameDisplayMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSelectFrameDisplayMode, false);
            this.mnuSelectFrameDisplayMode.Name = "mnuSelectFrameDisplayMode";
            this.mnuSelectFrameDisplayMode.ShortcutKeyDisplayString = null;
            this.mnuSelectFrameDisplayMode.Click += new System.EventHandler(this.mnuSelectFrameDisplayMode_Click);

            // ストロークスイッチメニュー
            this.mnuStrokesSwitch.AccessibleDescription = null;
            this.mnuStrokesSwitch.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch, "mnuStrokesSwitch");
            this.mnuStrokesSwitch.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch, "");
            this.mnuStrokesSwitch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuStrokesSwitch1,
                this.mnuStrokesSwitch4A,
                this.mnuStrokesSwitch4B,
                this.mnuStrokesSwitch4C,
                this.mnuStrokesSwitch4D,
                this.mnuStrokesSwitch9,
                this.mnuStrokesSwitch16});
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch, false);
            this.mnuStrokesSwitch.Name = "mnuStrokesSwitch";
            this.mnuStrokesSwitch.ShortcutKeyDisplayString = null;

            this.mnuStrokesSwitch1.AccessibleDescription = null;
            this.mnuStrokesSwitch1.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch1, "mnuStrokesSwitch1");
            this.mnuStrokesSwitch1.BackgroundImage = null;
            this.mnuStrokesSwitch1.Checked = true;
            this.mnuStrokesSwitch1.CheckOnClick = true;
            this.mnuStrokesSwitch1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch1, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch1, false);
            this.mnuStrokesSwitch1.Name = "mnuStrokesSwitch1";
            this.mnuStrokesSwitch1.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch1.Tag = "0";
            this.mnuStrokesSwitch1.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuStrokesSwitch4A.AccessibleDescription = null;
            this.mnuStrokesSwitch4A.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch4A, "mnuStrokesSwitch4A");
            this.mnuStrokesSwitch4A.BackgroundImage = null;
            this.mnuStrokesSwitch4A.Checked = true;
            this.mnuStrokesSwitch4A.CheckOnClick = true;
            this.mnuStrokesSwitch4A.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4A, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4A, false);
            this.mnuStrokesSwitch4A.Name = "mnuStrokesSwitch4A";
            this.mnuStrokesSwitch4A.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch4A.Tag = "1";
            this.mnuStrokesSwitch4A.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuStrokesSwitch4B.AccessibleDescription = null;
            this.mnuStrokesSwitch4B.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch4B, "mnuStrokesSwitch4B");
            this.mnuStrokesSwitch4B.BackgroundImage = null;
            this.mnuStrokesSwitch4B.Checked = true;
            this.mnuStrokesSwitch4B.CheckOnClick = true;
            this.mnuStrokesSwitch4B.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4B, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4B, false);
            this.mnuStrokesSwitch4B.Name = "mnuStrokesSwitch4B";
            this.mnuStrokesSwitch4B.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch4B.Tag = "2";
            this.mnuStrokesSwitch4B.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuStrokesSwitch4C.AccessibleDescription = null;
            this.mnuStrokesSwitch4C.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch4C, "mnuStrokesSwitch4C");
            this.mnuStrokesSwitch4C.BackgroundImage = null;
            this.mnuStrokesSwitch4C.Checked = true;
            this.mnuStrokesSwitch4C.CheckOnClick = true;
            this.mnuStrokesSwitch4C.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4C, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4C, false);
            this.mnuStrokesSwitch4C.Name = "mnuStrokesSwitch4C";
            this.mnuStrokesSwitch4C.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch4C.Tag = "3";
            this.mnuStrokesSwitch4C.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuStrokesSwitch4D.AccessibleDescription = null;
            this.mnuStrokesSwitch4D.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch4D, "mnuStrokesSwitch4D");
            this.mnuStrokesSwitch4D.BackgroundImage = null;
            this.mnuStrokesSwitch4D.Checked = true;
            this.mnuStrokesSwitch4D.CheckOnClick = true;
            this.mnuStrokesSwitch4D.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch4D, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch4D, false);
            this.mnuStrokesSwitch4D.Name = "mnuStrokesSwitch4D";
            this.mnuStrokesSwitch4D.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch4D.Tag = "4";
            this.mnuStrokesSwitch4D.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuStrokesSwitch9.AccessibleDescription = null;
            this.mnuStrokesSwitch9.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch9, "mnuStrokesSwitch9");
            this.mnuStrokesSwitch9.BackgroundImage = null;
            this.mnuStrokesSwitch9.Checked = true;
            this.mnuStrokesSwitch9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch9, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch9, false);
            this.mnuStrokesSwitch9.Name = "mnuStrokesSwitch9";
            this.mnuStrokesSwitch9.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch9.Tag = "5";
            this.mnuStrokesSwitch9.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuStrokesSwitch16.AccessibleDescription = null;
            this.mnuStrokesSwitch16.AccessibleName = null;
            resources.ApplyResources(this.mnuStrokesSwitch16, "mnuStrokesSwitch16");
            this.mnuStrokesSwitch16.BackgroundImage = null;
            this.mnuStrokesSwitch16.Checked = true;
            this.mnuStrokesSwitch16.CheckOnClick = true;
            this.mnuStrokesSwitch16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuStrokesSwitch16, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuStrokesSwitch16, false);
            this.mnuStrokesSwitch16.Name = "mnuStrokesSwitch16";
            this.mnuStrokesSwitch16.ShortcutKeyDisplayString = null;
            this.mnuStrokesSwitch16.Tag = "6";
            this.mnuStrokesSwitch16.Click += new System.EventHandler(this.mnuStrokesSwitch_Click);

            this.mnuFullScreen.AccessibleDescription = null;
            this.mnuFullScreen.AccessibleName = null;
            resources.ApplyResources(this.mnuFullScreen, "mnuFullScreen");
            this.mnuFullScreen.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFullScreen, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuFullScreen, false);
            this.mnuFullScreen.Name = "mnuFullScreen";
            this.mnuFullScreen.ShortcutKeyDisplayString = null;
            this.mnuFullScreen.Click += new System.EventHandler(this.mnuFullScreen_Click);

            this.mnuMonitoringScreen.AccessibleDescription = null;
            this.mnuMonitoringScreen.AccessibleName = null;
            resources.ApplyResources(this.mnuMonitoringScreen, "mnuMonitoringScreen");
            this.mnuMonitoringScreen.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMonitoringScreen, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuMonitoringScreen, false);
            this.mnuMonitoringScreen.Name = "mnuMonitoringScreen";
            this.mnuMonitoringScreen.ShortcutKeyDisplayString = null;
            this.mnuMonitoringScreen.Click += new System.EventHandler(this.mnuMonitoringScreen_Click);

            this.mnuMapForm.AccessibleDescription = null;
            this.mnuMapForm.AccessibleName = null;
            resources.ApplyResources(this.mnuMapForm, "mnuMapForm");
            this.mnuMapForm.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMapForm, CATEGORY_TYPE_DEFAULT);
            this.uiPermissionController1.SetIsManageTarget(this.mnuMapForm, true);
            this.mnuMapForm.Name = "mnuMapForm";
            this.mnuMapForm.ShortcutKeyDisplayString = null;
            this.mnuMapForm.Click += new System.EventHandler(this.mnuMapForm_Click);

            this.mnuPlugin.AccessibleDescription = null;
            this.mnuPlugin.AccessibleName = null;
            resources.ApplyResources(this.mnuPlugin, "mnuPlugin");
            this.mnuPlugin.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPlugin, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPlugin, false);
            this.mnuPlugin.Name = "mnuPlugin";
            this.mnuPlugin.ShortcutKeyDisplayString = null;
            this.mnuPlugin.Click += new System.EventHandler(this.mnuPlugin_Click);

            // 操作メニュー
            this.mnuSearch.AccessibleDescription = null;
            this.mnuSearch.AccessibleName = null;
            resources.ApplyResources(this.mnuSearch, "mnuSearch");
            this.mnuSearch.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSearch, CATEGORY_TYPE_PLAY);
            this.mnuSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuSearchForm});
            this.uiPermissionController1.SetIsManageTarget(this.mnuSearch, true);
            this.mnuSearch.Name = "mnuSearch";
            this.mnuSearch.ShortcutKeyDisplayString = null;

            this.mnuSearchForm.AccessibleDescription = null;
            this.mnuSearchForm.AccessibleName = null;
            resources.ApplyResources(this.mnuSearchForm, "mnuSearchForm");
            this.mnuSearchForm.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSearchForm, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSearchForm, false);
            this.mnuSearchForm.Name = "mnuSearchForm";
            this.mnuSearchForm.ShortcutKeyDisplayString = null;
            this.mnuSearchForm.Click += new System.EventHandler(this.mnuSearchForm_Click);

            // ヘルプメニュー
            this.mnuHelp.AccessibleDescription = null;
            this.mnuHelp.AccessibleName = null;
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            this.mnuHelp.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuHelp, "");
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuVersionInfomation});
            this.uiPermissionController1.SetIsManageTarget(this.mnuHelp, false);
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.ShortcutKeyDisplayString = null;

            this.mnuVersionInfomation.AccessibleDescription = null;
            this.mnuVersionInfomation.AccessibleName = null;
            resources.ApplyResources(this.mnuVersionInfomation, "mnuVersionInfomation");
            this.mnuVersionInfomation.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuVersionInfomation, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuVersionInfomation, false);
            this.mnuVersionInfomation.Name = "mnuVersionInfomation";
            this.mnuVersionInfomation.ShortcutKeyDisplayString = null;
            this.mnuVersionInfomation.Click += new System.EventHandler(this.mnuVersionInfomation_Click);

            // ツールバー
            this.tbrMain.AccessibleDescription = null;
            this.tbrMain.AccessibleName = null;
            resources.ApplyResources(this.tbrMain, "tbrMain");
            this.tbrMain.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrMain, "");
            this.tbrMain.Font = null;
            this.tbrMain.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.uiPermissionController1.SetIsManageTarget(this.tbrMain, false);
            this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tbrStillPicturePreservation,
                this.tbrPrint,
                this.tbrLogOff,
                this.toolStripSeparator4,
                this.tbrOneDisplayMode,
                this.tbrSelectFrameDisplayMode,
                this.toolStripSeparator2,
                this.tbrStrokesSwitch1,
                this.tbrStrokesSwitch4A,
                this.tbrStrokesSwitch4B,
                this.tbrStrokesSwitch4C,
                this.tbrStrokesSwitch4D,
                this.tbrStrokesSwitch9,
                this.tbrStrokesSwitch16,
                this.toolStripSeparator1,
                this.tbrFullScreen,
                this.toolStripSeparator3,
                this.tbrSearch,
                this.toolStripSeparator5,
                this.tbrPlugin});
            this.tbrMain.Name = "tbrMain";

            this.tbrStillPicturePreservation.AccessibleDescription = null;
            this.tbrStillPicturePreservation.AccessibleName = null;
            resources.ApplyResources(this.tbrStillPicturePreservation, "tbrStillPicturePreservation");
            this.tbrStillPicturePreservation.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrStillPicturePreservation, CATEGORY_TYPE_PRINT);
            this.tbrStillPicturePreservation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrStillPicturePreservation.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_DVI;
            this.uiPermissionController1.SetIsManageTarget(this.tbrStillPicturePreservation, true);
            this.tbrStillPicturePreservation.Name = "tbrStillPicturePreservation";
            this.tbrStillPicturePreservation.Click += new System.EventHandler(this.mnuStillPicturePreservation_Click);

            this.tbrPrint.AccessibleDescription = null;
            this.tbrPrint.AccessibleName = null;
            resources.ApplyResources(this.tbrPrint, "tbrPrint");
            this.tbrPrint.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrPrint, CATEGORY_TYPE_PRINT);
            this.tbrPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrPrint.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_print;
            this.uiPermissionController1.SetIsManageTarget(this.tbrPrint, true);
            this.tbrPrint.Name = "tbrPrint";
            this.tbrPrint.Click += new System.EventHandler(this.mnuPrint_Click);

            this.tbrLogOff.AccessibleDescription = null;
            this.tbrLogOff.AccessibleName = null;
            resources.ApplyResources(this.tbrLogOff, "tbrLogOff");
            this.tbrLogOff.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrLogOff, "");
            this.tbrLogOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrLogOff.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_logout;
            this.uiPermissionController1.SetIsManageTarget(this.tbrLogOff, false);
            this.tbrLogOff.Name = "tbrLogOff";
            this.tbrLogOff.Click += new System.EventHandler(this.mnuLogOff_Click);

            this.toolStripSeparator4.AccessibleDescription = null;
            this.toolStripSeparator4.AccessibleName = null;
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.uiPermissionController1.SetCommandCategoryName(this.toolStripSeparator4, "");
            this.uiPermissionController1.SetIsManageTarget(this.toolStripSeparator4, false);
            this.toolStripSeparator4.Name = "toolStripSeparator4";

            this.tbrOneDisplayMode.AccessibleDescription = null;
            this.tbrOneDisplayMode.AccessibleName = null;
            resources.ApplyResources(this.tbrOneDisplayMode, "tbrOneDisplayMode");
            this.tbrOneDisplayMode.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrOneDisplayMode, "");
            this.tbrOneDisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbrOneDisplayMode.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.b_t_OneDisplay;
            this.uiPermissionController1.SetIsManageTarget(this.tbrOneDisplayMode, false);
            this.tbrOneDisplayMode.Name = "tbrOneDisplayMode";
            this.tbrOneDisplayMode.Click += new System.EventHandler(this.mnuOneDisplayMode_Click);

            this.tbrSelectFrameDisplayMode.AccessibleDescription = null;
            this.tbrSelectFrameDisplayMode.AccessibleName = null;
            resources.ApplyResources(this.tbrSelectFrameDisplayMode, "tbrSelectFrameDisplayMode");
            this.tbrSelectFrameDisplayMode.BackgroundImage = null;
            this.uiPermissionController1.SetCommandCategoryName(this.tbrSelectFrameDisplayMode, "");
            this.tbrSelectFrameDisplayMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;

            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
