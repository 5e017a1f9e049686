/*
 * Process-wide holder of the logged-on user that answers whether a command category or a command
 * may run. LoadUserInfo replaces any current user, builds a UserInfo from the provider's data set
 * and raises UserInfoLoaded. UnloadUserInfo disposes the user and raises UserInfoUnloaded, and UI
 * components listen to both events to refresh. Queries return false while no user is loaded, and
 * on most refusals QueryCommand records the reason in LastErrorCode.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;

namespace Lorvolin.Bus.Asx.FW.Account
{
    public class PermissionController
    {
        /// <summary>
        /// Starting with an empty delegate lets these events be raised without a null check, even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler UserInfoLoaded = delegate { };
        public event EventHandler UserInfoUnloaded = delegate { };

        #region Field
        private static object _syncRoot = new object();
        private static PermissionController _permissionController;
        #endregion

        #region Property
        private ulong _lastErrorCode;
        private UserInfo _logOnUser;
        #endregion

        #region Error definition
        /// <summary>
        /// Status Normal
        /// </summary>
        public const ulong StatusOk = 0;
        /// <summary>
        /// Not Login
        /// </summary>
        public const ulong StatusUserLogOff = 1;
        /// <summary>
        /// Not use right
        /// </summary>
        public const ulong StatusCommandNotPermitted = 3;
        /// <summary>
        /// Not Implemented
        /// </summary>
        public const ulong StatusNotImplemented = 4;
        #endregion

        #region Constructor
        private PermissionController()
        {
        }

        ~PermissionController()
        {
            if (_logOnUser != null)
            {
                _logOnUser.Dispose();
            }
        }
        #endregion

        public bool LoadUserInfo(IAccountDataProvider userInfoLoader)
        {
            if (userInfoLoader == null)
            {
                throw new ArgumentNullException("userInfoLoader");
            }

            // Unloading first disposes the previous user and raises UserInfoUnloaded before the
            // new load starts.
            if (this.IsLogOn)
            {
                this.UnloadUserInfo();
            }

            bool result = userInfoLoader.LoadData();

            if (result)
            {
                _logOnUser = new UserInfo(userInfoLoader.AccountData);
                this.UserInfoLoaded(this, new EventArgs());
                return true;
            }
            else
            {
                // A failed load throws instead of returning false, so a call that returns at all
                // returns true. By this point the previous user has already been unloaded.
                throw new ArgumentException("Incorrect User ID.", "userInfoLoader");
            }
        }

        public void UnloadUserInfo()
        {
            if (_logOnUser != null)
            {
                _logOnUser.Dispose();
                _logOnUser = null;
                this.UserInfoUnloaded(this, new EventArgs());
            }
        }

        public static PermissionController Instance
        {
            get
            {
                // Double-checked locking: the outer test avoids taking the lock once the instance
                // exists, and the inner test stops two threads that both saw null from creating
                // two instances.
                if (_permissionController == null)
                {
                    lock (_syncRoot)
                    {
                        if (_permissionController == null)
                        {
                            _permissionController = new PermissionController();
                        }
                    }
                }
                return _permissionController;
            }
        }

        public bool IsLogOn
        {
            get { return _logOnUser != null; }
        }

        public UserInfo LogOnUserInfo
        {
            get { return _logOnUser; }
        }

        public ulong LastErrorCode
        {
            get { return _lastErrorCode; }
        }

        public bool QueryCommandCategory(string commandCategoryName)
        {
            // Short-circuits on IsLogOn, so with no user this is false; otherwise the category
            // must be in the user's enabled command list.
            return this.IsLogOn && _logOnUser.OperateLevelInfo.EnableCommands.Contains(commandCategoryName);
        }

        public bool QueryCommand(string commandName, QueryCommandParameter queryCommandParameter, out CommandInfo comInfo)
        {
            // comInfo stays null on the logged-off path and on the category-refused path.
            comInfo = null;
            if (!this.IsLogOn)
            {
                _lastErrorCode = StatusUserLogOff;
                return false;
            }

            string categoryName = CommandManager.Instance.GetCategoryName(commandName);
            if (this.QueryCommandCategory(categoryName))
            {
                // Reached only when the category passes; CommandManager then gives the command's
                // own status.
                comInfo = CommandManager.Instance.QueryCommand(commandName, queryCommandParameter);

                switch (comInfo.CommandStatus)
                {
                    case CommandStatus.NG_NotPermitted:
                        _lastErrorCode = StatusCommandNotPermitted;
                        return false;

                    case CommandStatus.NG_NotImplemented:
                        _lastErrorCode = StatusNotImplemented;
                        return false;

                    // A successful result leaves _lastErrorCode as it was, and so does the default
                    // branch.
                    case CommandStatus.OK:
                        return true;

                    default:
                        return false;
                }
            }
            else
            {
                _lastErrorCode = StatusCommandNotPermitted;
                return false;
            }
        }

    }
}
