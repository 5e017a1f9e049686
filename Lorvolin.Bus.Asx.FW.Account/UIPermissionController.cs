/*
 * Design-time extender that adds IsManageTarget and CommandCategoryName properties to any object
 * with a public bool Visible property, and drives that Visible from the logged-on user's
 * permissions. The settings are kept in two dictionaries keyed by the target object. Each setter
 * reapplies the target's state at once, and Refresh reapplies every managed target whenever
 * PermissionController loads or unloads a user. A target is touched only when it is marked managed
 * and has a non-empty category; Visible is then set to whether that category is permitted, so
 * while nobody is logged on those targets are hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.FW.Account
{
    [ProvideProperty("CommandCategoryName", typeof(object))]
    [ProvideProperty("IsManageTarget", typeof(object))]
    public class UIPermissionController : Component, IExtenderProvider
    {
        public event EventHandler UIRefreshing = delegate { };
        public event EventHandler UIRefreshed = delegate { };
        public const string UnmanagedControlCommandCategoryName = "";
        public const string UnmanagedControlCommandName = "";
        public const int TargetEquipmentNotSelect = -1;

        private Dictionary<object, bool> _isManageTargetPropTable = new Dictionary<object, bool>();
        private Dictionary<object, string> _commandCategoryNamePropTable = new Dictionary<object, string>();

        private IContainer components;
        #region Dispose(bool disposing)

        protected override void Dispose(bool disposing)
        {
            // The singleton outlives this component, so both handlers are removed here. Otherwise
            // the singleton would keep the component alive and go on calling Refresh on it after
            // disposal.
            PermissionController.Instance.UserInfoUnloaded -= new EventHandler(this.PermissionControllerInstance_UserInfoUnloaded);
            PermissionController.Instance.UserInfoLoaded -= new EventHandler(PermissionControllerInstance_UserInfoLoaded);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        #endregion

        #region constructor
        public UIPermissionController()
        {
            InitializeComponent();

            // Subscribing ties visibility updates to login changes; Dispose removes both handlers
            // again.
            PermissionController.Instance.UserInfoLoaded += new EventHandler(PermissionControllerInstance_UserInfoLoaded);
            PermissionController.Instance.UserInfoUnloaded += new EventHandler(PermissionControllerInstance_UserInfoUnloaded);
        }

        public UIPermissionController(IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            PermissionController.Instance.UserInfoLoaded += new EventHandler(PermissionControllerInstance_UserInfoLoaded);
            PermissionController.Instance.UserInfoUnloaded += new EventHandler(PermissionControllerInstance_UserInfoUnloaded);
        }

        #endregion

        public bool CanExtend(object extendee)
        {
            if (extendee == null)
            {
                throw new ArgumentNullException("extendee");
            }

            // Only a public property named Visible of type bool qualifies, which is the same
            // lookup changeUICondition uses to write it.
            if (extendee.GetType().GetProperty("Visible", typeof(bool)) != null)
            {
                return true;
            }
            return false;
        }

        public void Refresh()
        {
            this.UIRefreshing(this, new EventArgs());

            // Only entries marked true are reapplied; targets switched off keep whatever Visible
            // they last had.
            foreach (KeyValuePair<object, bool> item in this._isManageTargetPropTable)
            {
                if (item.Value)
                {
                    this.changeUICondition(item.Key);
                }
            }

            this.UIRefreshed(this, new EventArgs());
        }

        [UIPermissionControllerPropertyCategory("Permission Control")]
        public bool GetIsManageTarget(object target)
        {
            return this._isManageTargetPropTable.ContainsKey(target) && this._isManageTargetPropTable[target] == true;
        }

        [UIPermissionControllerPropertyCategory("Permission Control")]
        public void SetIsManageTarget(object target, bool value)
        {
            // A known target is updated in place, because Dictionary.Add would throw for a key
            // already present.
            if (this._isManageTargetPropTable.ContainsKey(target))
            {
                this._isManageTargetPropTable[target] = value;
            }
            else
            {
                this._isManageTargetPropTable.Add(target, value);
            }

            this.changeUICondition(target);
        }

        [UIPermissionControllerPropertyCategory("Permission Control")]
        public string GetCommandCategoryName(object target)
        {
            // A stored name is hidden unless the target is managed, so the empty category comes
            // back and changeUICondition leaves the target alone.
            if (this.GetIsManageTarget(target))
            {
                if (_commandCategoryNamePropTable.ContainsKey(target))
                {
                    return this._commandCategoryNamePropTable[target];
                }
                else
                {
                    return UnmanagedControlCommandCategoryName;
                }
            }
            else
            {
                return UnmanagedControlCommandCategoryName;
            }
        }

        [UIPermissionControllerPropertyCategory("Permission Control")]
        public void SetCommandCategoryName(object target, string value)
        {
            if (this._commandCategoryNamePropTable.ContainsKey(target))
            {
                this._commandCategoryNamePropTable[target] = value;
            }
            else
            {
                this._commandCategoryNamePropTable.Add(target, value);
            }

            // Either setter may come first. For example, naming a category before marking the
            // target managed does nothing, and a later SetIsManageTarget(target, true) then
            // applies Visible = QueryCommandCategory(category).
            this.changeUICondition(target);
        }

        #region private method
        private void changeUICondition(object extendee)
        {
            // In the designer nothing is hidden, so controls stay editable whoever is logged on.
            if (this.Site != null && this.Site.DesignMode)
            {
                return;
            }

            string TargetCommandCategoryName = this.GetCommandCategoryName(extendee);

            if (this.GetIsManageTarget(extendee) && !string.IsNullOrEmpty(TargetCommandCategoryName))
            {
                PropertyInfo visibleInfo = extendee.GetType().GetProperty("Visible", typeof(bool));
                if (visibleInfo != null)
                {
                    // False when no user is logged on or when the category is not enabled for that
                    // user.
                    bool isPermitted = PermissionController.Instance.QueryCommandCategory(TargetCommandCategoryName);
                    visibleInfo.SetValue(extendee, isPermitted, null);

                }
            }
        }

        private void PermissionControllerInstance_UserInfoUnloaded(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void PermissionControllerInstance_UserInfoLoaded(object sender, EventArgs e)
        {
            this.Refresh();
        }
        #endregion

    }
}
