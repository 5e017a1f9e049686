/*
 * Runs a command line through the system command interpreter and returns what the command writes
 * to standard output. Instance lazily creates one shared object without locking. Execute starts
 * the interpreter named by the ComSpec environment variable with /c, reads the whole output, waits
 * for the process to exit and returns the text. Any exception is logged at debug level and
 * reported to the caller as null.
 */
using System;
using System.Diagnostics;

using Lorvolin.Bus.Asx.FW.APLogLib; 

namespace Lorvolin.Bus.Asx.FW.DosCommandLib
{

    #region DosCommandManagerクラス

    /// -----------------------------------------------------------------------------
    /// ProjectName		:  ｱｼｽﾄｼｽﾃﾑｽｹﾞｰﾗｸﾗｽ
    /// Class		:  DosCommand
    /// -----------------------------------------------------------------------------
    /// <summary>
    /// DosCommandを実行するクラス
    /// </summary>
    /// -----------------------------------------------------------------------------
    /// <example>
    /// <code>
    /// // DOSコマンドの実行
    /// DosCommand.Instance.Execute(ExecCmd);
    /// </code>
    /// </example>
    public class DosCommand
    {
        #region フィールド

        /// DosCommandのインスタンス
        private static DosCommand _dosCommand = null;

        #endregion


        #region コンストラクタ

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// DosCommandのプライベートコンストラクタ
        /// </summary>
        /// <remarks>
        /// DosCommandの生成を防ぐ
        /// </remarks>
        /// -----------------------------------------------------------------------------
        private DosCommand()
        {
        }

        #endregion


        #region プロパティ

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// インスタンス（シングルトン）を取得する
        /// </summary>
        /// -----------------------------------------------------------------------------
        public static DosCommand Instance
        {
            get
            {
                // The class holds no state, so the instance only serves as a shared entry point to
                // Execute.
                if (_dosCommand == null)
                {
                    _dosCommand = new DosCommand();
                }
                return _dosCommand;
            }
        }

        #endregion


        #region インスタンスメソッド


        /// <summary>
        /// Execute メソッドは、DosCmd.exeプロセスを実行し、実行結果を文字列で返す
        /// 実行したいDosCmdコマンドオプションは、引数dosCommandに渡す
        /// </summary>
        /// <param name="dosCommand">DosCommandに渡される文字列</param>
        /// <returns>DosCommandの戻り値。コマンドはパイプする事が可能（パイプ先はコマンド）</returns>
        public string Execute(string dosCommand)
        {

           
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DosCommand.Execute()");

            try
            {
                //DosCmdプロセスで実行するコマンドラインを作る
                ProcessStartInfo px = new ProcessStartInfo();
                //使用するプロセスファイル名を指定する＝DOSCmdのアドレスを取得
                px.FileName = Environment.GetEnvironmentVariable("ComSpec");
                //標準入力はリダイレクトしない
                px.RedirectStandardInput = false;
                //プロセスプロパティを結果として返すように設定する
                px.RedirectStandardOutput = true;
                // UseShellExecute must be false for RedirectStandardOutput to work. Standard error
                // is not redirected, so error text is not part of the result.
                px.UseShellExecute = false;
                // With /c the interpreter runs the given text and then exits, so pipes inside
                // dosCommand are handled by the interpreter. The output is read to the end before
                // WaitForExit, so a child that fills the output pipe cannot stall while this code
                // waits for it to exit.
                px.CreateNoWindow = true;
                //引数に渡されたコマンドラインをDosCmdに渡すための文字列を作る
                px.Arguments = "/c " + dosCommand;

                //プロセスを実行する
                Process p = Process.Start(px);
                //標準的な出力ストリーム属性を文字列に格納する
                string result = p.StandardOutput.ReadToEnd();
                //プロセスが終了するまで待機する
                p.WaitForExit();
                //戻り値を返す
                return result;
            }
            catch (Exception ee)
            {
               

                // null, not an empty string, signals failure, because a command that prints
                // nothing returns an empty string. The exit code is never checked, so a command
                // that fails but prints output still returns its text.
                APLog.Print("TRACE", APLog.LogLevel.Debug, "DosCommand.Execute() Error = " + ee.ToString());
                return null;
            }
        }

        #endregion
    }
    #endregion

}
