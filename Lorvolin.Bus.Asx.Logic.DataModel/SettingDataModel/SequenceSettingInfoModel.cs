/*
 * Extends GroupSettingModel with OrderSeq, an int stored without checks, so each instance carries
 * every group field plus an order number that is 0 until set.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    public class SequenceSettingInfoModel :GroupSettingModel
    {
        #region privateƒŠƒ\[ƒX
        private int _orderSeq;              // ƒ‰”Ôv
        #endregion

        #region public ƒvƒpƒeƒB
        /// <summary>
        /// ƒ‰”ÔvB
        /// </summary>
        public int OrderSeq
        {
            get
            {
                return _orderSeq;
            }
            set
            {
                _orderSeq = value;
            }
        }
        #endregion
    }
}
