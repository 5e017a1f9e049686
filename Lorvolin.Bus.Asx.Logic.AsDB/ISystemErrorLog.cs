using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// [システム内部エラーログ]イベントログ取得インターフェイス
    /// </summary>
    public interface ISystemErrorLog : ICommand
    {
        /// <summary>
        /// システムエラーログ取得処理
        /// </summary>
        /// <param name="logAll">取得時のデータ選択</param>
        /// <param name="logData">取得したデータ内容の格納先</param>
        /// <param name="logCount">取得したデータの件数</param>
        /// <returns>0:正常</returns>
        int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// システムエラーログ取得処理
        /// </summary>
        /// <param name="logAll">取得時のデータ選択</param>
        /// <param name="startDate">取得時開始時間</param>
        /// <param name="endDate">取得時終了時間</param>
        /// <param name="logData">取得したデータ内容の格納先</param>
        /// <param name="logCount">取得したデータの件数</param>
        /// <returns>0:正常</returns>
        int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// システムエラーログ取得処理
        /// </summary>
        /// <param name="logAll">取得時のデータ選択</param>
        /// <param name="logData">取得したデータ内容の格納先</param>
        /// <returns>0:正常</returns>
        int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData);
 
        /// <summary>
        /// システムエラーログ取得処理
        /// </summary>
        /// <param name="logAll">取得時のデータ選択</param>
        /// <param name="startDate">取得時開始時間</param>
        /// <param name="endDate">取得時終了時間</param>
        /// <param name="logData">取得したデータ内容の格納先</param>
        /// <returns>0:正常</returns>
        int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData);
    }
}
