namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU-950のキー機能。値はキーフレームで送られる機能コードです。
    /// 同じキーを画面ごとに別の名前で扱うものは同じ値の別名です。
    /// </summary>
    public enum Cu950Function : int
    {
        #region 表示画面変更
        /// <summary>1画面</summary>
        DISPLAY_CHANGE_BTN1 = 1,
        /// <summary>4画面</summary>
        DISPLAY_CHANGE_BTN2 = 2,
        /// <summary>9画面</summary>
        DISPLAY_CHANGE_BTN3 = 3,
        /// <summary>16画面</summary>
        DISPLAY_CHANGE_BTN4 = 4,
        /// <summary>画面切り替え(順送り)</summary>
        MAP_CHANGE = 5,
        /// <summary>1画面(メイン画面での別名)</summary>
        Ten_One = DISPLAY_CHANGE_BTN1,
        /// <summary>4画面(メイン画面での別名)</summary>
        Ten_Four = DISPLAY_CHANGE_BTN2,
        /// <summary>9画面(メイン画面での別名)</summary>
        Ten_Nine = DISPLAY_CHANGE_BTN3,
        /// <summary>16画面(メイン画面での別名)</summary>
        Ten_One_Six = DISPLAY_CHANGE_BTN4,
        /// <summary>画面切り替え(メイン画面での別名)</summary>
        TenKey_Right = MAP_CHANGE,
        /// <summary>1画面(フルスクリーン画面での別名)</summary>
        Screen1 = DISPLAY_CHANGE_BTN1,
        /// <summary>4画面(フルスクリーン画面での別名)</summary>
        Screen4 = DISPLAY_CHANGE_BTN2,
        /// <summary>9画面(フルスクリーン画面での別名)</summary>
        Screen9 = DISPLAY_CHANGE_BTN3,
        /// <summary>16画面(フルスクリーン画面での別名)</summary>
        Screen16 = DISPLAY_CHANGE_BTN4,
        /// <summary>画面切り替え(フルスクリーン画面での別名)</summary>
        ScreenChange = MAP_CHANGE,
        #endregion

        #region 選択
        /// <summary>カメラ選出(番号付き)</summary>
        CAMERA_SELECT = 10,
        /// <summary>グループ選択(番号付き)</summary>
        GROUP_CHANGE = 11,
        /// <summary>順次選択(番号付き)</summary>
        MODE_CHANGE = 12,
        #endregion

        #region メニュー
        /// <summary>メニューを開く(ESC)</summary>
        MENU_OPEN = 20,
        /// <summary>メニュー決定(ENTER)</summary>
        MENU_OK = 21,
        /// <summary>シーケンス画面を閉じる</summary>
        MENU_CLOSE = 22,
        #endregion

        #region ジョグ・カメラ切り替え
        /// <summary>ジョグ左</summary>
        JOG_LEFT = 30,
        /// <summary>ジョグ右</summary>
        JOG_RIGHT = 31,
        /// <summary>カメラ切り替え(順方向)</summary>
        ALTERNATIVE_FEMALE_150 = 32,
        /// <summary>カメラ切り替え(逆方向)</summary>
        ALTERNATIVE_FEMALE_250 = 33,
        /// <summary>カメラ切り替え順方向(メイン画面での別名)</summary>
        LeverVSW_xF = ALTERNATIVE_FEMALE_150,
        /// <summary>カメラ切り替え順方向(フルスクリーン画面での別名)</summary>
        Multi = ALTERNATIVE_FEMALE_150,
        #endregion

        #region 制御
        /// <summary>自動開始</summary>
        AUTO_FOCASING_START = 40,
        /// <summary>自動終了</summary>
        AUTO_FOCASING_END = 41,
        /// <summary>自動焦点</summary>
        AF_PUSH = 42,
        /// <summary>明度上</summary>
        CHANGE_BLACK_WHITE_ON = 43,
        /// <summary>明度下</summary>
        CHANGE_BLACK_WHITE_OFF = 44,
        /// <summary>焦点近</summary>
        CHANGE_MAGNIFY_ON = 45,
        /// <summary>焦点遠</summary>
        CHANGE_MAGNIFY_OFF = 46,
        /// <summary>補助1押す</summary>
        AUX1_CLOSE = 47,
        /// <summary>補助1放す</summary>
        AUX1_OPEN = 48,
        /// <summary>補助2押す</summary>
        AUX2_CLOSE = 49,
        /// <summary>補助2放す</summary>
        AUX2_OPEN = 50,
        /// <summary>プリセット設定(番号付き)</summary>
        SET_PRESET = 51,
        /// <summary>プリセット登録指示(番号付き、3秒押し)</summary>
        PRESET_REGIST_3SEC = 52,
        #endregion

        #region 再生
        /// <summary>再生</summary>
        PC_STPLA_PLAY = 60,
        /// <summary>停止</summary>
        PC_STPLA_STOP = 61,
        /// <summary>一時停止</summary>
        TEMPORARYSTOP = 62,
        /// <summary>最新へ</summary>
        NEWEST = 63,
        /// <summary>早送りジャンプ</summary>
        JUNP_FF = 64,
        /// <summary>戻しジャンプ</summary>
        JUNP_FR = 65,
        /// <summary>スキップ再生</summary>
        S_SKIP = 66,
        /// <summary>戻しスキップ再生</summary>
        S_SKIP_R = 67,
        /// <summary>場面送り</summary>
        SCENE_F = 68,
        /// <summary>戻し場面送り</summary>
        SCENE_R = 69,
        /// <summary>早送り再生1</summary>
        FASTFORWARD_PLAY = 71,
        /// <summary>早送り再生2</summary>
        FASTFORWARD_PLAY_2 = 72,
        /// <summary>早送り再生3</summary>
        FASTFORWARD_PLAY_3 = 73,
        /// <summary>早送り再生4</summary>
        FASTFORWARD_PLAY_4 = 74,
        /// <summary>早送り再生5</summary>
        FASTFORWARD_PLAY_5 = 75,
        /// <summary>早送り再生6</summary>
        FASTFORWARD_PLAY_6 = 76,
        /// <summary>早送り再生7</summary>
        FASTFORWARD_PLAY_7 = 77,
        /// <summary>戻し早送り再生1</summary>
        BACKWARD_FASTFORWARD_PLAY = 81,
        /// <summary>戻し早送り再生2</summary>
        BACKWARD_FASTFORWARD_PLAY_2 = 82,
        /// <summary>戻し早送り再生3</summary>
        BACKWARD_FASTFORWARD_PLAY_3 = 83,
        /// <summary>戻し早送り再生4</summary>
        BACKWARD_FASTFORWARD_PLAY_4 = 84,
        /// <summary>戻し早送り再生5</summary>
        BACKWARD_FASTFORWARD_PLAY_5 = 85,
        /// <summary>戻し早送り再生6</summary>
        BACKWARD_FASTFORWARD_PLAY_6 = 86,
        /// <summary>戻し早送り再生7</summary>
        BACKWARD_FASTFORWARD_PLAY_7 = 87,
        #endregion

        #region 記録・アラーム
        /// <summary>記録開始</summary>
        MP_START = 90,
        /// <summary>記録停止</summary>
        MP_STOP = 91,
        /// <summary>アラームリセット</summary>
        ALARM_RESET = 95,
        /// <summary>アラーム画面のライブ</summary>
        ALARM_LIVESTART = 96,
        /// <summary>アラーム画面の再生</summary>
        ALARM_RECORDINGSTART = 97,
        #endregion
    }
}
