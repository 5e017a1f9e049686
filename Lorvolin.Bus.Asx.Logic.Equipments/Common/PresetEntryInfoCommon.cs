/*
 * Holds the outcome of one preset entry. A new instance starts at PresetEntryResult.OK, so callers
 * set Result only to record a failure.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// プリセット登録の結果を保持するクラスです。
    /// </summary>
    public class PresetEntryInfoCommon
    {
        /// <summary>登録結果</summary>
        private PresetEntryResult _result = PresetEntryResult.OK;

        /// <summary>
        /// 登録結果を取得または設定します。
        /// </summary>
        public PresetEntryResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
