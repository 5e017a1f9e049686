using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// テキスト表示コマンドのインターフェースです。
    /// </summary>
    public interface IText : Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// テキストを取得します。
        /// </summary>
        TextRet GetText(IVideoActiveX activeX, out string text);

        /// <summary>
        /// テキストを設定します。
        /// </summary>
        TextRet SetText(IVideoActiveX activeX, string text);
    }
}
