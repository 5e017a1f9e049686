/*
 * Base for list-control items that pair a stored integer with a display name read once at
 * construction. The member-name constants match the property names, for binding.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    public abstract class ListControlItemBase {
        public const string StringValueMember = "ItemValue";

        public const string StringDisplayMember = "ItemName";

        private int _itemValue;

        private string _itemName;

        protected ListControlItemBase(int itemValue) {
            this._itemValue = itemValue;
            // Virtual call in the constructor: the override runs before any derived constructor
            // body, so it can use only _itemValue.
            this._itemName  = this.ResourceName;
        }

        protected virtual string ResourceName {
            get { return ""; }
        }

        public int ItemValue {
            get { return this._itemValue; }
        }

        public string ItemName {
            get { return this._itemName; }
            set { this._itemName = value; }
        }

        public override string ToString() {
            return this._itemName;
        }

        /// <summary>
        /// Equality is by value alone, and also holds against a boxed int, so 20000 matches an item
        /// built with 20000.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj is ListControlItemBase) {
                return (this._itemValue == ((ListControlItemBase)obj).ItemValue);
            }
            if (obj is int) {
                return (this._itemValue == (int)obj);
            }

            return base.Equals(obj);
        }

        public override int GetHashCode() {
            // The value as hash stays consistent with Equals, even against a boxed int.
            return (this.ItemValue);
        }
    }
}
