/*
 * Holds DispTextFlag, DispTextFontSize and DispTextPosition as three plain values. The class does
 * not derive from SEQSettingModel, so it has no ManagementSeq.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// –¼ÌÝ’¦Äï•ñóM‚ÌÊ¦Ý’
    /// </summary>
    public class DispTextSettingModel
    {
        #region privateƒŠƒ\[ƒX
        private bool _dispTextFlag;                     // –¼ÌL–³üØÖ¦
        /// <summary>
        /// Font size and position are int codes stored as given. No range is checked, and both are
        /// 0 on a fresh instance.
        /// </summary>
        private int _dispTextFontSize;                  // –¼ÌÌÝÄó²Ý½
        private int _dispTextPosition;                  // –¼ÌÌÊu

        #endregion

        #region public ƒvƒpƒeƒB
        /// <summary>
        /// –¼ÌL–³üØÖ¦
        /// </summary>
        /// <value></value>
        public bool DispTextFlag
        {
            get { return _dispTextFlag; }
            set { _dispTextFlag = value; }
        }

        /// <summary>
        /// –¼ÌÌÝÄó²Ý½B
        /// </summary>
        /// <value></value>
        public int DispTextFontSize
        {
            get { return _dispTextFontSize; }
            set { _dispTextFontSize = value; }
        }

        /// <summary>
        /// –¼ÌÌÊuB
        /// </summary>
        /// <value></value>
        public int DispTextPosition
        {
            get { return _dispTextPosition; }
            set { _dispTextPosition= value; }
        }

        #endregion
    }

}
