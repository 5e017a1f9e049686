/*
 * Extends AccessLevelModel so that new instances start with DeleteEnableFlag true, not the base
 * default of false.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    public class AccessLevelInfo : AccessLevelModel
    {
        public AccessLevelInfo()
        {
            base.DeleteEnableFlag = true;
        }
        /// <summary>
        /// Hides the base property but forwards to it, so both types share one value.
        /// </summary>
        public new bool DeleteEnableFlag
        {
            get
            {
                return base.DeleteEnableFlag;
            }
            set
            {
                base.DeleteEnableFlag = value;
            }
        }
    }
}
