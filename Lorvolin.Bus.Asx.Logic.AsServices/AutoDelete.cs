/*
 * Runs a background service that, at configured times of day, deletes old operation-log rows and
 * then logs memory and GUI-resource figures. Initialize reads up to twelve delete times from
 * settings and parses each into an integer such as 120000, and Execute then blocks its caller
 * while a one-shot 10-second timer drives ExecAutoDelCheker. Each tick maps the current time to
 * the latest configured slot. When that slot differs from the one last handled, the tick re-reads
 * the system settings and, if auto-delete is on, runs the delete through SqlAutoDelete inside
 * DBConnection.ExecTransCommand. Stop ends both the wait loop and the timer.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    public class AutoDelete : IServiceExecutor, IDisposable
    {
        #region 定数

        /// <summary>
        /// Removed from time strings before parsing, so a setting written as "12:00:00" becomes the
        /// integer 120000.
        /// </summary>
        const string TIME_SPLIT = ":";

        #endregion

        #region メソッド

        /// <summary>
        /// GUIリソース数取得
        /// </summary>
        /// <param name="hProcess">プロセスハンドル</param>
        /// <param name="uiFlags">0:GDI 1:USER</param>
        /// <returns>リソース数</returns>
        [System.Runtime.InteropServices.DllImport( "User32" )]
        private static extern int GetGuiResources( IntPtr hProcess, int uiFlags );

        /// <summary>
        /// GDIオブジェクト数を取得
        /// </summary>
        /// <returns>GDIオブジェクト数</returns>
        private static int GetGuiResourcesGDICount()
        {
            // 現在のアプリケーションプロセスを取得
            // User32 (GetGuiResources) exists only on Windows; elsewhere the count is 0.
            return Environment.OSVersion.Platform == PlatformID.Win32NT ? GetGuiResources( Process.GetCurrentProcess().Handle , 0) : 0;
        }

        /// <summary>
        /// USERオブジェクト数を取得
        /// </summary>
        /// <returns>USERオブジェクト数</returns>
        private static int GetGuiResourcesUserCount()
        {
            // 現在のアプリケーションプロセスを取得
            // User32 (GetGuiResources) exists only on Windows; elsewhere the count is 0.
            return Environment.OSVersion.Platform == PlatformID.Win32NT ? GetGuiResources( Process.GetCurrentProcess().Handle , 1 ) : 0;
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 自動削除設定　0:しない 1:する (Sys_Set)
        /// </summary>
        private bool _logAutoDelFlag;
        public bool LogAutoDel
        {
            get { return _logAutoDelFlag; }
            set { _logAutoDelFlag = value; }
        }

        /// <summary>
        /// 操作ログの保存期間 (Sys_Set)
        /// </summary>
        private int _logSaveDays;
        public int LogSaveDays
        {
            get { return _logSaveDays; }
            set { _logSaveDays = value; }
        }

        #endregion プロパティ

        #region フィールド

        /// <summary>
        /// Stop and Dispose null this out, so Execute creates a fresh timer when it finds null.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

        /// <summary>処理名</summary>
        private string _name;
        /// <summary>サービスを修了するときはTrue</summary>
        private bool _isEnd;

        /// <summary>
        /// Raw time strings, one per key in DeleteLogCountArray, in key order; Initialize appends
        /// to this list rather than replacing it.
        /// </summary>
        private ArrayList _deleteTimeArray = new ArrayList();

        /// <summary>最後に自動削除を実行した設定時刻</summary>
        private int _execAutoDelTime;
        
        private string _timeNow;

        /// <summary>
        /// Parsed delete times, one slot per string in _deleteTimeArray; a string that does not
        /// parse leaves its slot at 0. GetApproximateValue sorts this array in place on every tick,
        /// so slot order no longer matches key order after the first tick.
        /// </summary>
        private int[] _deletetIntArray;


        #endregion フィールド

        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="name">処理名</param>
        public AutoDelete(string name)
        {
            this._name = name;
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        public void Execute()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "AutoDelete.Execute()");

            if( _timer == null )
            {
                _timer = new System.Timers.Timer();
            }
            _timer.Elapsed += new System.Timers.ElapsedEventHandler( ExecAutoDelCheker );
            // With AutoReset false the timer fires once, so ticks never overlap. The handler's
            // finally block re-arms it, so the next check runs about 10 seconds after the previous
            // one finishes.
            _timer.Interval = 10000;
            _timer.AutoReset = false;

            _timer.Enabled = true;

            // Keeps Execute from returning until Stop sets _isEnd, checking once a second.
            while( !_isEnd )
            {
                    System.Threading.Thread.Sleep( 1000 );
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="executeArgs">実行引数</param>
        public void Initialize(string[] executeArgs)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.Initialize()");
            this._isEnd = false;
            // Must run before Execute's first tick, because the tick handler searches
            // _deletetIntArray, which is built here.
            SetDeleteTime();
        }

        /// <summary>
        /// Nameプロパティ
        /// </summary>
        public string Name
        {
            get { return _name;}
        }

        /// <summary>
        /// Stop処理
        /// </summary>
        public void Stop()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.Stop()");
            // Lets the wait loop in Execute return within about a second.
            _isEnd = true;

            // タイマーをクリアする
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
        }

        /// <summary>
        /// SW1の終了判定
        /// </summary>
        /// <returns>終了するときはTrue</returns>
        public bool IsEnd()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.IsEnd()");
            return _isEnd;
        }

        /// <summary>
        /// dispose処理
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// dispose処理　protected
        /// </summary>
        /// <param name="disposing">マネージリソースを解放するときはTrue</param>
        protected virtual void Dispose(bool disposing)
        {
            // When called with false, nothing is released; the timer is only disposed on the
            // managed path.
            if(disposing)
            {
                // タイマーをクリアする
                if (_timer != null)
                {
                    _timer.Dispose();
                    _timer = null;
                }

            }
        }

        /// <summary>
        /// システム情報取得
        /// </summary>
        private void GetSystemInfo()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "AutoDelete.GetSystemInfo()" );

            // This instance is replaced by whatever GetSystemSetting returns through its out
            // parameter.
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SystemSettingModel settingData = new OperationDataModel.SystemSettingModel();
            SystemSetting settingDB = new SystemSetting();
            // A nonzero return leaves LogAutoDel and LogSaveDays at their previous values. Before
            // the first successful read these are false and 0, so no deletion runs.
            if (settingDB.GetSystemSetting(out settingData) == 0)
            {
                LogAutoDel = settingData.LogAutoDelFlag;
                LogSaveDays = settingData.LogSaveDays;
            }
            settingDB.Dispose();
        }

        /// <summary>
        /// 自動削除時刻取得
        /// </summary>
        private void SetDeleteTime()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.SetDeleteTime()");

            for (int i = 0; i < DeleteLogCountArray.Length; i++)
            {
                _deleteTimeArray.Add(DBCommon.GetStringValueFromXml(AutoDelete.DeleteLogCountArray, i));
            }

            SetDeleteTimeIntArray( this._deleteTimeArray );
        }

        /// <summary>
        /// 操作ログ削除処理
        /// </summary>
        private void DeleteOperationLog()
        {
            APLog.Print( "TRACE", APLog.LogLevel.Debug, "AutoDelete.DeleteOperationLog()" );

            SqlAutoDelete autoDelete = new SqlAutoDelete();
            // Passes the save period from the most recent successful settings read.
            autoDelete.LogSaveDays = LogSaveDays;

            // The delete is handed over as a callback, so the DBConnection that
            // DeleteLogInfoExecTrans receives comes from ExecTransCommand.
            DBConnection.ExecTransCommandCallback callback = new DBConnection.ExecTransCommandCallback(autoDelete.DeleteLogInfoExecTrans);
            DBConnection.ExecTransCommand(callback);

            autoDelete.Dispose();
        }

        /// <summary>
        /// 自動削除状態チェック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ExecAutoDelCheker(object sender, System.Timers.ElapsedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.ExecAutoDelCheker()");

            object splitNumelic = null;
            int result = 0;
            try
            {
                // Seconds are always written as 00, so 14:37:52 gives "143700". With no colon in
                // it, the split leaves it unchanged and it parses to 143700.
                this._timeNow = System.DateTime.Now.ToString("HHmm00");
                splitNumelic = SplitInNumelic(this._timeNow, AutoDelete.TIME_SPLIT);
                // Yields the latest configured time at or before now, wrapping to the day's last
                // slot when now is earlier than all of them.
                result = GetApproximateValue(_deletetIntArray, Convert.ToInt32(splitNumelic));
                // Skipping a slot that was already handled gives one deletion per slot. Because
                // _execAutoDelTime starts at 0, the first tick after start deletes unless its slot
                // is 0.
                if (_execAutoDelTime.Equals(result))
                {
                    return;
                }

                // システム情報取得
                GetSystemInfo();

                // _execAutoDelTime is only updated on this path. While the flag is off, and after
                // a delete that throws, every tick re-reads the settings and tries the same slot
                // again.
                if (LogAutoDel == true)
                {
                    // 操作ログ削除
                    DeleteOperationLog();

                    // 設定の自動削除時刻を実行時刻として設定
                    _execAutoDelTime = result;

                    // メモリの開放
                    APLog.Print("MEMORY", APLog.LogLevel.Debug, "★ReleaseMemory Before= " + (System.GC.GetTotalMemory(false)));
                    // Forces a full collection after each deletion, with total memory logged
                    // before and after for comparison.
                    System.GC.Collect();
                    APLog.Print("MEMORY", APLog.LogLevel.Debug, "☆ReleaseMemory After= " + (System.GC.GetTotalMemory(false)));

                    // Both counts are 0 on platforms other than Windows NT.
                    int Gdi = GetGuiResourcesGDICount();
                    int User = GetGuiResourcesUserCount();
                    APLog.Print("AutoDelete Resource", APLog.LogLevel.Debug, "■GDI Resource:" + Gdi + " ■USER Resource:" + User);
                }
            }
            catch (Exception ex)
            {
                // Failures from the settings read or the delete are only logged here; the finally
                // block still re-arms the timer.
                APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.ExecAutoDelCheker() ex=" + ex.ToString());
            }
            finally
            {
                // 再帰処理
                _timer.Enabled = true;
            }
        }

        /// <summary>
        /// SetDeleteTimeIntArray
        /// </summary>
        /// <param name="deleteArray">削除時刻の文字列リスト</param>
        private void SetDeleteTimeIntArray(ArrayList deleteArray)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.SetDeleteTimeIntArray()");

            // Sized to the number of strings read, which is one per key in DeleteLogCountArray.
            _deletetIntArray = new int[deleteArray.Count];

            object splitNumelic = null;

            for (int deleteCount = 0; deleteCount <= deleteArray.Count - 1; deleteCount++)
            {
                //　数字01234のみで編集
                splitNumelic = SplitInNumelic(deleteArray[deleteCount].ToString(), AutoDelete.TIME_SPLIT);
                // A string that is not numeric returns null, leaving this slot at 0.
                if (splitNumelic != null)
                {
                    _deletetIntArray[deleteCount] = Convert.ToInt32(splitNumelic);
                }
            }
        }

        /// <summary>
        /// 配列の中で対象値に一番近い数字を検索
        /// </summary>
        /// <param name="array">検索対象の配列</param>
        /// <param name="value">対象値</param>
        /// <returns>近い数字</returns>
        private static int GetApproximateValue(int[] array, int value)
        {
            // Returns the largest element that is less than or equal to value, or the largest
            // element overall when value is below every element.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.GetApproximateValue()");

            // 配列を昇順に並び替え
            Array.Sort(array);

            // 配列の中で対象値を検索
            int i = Array.BinarySearch(array, value);

            //対象値が含まれていない場合
            if (i < 0)
            {
                // For a missing value, BinarySearch returns the bitwise complement of the
                // insertion index, and Math.Abs(i) - 1 recovers that index; for example, ~2 is -3,
                // which gives 2.
                i = Math.Abs(i) - 1;

                //2つの配列と絶対値を比較、近い方のインデックスを取得
                if (i < array.Length && i > 0)
                {
                    // When both neighbours are equally far, the lower one is kept.
                    if (Math.Abs(value - array[i-1]) <= Math.Abs(value - array[i]))
                    {
                        i--;
                    }
                }
                //配列の範囲超えてたら配列の最大値を処理する
                else if (i >= array.Length)
                {
                    // Value is above every element, so the maximum is taken.
                    i = array.Length - 1;
                }

                //配列で指定したインデックスの数字より小さい場合
                if (value < array[i])
                {
                    //配列の最小値以下の場合
                    if (i == 0)
                    {
                        //配列の最大値を処理する
                        i = array.Length - 1;
                    }
                    else
                    {
                        //1つ以上のものは配列で指定したインデックスの値の1つ上のものが近いかチェック
                        i--;
                    }
                }
            }
            // With {30000, 120000, 180000} and value 143000, the insertion index is 2, and 120000
            // is nearer than 180000, so the result is 120000. With value 10000, the index is 0 and
            // value is below array[0], so the result wraps to 180000.
            return array[i];
        }

        /// <summary>
        /// 文字列から数値の分離
        /// </summary>
        /// <param name="targetString">対象文字列</param>
        /// <param name="splitValue">区切り文字</param>
        /// <returns>数値（数値でない場合はnull）</returns>
        private static object SplitInNumelic(string targetString, string splitValue)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.SplitInNumelic()");

            string result = "";
            // For example, "08:30:00" becomes "083000", which then parses to 83000.
            result = targetString.Replace(splitValue, "");
            if (IsNumeric(result))
            {
                // The integer is returned boxed; callers convert it back with Convert.ToInt32.
                return Convert.ToInt32(result);
            }
            return null;
        }

        /// <summary>
        /// 文字列が全て数値か判定する
        /// </summary>
        /// <param name="stTarget">対象文字列</param>
        /// <returns>数値のときはTrue</returns>
        public static bool IsNumeric(string stTarget)  
        {
            // NumberStyles.Any with a null provider uses the current culture and accepts signs,
            // decimal points, group separators and surrounding whitespace, so passing this test
            // does not mean the string is a plain integer.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.IsNumeric()");

            double result;  
              
            // 文字列が例えばdouble型に変換可能かを示す。  
            return double.TryParse(
                stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out result);  
        }

        /// <summary>
        /// 文字列が全て数値か判定する
        /// </summary>
        /// <param name="targetObj">対象オブジェクト</param>
        /// <returns>数値のときはTrue</returns>
        public static bool IsNumeric(Object targetObj)  
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "AutoDelete.IsNumeric()");

            // A null object is reported as not numeric instead of throwing.
            return targetObj != null && IsNumeric(targetObj.ToString());
        }


        #endregion

        /// <summary>
        /// 設定ファイルから削除時刻を読込むためのキーを格納するString配列
        /// </summary>
        private static string[] DeleteLogCountArray = new string[]
            {
                "AutoDeleteTime1",
                "AutoDeleteTime2",
                "AutoDeleteTime3",
                "AutoDeleteTime4",
                "AutoDeleteTime5",
                "AutoDeleteTime6",
                "AutoDeleteTime7",
                "AutoDeleteTime8",
                "AutoDeleteTime9",
                "AutoDeleteTime10",
                "AutoDeleteTime11",
                "AutoDeleteTime12"
            };

    }
}
