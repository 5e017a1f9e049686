/*
 * Drives a pan-tilt camera on an Nd400Component by posting named CGI commands through
 * ControlCgiSender, using the equipment's host, port, credentials and proxy settings. Directional
 * moves and Start store a CGI name and an argument array in shared fields, post once at once, and
 * then repost every second from a one-shot timer that re-arms itself until StopTimer disposes it
 * and nulls it. End, PtPadEnd and ScreenPt stop any such repetition first and then post their
 * commands directly. ScreenPt also blocks between a start and an end command for a time derived
 * from the coordinates. The one lock object is the instance, shared by the timer callback and
 * StopTimer.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Threading;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
/// <summary>
/// camera pan tilt component class.
/// </summary>
public class CameraPanTiltComponentHd600 : ICameraPanTilt, ICommand
{
	#region Private Member
	
	/// <summary>
	/// Const of command name.
	/// </summary>
	private const string COMMAND_NAME = "CameraPanTilt";

	/// <summary>
	/// The argument.
	/// </summary>
	private String[] _args;

	/// <summary>
	/// The equipment.
	/// </summary>
	private Nd400Component _equipment;

	/// <summary>
	/// Interval of TImer.
	/// </summary>
	private int _interval = 1000;
	/// <summary>
	/// The CGI name.
	/// </summary>
	private String _cgiName = "Pt_End_Cgi";
	
	/// <summary>
	/// Timer object.
	/// </summary>
	private System.Timers.Timer _timer = new System.Timers.Timer();
	
	#endregion
	
	#region Constructor
	/// <summary>
	/// Initializes a new instance of the CameraPanTiltComponentHd600 class.
	/// </summary>
	/// <param name="equipment">Equipment that is target.</param>
	public CameraPanTiltComponentHd600(IEquipment equipment)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.CameraPanTiltComponentHd600()");
		// The equipment must be an Nd400Component. Its connection settings are read again on every
		// post, so later changes to the equipment take effect on the next command.
		_equipment = (Nd400Component)equipment;
	}
	#endregion
	
	#region public method
	/// <see cref="ICameraPanTilt.Start" />
	public virtual void Start(int chNo, int coordinatesX, int coordinatesY, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.Start()");
		// Stopping first ends any repeating command still running, so only one timer and one CGI
		// name are active at a time.
		StopTimer();
		// Set arguments.
		_args = new string[3];
		// Channel and coordinates are formatted with the current culture through Convert.ToString.
		// Both coordinates pass through Change16Param, so an input of 10 is sent as 6.
		_args[0] = Convert.ToString(chNo);
		_args[1] = Convert.ToString(ChangeCoordinatesPan(coordinatesX));
		_args[2] = Convert.ToString(ChangeCoordinatesTilt(coordinatesY));
		// Pt_Pad_Cgi is then reposted every second with these same arguments until another command
		// or End stops the timer.
		_cgiName = "Pt_Pad_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.Down" />
	public virtual void Down(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.Down()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		// Each directional method sends only the channel number as its argument. The move is kept
		// going because TimerStart reposts the command each interval, until End or any other
		// command calls StopTimer.
		_cgiName = "Pt_Down_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.Left" />
	public virtual void Left(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.Left()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		// Same pattern as Down, and so are the methods below. Only the CGI name stored for the
		// timer to repeat differs.
		_cgiName = "Pt_Left_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.LeftDown" />
	public virtual void LeftDown(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.LeftDown()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		_cgiName = "Pt_Ld_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.RightDown" />
	public virtual void RightDown(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.RightDown()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		_cgiName = "Pt_Rd_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.Right" />
	public virtual void Right(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.Right()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		_cgiName = "Pt_Right_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.Up" />
	public virtual void Up(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.Up()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		_cgiName = "Pt_Up_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.LeftUp" />
	public virtual void LeftUp(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.LeftUp()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		_cgiName = "Pt_Lu_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.RightUp" />
	public virtual void RightUp(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.RightUp()");
		StopTimer();
		// Set arguments.
		_args = new string[1];
		_args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		_cgiName = "Pt_Ru_Cgi";
		TimerStart();
	}

	/// <see cref="ICameraPanTilt.End" />
	public virtual void End(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.End()");
		// After the repetition is stopped, a single Pt_End_Cgi is posted directly. The shared
		// _args and _cgiName are left untouched, because a local array is used.
		StopTimer();
		String[] args = new string[1];
		args[0] = chNo.ToString(CultureInfo.CurrentCulture);
		// Create the CGI.
		ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName,
					_equipment.HttpPort,
					_equipment.UserName,
					_equipment.Password,
					_equipment.ProxySetting,
					_equipment.ProxyName,
					_equipment.ProxyPort,
					_equipment.HealthCheckResult,
					"Pt_End_Cgi",
					_equipment.Uid,
					args);
	}

	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IVideoActiveX is not exist when checking NULL.")]
	public void PtPadEnd(int chNo, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.PtPadEnd()");
		// A single Pt_Pad_Cgi is sent with zero for both values, which ends a pad move begun by
		// Start. These zeros are sent raw: passed through Change16Param they would become 16.
		StopTimer();
		// Set arguments.
		String[] argsPtPadEnd = new string[3];
		argsPtPadEnd[0] = Convert.ToString(chNo);
		argsPtPadEnd[1] = Convert.ToString(0);
		argsPtPadEnd[2] = Convert.ToString(0);
		// Create the CGI.
		ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName,
					_equipment.HttpPort,
					_equipment.UserName,
					_equipment.Password,
					_equipment.ProxySetting,
					_equipment.ProxyName,
					_equipment.ProxyPort,
					_equipment.HealthCheckResult,
					"Pt_Pad_Cgi",
					_equipment.Uid,
					argsPtPadEnd);
	}

	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IVideoActiveX is not exist when checking NULL.")]
	public void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, IVideoActiveX activeX)
	{
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.ScreenPt()");
		// Unlike Start, the coordinates here are sent as given, without the Change16Param mapping,
		// and the command is posted once rather than repeated by the timer.
		StopTimer();
		// Set arguments.
		String[] argsStart = new string[3];
		argsStart[0] = Convert.ToString(chNo);
		argsStart[1] = coordinatesX.ToString(CultureInfo.CurrentCulture);
		argsStart[2] = coordinatesY.ToString(CultureInfo.CurrentCulture);
		// Create the CGI.
		ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName,
					_equipment.HttpPort,
					_equipment.UserName,
					_equipment.Password,
					_equipment.ProxySetting,
					_equipment.ProxyName,
					_equipment.ProxyPort,
					_equipment.HealthCheckResult,
					"Pt_Start_Cgi",
					_equipment.Uid,
					argsStart);
		// Operation wait.
		int endWaitTime = CalculateEndWaitTime(coordinatesX, coordinatesY);
		// Blocks the calling thread for 200 to 1000 ms before the end command, so the camera moves
		// for a time that depends on how far the coordinates are from 16.
		System.Threading.Thread.Sleep(endWaitTime);
		// Set arguments.
		String[] argsEnd = new string[1];
		argsEnd[0] = chNo.ToString(CultureInfo.CurrentCulture);
		// Create the CGI.
		ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName,
					_equipment.HttpPort,
					_equipment.UserName,
					_equipment.Password,
					_equipment.ProxySetting,
					_equipment.ProxyName,
					_equipment.ProxyPort,
					_equipment.HealthCheckResult,
					"Pt_End_Cgi",
					_equipment.Uid,
					argsEnd);
	}
	
	[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "IVideoActiveX is not exist when checking NULL.")]
	public void DragAndZoom(int chNo, int sx, int sy, int ex, int ey)
	{
		// DO NOTHINK
	}
	#endregion

	#region private method

	/// <summary>
	/// Start of Timer.
	/// </summary>
	private void TimerStart()
	{
		// The first post happens before the timer exists, so the command reaches the camera
		// without waiting one interval.
		APLog.Print(
				"Nd400",
				APLog.LogLevel.Debug,
				"CameraPanTiltComponentHd600.TimerStart()");
		// First CGI sending immediately.
		ControlCgiSender.PostEquipmentCgi(
					_equipment.HostName,
					_equipment.HttpPort,
					_equipment.UserName,
					_equipment.Password,
					_equipment.ProxySetting,
					_equipment.ProxyName,
					_equipment.ProxyPort,
					_equipment.HealthCheckResult,
					_cgiName,
					_equipment.Uid,
					_args);
		// Set the timer.
		_timer = new System.Timers.Timer();
		// Each call makes a new timer with its own handler. With AutoReset false it fires only
		// once, and PanTiltClock re-arms it after each post, so a slow post delays the next one
		// instead of overlapping it.
		_timer.Elapsed += new ElapsedEventHandler(PanTiltClock);
		_timer.Interval = _interval;
		_timer.AutoReset = false;
		_timer.Enabled = true;
	}

	/// <summary>
	/// Callback of Timer.
	/// </summary>
	/// <param name="sender">source object</param>
	/// <param name="e">event information</param>
	void PanTiltClock(object sender, ElapsedEventArgs e)
	{
		// Locking on the instance keeps a tick from posting while StopTimer is disposing the
		// timer.
		lock (this)
		{
			// A null timer means StopTimer has already run, so a tick that was already queued
			// sends nothing and does not re-arm.
			if (_timer != null)
			{
				APLog.Print(
					"Nd400",
					APLog.LogLevel.Debug,
					"CameraPanTiltComponentHd600.PanTiltClock() cgi=" + _cgiName);
				// CGI sending.
				ControlCgiSender.PostEquipmentCgi(
						_equipment.HostName,
						_equipment.HttpPort,
						_equipment.UserName,
						_equipment.Password,
						_equipment.ProxySetting,
						_equipment.ProxyName,
						_equipment.ProxyPort,
						_equipment.HealthCheckResult,
						_cgiName,
						_equipment.Uid,
						_args);
				// Re-arming only after the post has returned gives one post per interval, measured
				// from the end of the previous post.
				_timer.Enabled = true;
			}
		}
	}

	/// <summary>
	/// Pan uses the same mapping as tilt, through Change16Param.
	/// </summary>
	private static int ChangeCoordinatesPan(int coordinates)
	{
		int ret = Change16Param(coordinates);
		return ret;
	}

	/// <summary>
	/// Change the coordinates set by IVideoActiveX in the value of the pan tilt camera.
	/// </summary>
	/// <param name="coordinates">value of IVideoActiveX.</param>
	/// <retval>value of pan tilt camera.</retval>
	private static int ChangeCoordinatesTilt(int coordinates)
	{
		int ret = Change16Param(coordinates);
		return ret;
	}

	/// <summary>
	/// Maps a coordinate to 16 minus that value, clamped to the range -16 to 16. So 16 gives 0, 10
	/// gives 6, -5 gives 21 and is clamped to 16, and 40 gives -24 and is clamped to -16.
	/// </summary>
	private static int Change16Param(int coordinates)
	{
		int value = 16 - coordinates;
		if (value >= 16)
		{
			value = 16;
		}
		else if (value <= -16)
		{
			value = -16;
		}
		return value;
	}

	/// <summary>
	/// Stop of Timer.
	/// </summary>
	private void StopTimer()
	{
		lock (this)
		{
			if (_timer != null)
			{
				// Nulling after disposal is the signal that PanTiltClock checks. Calling this
				// again when no timer is running does nothing.
				_timer.Dispose();
				_timer = null;
			}
		}
	}
	#endregion

	/// <summary>
	/// Calculates the end wait time.
	/// </summary>
	/// <param name="coordinatesX">Coordinates of x.</param>
	/// <param name="coordinatesY">Coordinates of y.</param>
	/// <returns>Wait time[msec].</returns>
	private int CalculateEndWaitTime(int coordinatesX, int coordinatesY)
	{
		// The larger of the two distances from 16 decides the result, because the branches are
		// tested from the largest distance down. A distance of 16 or more gives 200; a smaller
		// distance d gives 1000 minus 50 times d.
		const int MAX = 16;
		const int INTERVAL_TIME = 1000;
		// Gets a position between CAM and ActiveX.
		int diffX = Math.Abs(MAX - coordinatesX);
		int diffY = Math.Abs(MAX - coordinatesY);
		APLog.Print(
					"Nd400",
					APLog.LogLevel.Debug,
					"CalculateEndWaitTime() diffX=" + diffX.ToString() + ", diffY=" + diffY.ToString());

		// For example, x = 10 and y = 20 give diffX 6 and diffY 4. The diffX == 6 branch is
		// reached first and returns 700. When both coordinates are 16, no branch matches and the
		// full 1000 ms is returned.
		if ((diffX >= MAX) || (diffY >= MAX))
		{
			return 200;
		}
		else if ((diffX == (MAX - 1)) || (diffY == (MAX - 1)))
		{
			return 250;
		}
		else if ((diffX == (MAX - 2)) || (diffY == (MAX - 2)))
		{
			return 300;
		}
		else if ((diffX == (MAX - 3)) || (diffY == (MAX - 3)))
		{
			return 350;
		}
		else if ((diffX == (MAX - 4)) || (diffY == (MAX - 4)))
		{
			return 400;
		}
		else if ((diffX == (MAX - 5)) || (diffY == (MAX - 5)))
		{
			return 450;
		}
		else if ((diffX == (MAX - 6)) || (diffY == (MAX - 6)))
		{
			return 500;
		}
		else if ((diffX == (MAX - 7)) || (diffY == (MAX - 7)))
		{
			return 550;
		}
		else if ((diffX == (MAX - 8)) || (diffY == (MAX - 8)))
		{
			return 600;
		}
		else if ((diffX == (MAX - 9)) || (diffY == (MAX - 9)))
		{
			return 650;
		}
		else if ((diffX == (MAX - 10)) || (diffY == (MAX - 10)))
		{
			return 700;
		}
		else if ((diffX == (MAX - 11)) || (diffY == (MAX - 11)))
		{
			return 750;
		}
		else if ((diffX == (MAX - 12)) || (diffY == (MAX - 12)))
		{
			return 800;
		}
		else if ((diffX == (MAX - 13)) || (diffY == (MAX - 13)))
		{
			return 850;
		}
		else if ((diffX == (MAX - 14)) || (diffY == (MAX - 14)))
		{
			return 900;
		}
		else if ((diffX == (MAX - 15)) || (diffY == (MAX - 15)))
		{
			return 950;
		}
		else
		{
			return INTERVAL_TIME;
		}
	}
}
}
