namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;

    /// <summary>
    /// Cu950ジョイスティックイベントの引き数用クラスです。
    /// </summary>
    public class Cu950JoystickEventArgs : EventArgs
    {
        private int _pan;
        private int _tilt;
        private int _zoom;
        private string _direct;
        private ThreadStatus _thread;

        /// <summary>
        /// パン(-64～64、0は中央)のプロパティを取得します。
        /// </summary>
        public int Pan
        {
            get { return _pan; }
        }

        /// <summary>
        /// チルト(-64～64、0は中央)のプロパティを取得します。
        /// </summary>
        public int Tilt
        {
            get { return _tilt; }
        }

        /// <summary>
        /// ズーム(0は停止)のプロパティを取得します。
        /// </summary>
        public int Zoom
        {
            get { return _zoom; }
        }

        /// <summary>
        /// 方向(キー無効時は空文字)のプロパティを取得します。
        /// </summary>
        public string Direct
        {
            get { return _direct; }
        }

        /// <summary>
        /// スレッド番号のプロパティを取得します。
        /// </summary>
        public ThreadStatus Thread
        {
            get { return _thread; }
        }

        /// <summary>
        /// インスタンスの初期化を行います。
        /// </summary>
        /// <param name="pan">パン</param>
        /// <param name="tilt">チルト</param>
        /// <param name="zoom">ズーム</param>
        /// <param name="direct">方向</param>
        public Cu950JoystickEventArgs(int pan, int tilt, int zoom, string direct)
        {
            _pan = pan;
            _tilt = tilt;
            _zoom = zoom;
            _direct = direct;
            // Like the key args, the thread is taken from the thread that builds the args.
            if (0 == String.Compare(System.Threading.Thread.CurrentThread.Name, "CU950ReadTimerThread"))
            {
                _thread = ThreadStatus.Inside;
            }
            else
            {
                _thread = ThreadStatus.Outside;
            }
        }
    }
}
