using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器のカタログ情報取得コマンドのインターフェースです。
    /// </summary>
    public interface ICatalogInfo : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// HDR情報を取得します。
        /// </summary>
        HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName);

        /// <summary>
        /// サマータイム情報を取得します。
        /// </summary>
        SummerInfoData GetSummerInfo(HttpConnection connection);

        /// <summary>
        /// 端末情報を取得します。
        /// </summary>
        TerminalInfoData GetTerminalInfo(HttpConnection connection);
    }
}
