/*
 * Turns auto-pan requests into calls on the Rt416 video control found through each IVideoActiveX's
 * AxHost. AutoPan, AutoTrack, PresetSequence, AutoSort and Patrol all send the same start code,
 * End sends the stop code, and PatrolExtend only logs. The control is looked up again on every
 * call, no pan state is kept between calls, and the channel number is never passed on.
 */
using System;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Rt416
{
	/// <summary>
	/// Camera auto pan control for the Rt416 video board.
	/// </summary>
	public class CameraAutoPanComponentRt416 : ICameraAutoPan, ICommand
	{
		/// <summary>
		/// Auto pan operation codes sent to the control.
		/// </summary>
		const int					OPERATION_STATUS_STOP			=	0;
		/// <summary>
		/// The start code 1 is shared by all five start methods, and the stop code 0 is used only
		/// by End.
		/// </summary>
		const int					OPERATION_STATUS_START			=	1;


		private Rt416Component			_equipment;


		public CameraAutoPanComponentRt416(IEquipment equipment)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.CameraAutoPanComponentRt416()");

			// This cast throws InvalidCastException for any other equipment type; a null equipment
			// passes through as null.
			_equipment = (Rt416Component)equipment;
		}

		#region ICameraAutoPan members
		/// <summary>
		/// Starts automatic panning.
		/// </summary>
		public virtual void AutoPan(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.AutoPan()");

			// Checking before the cast makes a missing control fail with an ArgumentNullException
			// that names the parameter, not a NullReferenceException on AxHost.
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}
			
			// AxHost must hold an Rt416VideoControl; any other host type throws
			// InvalidCastException here.
			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;
			axCtrl.CameraAutoPan(OPERATION_STATUS_START);
		}
		
		/// <summary>
		/// Auto tracking; starts automatic panning.
		/// </summary>
		public virtual void AutoTrack(int chNo, IVideoActiveX activeX)
		{

			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.AutoTrack()");
			
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;
			// This sends the same start code as AutoPan, so the control cannot tell these
			// operations apart.
			axCtrl.CameraAutoPan(OPERATION_STATUS_START);
		}
		
		/// <summary>
		/// Preset sequence; starts automatic panning.
		/// </summary>
		public virtual void PresetSequence(int chNo, IVideoActiveX activeX)
		{

			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.PresetSequence()");
			
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;
			axCtrl.CameraAutoPan(OPERATION_STATUS_START);
		}
		
		/// <summary>
		/// Auto sort; starts automatic panning.
		/// </summary>
		public virtual void AutoSort(int chNo, IVideoActiveX activeX)
		{

			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.AutoSort()");
			
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;
			axCtrl.CameraAutoPan(OPERATION_STATUS_START);
		}
		
		/// <summary>
		/// Patrol; starts automatic panning.
		/// </summary>
		public virtual void Patrol(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.Patrol()");
			
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;
			axCtrl.CameraAutoPan(OPERATION_STATUS_START);
		}
		
		/// <summary>
		/// Extended patrol; not supported by this device.
		/// </summary>
		public virtual void PatrolExtend(int chNo, int patrolNo, IVideoActiveX activeX)
		{
			// Returns without touching the control or checking activeX, so here a null control is
			// accepted, unlike in every other method.
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.PatrolExtend()");
		}
		
		/// <summary>
		/// Stops automatic panning.
		/// </summary>
		public virtual void End(int chNo, IVideoActiveX activeX)
		{
			APLog.Print(APLog.ModuleName.Rt416, APLog.LogLevel.Debug, "CameraAutoPanComponentRt416.End()");
			
			if (activeX == null) {
				throw new ArgumentNullException("activeX");
			}

			Rt416VideoControl axCtrl = (Rt416VideoControl)activeX.AxHost;
			// The stop code ends any of the start operations, since all of them sent the same
			// code.
			axCtrl.CameraAutoPan(OPERATION_STATUS_STOP);
		}
		
		#endregion ICameraAutoPan members
	}
}
