/*
 * One named step of a repeating routine driven by CyclicStateChanger, which creates instances
 * through AddState and calls OnChangedState each time the step comes due. Subscribers to StateRise
 * do the step's work. They tell the changer what to do next by filling in the StateRiseEventArgs
 * they receive.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Exceptions;

//=============================================================================
namespace Lorvolin.Bus.Asx.Logic.Equipments
//=============================================================================
{
    /// <summary>
    /// 繰り返しルーチンの状態を表します。
    /// </summary>
    //-------------------------------------------------------------------------
    public class CyclicState
    //-------------------------------------------------------------------------
    {
        private string _stateName;
        /// <summary>
        /// Never read or written by this class; it only carries whatever the caller puts in it.
        /// </summary>
        private object _tag;

        //---------------------------------------------------------------------
        public event EventHandler<StateRiseEventArgs> StateRise;
        //---------------------------------------------------------------------

        //---------------------------------------------------------------------
        internal CyclicState(string stateName)
        //---------------------------------------------------------------------
        {
            _stateName = stateName;
        }
        
        //---------------------------------------------------------------------
        public string StateName
        //---------------------------------------------------------------------
        {
            get { return _stateName; }
        }

        //---------------------------------------------------------------------
        public object Tag
        //---------------------------------------------------------------------
        {
            get { return _tag; }
            set { _tag = value; }
        }

        //---------------------------------------------------------------------
        internal StateRiseEventArgs OnChangedState()
        //---------------------------------------------------------------------
        {
            if (StateRise != null)
            {
                StateRiseEventArgs args = new StateRiseEventArgs();

                //JPN: SubscribeがControlの場合スレッド処理をドッキング
                //ENG: Docking the threading process if Subscribe is Control              
                Control targetObj = StateRise.Target as Control;
                if (targetObj != null)
                {
                    // Control.Invoke waits until the handlers finish on the control's thread, so
                    // the args returned below already hold the values they set.
                    targetObj.Invoke(StateRise, this, args);
                }
                else
                {
                    StateRise(this, args);
                }

                // The args object the handlers filled is returned to the caller, which reads Exit,
                // NextState and JumpStateName from it.
                return args;
            }
            else
            {
                string message = string.Format("ChangedState event handler unlegistered. -> {0}", this);
                // Without a subscriber the step cannot report what comes next, so an
                // InvalidOperationException naming this state is handed to ExceptionManager.
                ExceptionManager.Instance.ThrowException(new InvalidOperationException(message));
                return null;
            }
        }
    }
}
