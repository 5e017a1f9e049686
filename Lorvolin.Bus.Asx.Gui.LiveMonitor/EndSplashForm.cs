/*
 * Shows a short closing splash with a localized ending message, fades its background a little
 * lighter, then closes itself. When a logic-layer object was supplied, closing also shuts that
 * layer down. Load sets the text, switches the timer to a 17 ms interval and seeds the color
 * buffers. Each Tick advances lCnt and, from the twentieth tick on, lightens the background. The
 * thirtieth tick calls Close, which raises FormClosing, where AfterLogOff runs before
 * Uninitialize.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    public partial class EndSplashForm : Form
    {
        // カウンタ
        private long lCnt;
        // 背景色
        private int backColorBufRed;
        /// <summary>
        /// The channel buffers hold the current background color, so each tick steps on from the
        /// last value instead of reading BackColor back.
        /// </summary>
        private int backColorBufGreen;
        private int backColorBufBlue;
        // ロジック層
        private AsLogicMain _asLogicMain;

        #region 言語

        private System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager
            ("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LiveMonitorString", System.Reflection.Assembly.GetExecutingAssembly());

        #endregion

        #region 基本メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EndSplashForm()
        {
            // Without a logic object, FormClosing finds _asLogicMain null and skips the
            // logic-layer shutdown.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（引数付き）
        /// </summary>
        public EndSplashForm(AsLogicMain asLogicMain)
        {
            InitializeComponent();
            _asLogicMain = asLogicMain;
        }

        /// <summary>
        /// 【イベント】フォーム読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndSplashForm_Load(object sender, EventArgs e)
        {
            //全てのリソース文字列の言語を切り替えます
            lblEndingMessage.Text = LocRM.GetString("ESF_TXT_ENDMSG");
            // This replaces the 300 ms interval set in InitializeComponent, so the thirty ticks
            // take roughly 30 × 17 ms ≈ 510 ms, subject to the timer's resolution.
            tmrEnd.Interval = 17;
            tmrEnd.Start();
            // These match the starting BackColor (35, 63, 96) set in InitializeComponent, so the
            // fade begins from the color already on screen.
            backColorBufRed = 35;
            backColorBufGreen = 63;
            backColorBufBlue = 96;
        }

        /// <summary>
        /// 【イベント】フォームクローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EndSplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_asLogicMain != null)
            {
                // 終了処理後に実行する処理
                _asLogicMain.AfterLogOff();
                // ロジック層の終了
                _asLogicMain.Uninitialize();
            }
        }

        /// <summary>
        /// 【イベント】タイマーTick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrEnd_Tick(object sender, EventArgs e)
        {

            // The first 20 ticks leave the color unchanged; only the ticks where lCnt is 20
            // through 29 change it.
            if (lCnt >= 20)
            {
                if (lCnt <= 8)
                {
                    backColorBufRed = backColorBufRed + 8;
                    backColorBufGreen = backColorBufGreen + 5;
                }
                else if (backColorBufRed <= 90)
                {
                    // Each step adds 1 to every channel; over the ten changing ticks red goes from
                    // 35 to 45, so the color ends at (45, 73, 106), well inside FromArgb's 0–255
                    // range.
                    backColorBufRed = backColorBufRed + 1;
                    backColorBufGreen = backColorBufGreen + 1;
                    backColorBufBlue = backColorBufBlue + 1;
                }
                this.BackColor = System.Drawing.Color.FromArgb(backColorBufRed, backColorBufGreen, backColorBufBlue);
            }
            lCnt++;
            // lCnt reaches 30 on the thirtieth tick, after the last color change.
            if (lCnt >= 30)
            {
                //Programの終了
                this.Close();
            }
        }
        #endregion

    }
}
