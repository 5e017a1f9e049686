using System;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	/// <summary>
	/// Camera focus control for the Rt416 video board.
	/// </summary>
	public class CameraFocusComponentRt416 : ICameraFocus, ICommand
	{
		/// <summary>
		/// Repeat period in milliseconds for re-sending a near or far drive while it is held.
		/// </summary>
		private const int		_interval				= 1000;
		/// <summary>
		/// Each focus component has its own repeat timer; starting a drive on one instance leaves
		/// the one another instance started running.
		/// </summary>
		private System.Timers.Timer _timer		= new System.Timers.Timer();
	
		/// <summary>
		/// Focus operation codes sent to the control.
		/// </summary>
		const short					OPERATION_STATUS_STOP	=	0;
		const short					OPERATION_STATUS_NEAR	=	1;
		const short					OPERATION_STATUS_FAR	=	2;
		/// <summary>
		/// Sent once to switch to automatic focus; only near and far are repeated by the timer.
		/// </summary>
		const short					OPERATION_STATUS_AOUT	=	3;
			

		private Rt416Component			_equipment;
		private Rt416VideoControl		_activeX;
		private short						_operationStatus;


		public CameraFocusComponentRt416(IEquipment equipment)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.CameraFocusComponentRt416()");

			_equipment = (Rt416Component)equipment;
		}




		#region ICameraFocus members

		/// <summary>
		/// Switches the camera to automatic focus.
		/// </summary>
		public virtual void Auto(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.Auto()");

			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			// Stops a running near or far drive first, otherwise its next tick would override
			// automatic focus.
			StopTimer();

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;

			axCtrl.CameraFocus(OPERATION_STATUS_AOUT);
		}
		
		/// <summary>
		/// Drives the focus towards far until stopped.
		/// </summary>
		public virtual void Far(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.Far()");

			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			// Any running drive is stopped before the target control and code change, so the tick
			// never pairs the old control with the new code.
			StopTimer();
			_activeX			= (Rt416VideoControl)activeX.AxHost;
			_operationStatus	= OPERATION_STATUS_FAR;
			TimerStart();
		}
		
		/// <summary>
		/// Drives the focus towards near until stopped.
		/// </summary>
		public virtual void Near(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.Near()");

			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			StopTimer();
			_activeX			= (Rt416VideoControl)activeX.AxHost;
			_operationStatus	= OPERATION_STATUS_NEAR;
			TimerStart();
		}
		
		/// <summary>
		/// Stops the focus operation.
		/// </summary>
		public virtual void End(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.End()");

			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			// The timer is stopped before the stop code is sent so no tick can re-send a drive
			// after it.
			StopTimer();

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;

			axCtrl.CameraFocus(OPERATION_STATUS_STOP);
		}
		#endregion ICameraFocus members


		#region Timer

		/// <summary>
		/// Sends the current focus operation and starts the repeat timer.
		/// </summary>
		private void TimerStart()
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.TimerStart()");

			_activeX.CameraFocus(_operationStatus);

			// A fresh timer is made each start because StopTimer disposes the old one and sets the
			// field to null.
			_timer		= new System.Timers.Timer();
			_timer.Elapsed += new System.Timers.ElapsedEventHandler( FocusClock );
			_timer.Interval = _interval;
			// One-shot timer re-armed by FocusClock after each send, so ticks never overlap even
			// when a send takes longer than the interval.
			_timer.AutoReset = false;
			_timer.Enabled = true;
		}

		/// <summary>
		/// Re-sends the current focus operation while the timer is running.
		/// </summary>
		private void FocusClock( object sender, System.Timers.ElapsedEventArgs e )
		{
			// Locking on this serializes ticks with StopTimer on the same instance, which owns the
			// timer field.
			System.Threading.Monitor.Enter( this );
			try {
				// A tick already queued when StopTimer ran sees null here and sends nothing, so a
				// stop is not undone by a late drive.
				if( _timer != null ) {
					APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraFocusComponentRt416.FocusClock()");

					_activeX.CameraFocus(_operationStatus);

					_timer.Enabled = true;
				}
			} finally {
				System.Threading.Monitor.Exit( this );
			}
		}

		/// <summary>
		/// Stops and releases the repeat timer.
		/// </summary>
		private void StopTimer()
		{
			System.Threading.Monitor.Enter( this );
			try {
				if( _timer != null ) {
					_timer.Dispose();
					_timer		= null;
				}
			} finally {
				System.Threading.Monitor.Exit( this );
			}
		}
		#endregion Timer
	}
}
