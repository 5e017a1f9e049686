/*
 * Holds a dictionary of CapabilityInfoItem entries keyed by integer; the constructor starts it
 * empty and Items exposes that same dictionary for reading, adding and wholesale replacement.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// ケーパビリティCGI で取得した デバイス能力情報に関する情報
    /// </summary>
    public class CapabilityInfo
    {
        /// <summary>
        /// ケーパビリティ情報の管理リスト
        /// </summary>
        private Dictionary<int, CapabilityInfoItem> _capabilityInfoItems;

       
        /// <summary>
        /// CapabilityInfoクラスの新しいインスタンスを初期化します。
        /// </summary>
        public CapabilityInfo()
        {
            _capabilityInfoItems = new Dictionary<int, CapabilityInfoItem>();
        }
        
        /// <summary>
        /// ケーパビリティ情報の管理リスト
        /// </summary>
        public Dictionary<int, CapabilityInfoItem> Items
        {
            get
            {
                return _capabilityInfoItems;
            }
            set
            {
                // The setter accepts any value, including null, which later reads then return.
                _capabilityInfoItems = value;
            }    
        }
    }
}
