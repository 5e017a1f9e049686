/*
 * Holds LogAutoDelFlag and LogSaveDays under the ManagementSeq inherited from SEQSettingModel;
 * both mirror same-named fields in SystemSettingModel.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// VXeˆÉŠÖ·Ý’æ¾³He‡‚É“K—pÇÁ
    /// </summary>
    /// <remarks>
    /// VXeˆÉŠÖ·Ý’í¬æ¾³He‡‚É“K—pÇÁ
    /// </remarks>
    public class AutoDeleteSettingModel : SEQSettingModel
    {
        #region private _

        private bool _logAutoDelFlag;               // LOoßÅí¬t°û
        /// <summary>
        /// Any int is accepted; nothing here ties this value to LogAutoDelFlag or rejects 0 or
        /// negative counts.
        /// </summary>
        private int _logSaveDays;                   // LOoß‰

        #endregion

        #region public Æ¢Ì‰

        /// <summary>
        /// LOoßÅí¬t°û
        /// DefaultFtÅí¬ÈµÀß°Ì½ø¸Ý¸ÎÞÝ¸½ð¸Ý
        /// </summary>
        /// <value></value>
        public bool LogAutoDelFlag
        {
            get { return _logAutoDelFlag; }
            set { _logAutoDelFlag = value; }
        }

        /// <summary>
        /// LOoß‰
        /// DefaultFOB
        /// </summary>
        /// <value></value>
        public int LogSaveDays
        {
            get { return _logSaveDays; }
            set { _logSaveDays = value; }
        }

        #endregion
    }

}
