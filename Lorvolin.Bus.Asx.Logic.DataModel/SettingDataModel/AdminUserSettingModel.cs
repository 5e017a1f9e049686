/*
 * Extends UserDataModel with one more string, IncPassword, stored next to the inherited Password,
 * NewPassword and OldPassword with no link between them.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Çã”FØÝí¬îñAÇ»ÌÒÝ’¦ÄÏÝBí
    /// </summary>
    /// <remarks>
    /// Çã”FØÝí¬îñ•ñ‚Ì¨Þnil‚Someí¬¨½BÆÉÅœÉÚ×¥Þ
    /// </remarks>
    public class AdminUserSettingModel : UserDataModel
    {
        #region privateƒŠƒ\[ƒX
        /// <summary>
        /// Null until assigned; nothing in this class fills it or checks it.
        /// </summary>
        private string _incPassword; //ËŒ¹³¨½Þ
        #endregion

        #region public ƒvƒpƒeƒB
        /// <summary>
        /// ËŒ¹³¨½Þ
        /// </summary>
        /// <value></value>
        public string IncPassword
        {
            get
            {
                return _incPassword;
            }
            set
            {
                _incPassword = value;
            }
        }
        #endregion
    }
}
