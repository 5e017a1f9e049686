/*
 * Adapts the WEBMEDIALib ActiveX event interface to Windows Forms events. When the COM side fires
 * an event, AxWebMediaEventMulticaster wraps its arguments in an args object and hands it to the
 * matching Raise method on the parent AxWebMedia control. For events with ref parameters, the args
 * fields are copied back after the Raise call returns, so handlers can change what the COM caller
 * sees. Events without data get a fresh EventArgs instead. The delegates define the handler
 * signature for each event that carries data.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WEBMEDIALib;

namespace AxWEBMEDIALib
{
	/// <summary>
	/// Each delegate takes the raising control as sender and the matching args object, so one
	/// handler shape serves every event with a payload.
	/// </summary>
	public delegate void _DWebMediaEvents_AudioErrEventHandler(object sender, _DWebMediaEvents_AudioErrEvent e);
	public delegate void _DWebMediaEvents_ClickEventHandler(object sender, _DWebMediaEvents_ClickEvent e);
	public delegate void _DWebMediaEvents_DblClickEventHandler(object sender, _DWebMediaEvents_DblClickEvent e);
	public delegate void _DWebMediaEvents_ErrEventHandler(object sender, _DWebMediaEvents_ErrEvent e);
	public delegate void _DWebMediaEvents_MenuSelectEventHandler(object sender, _DWebMediaEvents_MenuSelectEvent e);
	public delegate void _DWebMediaEvents_MouseDownEventHandler(object sender, _DWebMediaEvents_MouseDownEvent e);
	public delegate void _DWebMediaEvents_MouseMoveEventHandler(object sender, _DWebMediaEvents_MouseMoveEvent e);
	public delegate void _DWebMediaEvents_MouseUpEventHandler(object sender, _DWebMediaEvents_MouseUpEvent e);
	public delegate void _DWebMediaEvents_MouseWheelEventEventHandler(object sender, _DWebMediaEvents_MouseWheelEventEvent e);
	public delegate void _DWebMediaEvents_OLEDragDropEventHandler(object sender, _DWebMediaEvents_OLEDragDropEvent e);
	public delegate void _DWebMediaEvents_OLEDragOverEventHandler(object sender, _DWebMediaEvents_OLEDragOverEvent e);
	public delegate void _DWebMediaEvents_OLEStartDragEventHandler(object sender, _DWebMediaEvents_OLEStartDragEvent e);

	/// <summary>
	/// The data field is public and writable because OLEDragDrop copies it back into its ref
	/// parameter once the handlers have run.
	/// </summary>
	public class _DWebMediaEvents_OLEDragDropEvent
	{
		public int dataFormat;
		public string data;
    
		public _DWebMediaEvents_OLEDragDropEvent(int dataFormat, string data)
		{
			this.dataFormat = dataFormat;
			this.data = data;
		}
	}

	/// <summary>
	/// Handlers may overwrite data and effect; both are returned to the COM caller through ref
	/// parameters.
	/// </summary>
	public class _DWebMediaEvents_OLEDragOverEvent
	{
		public int dataFormat;
		public string data;
		public int effect;

		public _DWebMediaEvents_OLEDragOverEvent(int dataFormat, string data, int effect)
		{
			this.dataFormat = dataFormat;
			this.data = data;
			this.effect = effect;
		}
	}

	/// <summary>
	/// Holds the error code passed to Err, unchanged.
	/// </summary>
	public class _DWebMediaEvents_ErrEvent
	{
		public int errCode;
    
		public _DWebMediaEvents_ErrEvent(int errCode)
		{
			this.errCode = errCode;
		}
	}

	/// <summary>
	/// All three fields round-trip: whatever a handler leaves in them becomes the ref values
	/// returned to the control.
	/// </summary>
	public class _DWebMediaEvents_OLEStartDragEvent
	{
		public int dataFormat;
		public string data;
		public int allowedEffects;

		public _DWebMediaEvents_OLEStartDragEvent(int dataFormat, string data, int allowedEffects)
		{
			this.dataFormat = dataFormat;
			this.data = data;
			this.allowedEffects = allowedEffects;
		}
	}
   
	/// <summary>
	/// Carries the menu identifier reported by MenuSelect.
	/// </summary>
	public class _DWebMediaEvents_MenuSelectEvent
	{
		public int menuID;
    
		public _DWebMediaEvents_MenuSelectEvent(int menuID)
		{
			this.menuID = menuID;
		}
	}

	/// <summary>
	/// Adds the wheel delta to the button, shift and coordinate values that the mouse events also
	/// carry.
	/// </summary>
	public class _DWebMediaEvents_MouseWheelEventEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public short delta;
    
		public _DWebMediaEvents_MouseWheelEventEvent(short button, short shift, int x, int y, short delta)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
			this.delta = delta;
		}
	}

	/// <summary>
	/// A separate type from the Err event args, though it holds the same single errCode, so audio
	/// errors can be handled apart from general ones.
	/// </summary>
	public class _DWebMediaEvents_AudioErrEvent
	{
		public int errCode;
    
		public _DWebMediaEvents_AudioErrEvent(int errCode)
		{
			this.errCode = errCode;
		}
	}    

	/// <summary>
	/// With ClassInterfaceType.None, no class interface is generated for COM, so COM reaches this
	/// object only through _DWebMediaEvents.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxWebMediaEventMulticaster : _DWebMediaEvents
	{
		/// <summary>
		/// Set once by the constructor and never checked for null, so a null parent would throw on
		/// the first event.
		/// </summary>
		AxWebMedia parent;

		public AxWebMediaEventMulticaster(AxWebMedia parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// The order is build, raise, copy back. If a handler sets e.data to "x", the caller's data
		/// becomes "x"; with no handler changes, the original string is returned.
		/// </summary>
		public virtual void OLEDragDrop(int dataFormat, ref string data)
		{
			_DWebMediaEvents_OLEDragDropEvent e = new _DWebMediaEvents_OLEDragDropEvent(dataFormat, data);
			parent.RaiseOnOLEDragDrop(parent, e);
			data = e.data;
		}
    
		public virtual void OLEDragOver(int dataFormat, ref string data, ref int effect)
		{
			_DWebMediaEvents_OLEDragOverEvent e = new _DWebMediaEvents_OLEDragOverEvent(dataFormat, data, effect);
			parent.RaiseOnOLEDragOver(parent, e);
			data = e.data;
			effect = e.effect;
		}
    
		/// <summary>
		/// Err has no ref parameters, so nothing flows back to the control from the handlers.
		/// </summary>
		public virtual void Err(int errCode)
		{
			_DWebMediaEvents_ErrEvent e = new _DWebMediaEvents_ErrEvent(errCode);
			parent.RaiseOnErr(parent, e);
		}
    
		/// <summary>
		/// Unlike OLEDragOver, dataFormat is also ref here, so handlers can change the format as
		/// well as the data and allowed effects.
		/// </summary>
		public virtual void OLEStartDrag(ref int dataFormat, ref string data, ref int allowedEffects)
		{
			_DWebMediaEvents_OLEStartDragEvent e = new _DWebMediaEvents_OLEStartDragEvent(dataFormat, data, allowedEffects);
			parent.RaiseOnOLEStartDrag(parent, e);
			dataFormat = e.dataFormat;
			data = e.data;
			allowedEffects = e.allowedEffects;
		}
    
		/// <summary>
		/// The mouse callbacks pass button, shift, x and y through unchanged, and nothing is
		/// returned to the caller.
		/// </summary>
		public virtual void MouseMove(short button, short shift, int x, int y)
		{
			_DWebMediaEvents_MouseMoveEvent e = new _DWebMediaEvents_MouseMoveEvent(button, shift, x, y);
			parent.RaiseOnMouseMoveEvent(parent, e);
		}
    
		public virtual void MouseDown(short button, short shift, int x, int y)
		{
			_DWebMediaEvents_MouseDownEvent e = new _DWebMediaEvents_MouseDownEvent(button, shift, x, y);
			parent.RaiseOnMouseDownEvent(parent, e);
		}
    
		public virtual void MouseUp(short button, short shift, int x, int y)
		{
			_DWebMediaEvents_MouseUpEvent e = new _DWebMediaEvents_MouseUpEvent(button, shift, x, y);
			parent.RaiseOnMouseUpEvent(parent, e);
		}
    
		public virtual void DblClick(short button, short shift, int x, int y)
		{
			_DWebMediaEvents_DblClickEvent e = new _DWebMediaEvents_DblClickEvent(button, shift, x, y);
			parent.RaiseOnDblClick(parent, e);
		}
    
		/// <summary>
		/// Payload-free notifications such as ImageReady get a new EventArgs on each call rather
		/// than a shared instance.
		/// </summary>
		public virtual void ImageReady()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnImageReady(parent, e);
		}
    
		public virtual void FileTop()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFileTop(parent, e);
		}
    
		public virtual void FileEnd()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnFileEnd(parent, e);
		}
    
		public virtual void RecordStart()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRecordStart(parent, e);
		}
    
		public virtual void RecordEnd()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRecordEnd(parent, e);
		}
    
		public virtual void MenuSelect(int menuID)
		{
			_DWebMediaEvents_MenuSelectEvent e = new _DWebMediaEvents_MenuSelectEvent(menuID);
			parent.RaiseOnMenuSelect(parent, e);
		}
    
		/// <summary>
		/// The delta is forwarded as the short it arrives as, without scaling.
		/// </summary>
		public virtual void MouseWheelEvent(short button, short shift, int x, int y, short delta)
		{
			_DWebMediaEvents_MouseWheelEventEvent e = new _DWebMediaEvents_MouseWheelEventEvent(button, shift, x, y, delta);
			parent.RaiseOnMouseWheelEvent(parent, e);
		}
    
		public virtual void RecordFinish()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnRecordFinish(parent, e);
		}
    
		public virtual void Click(short button, short shift, int x, int y)
		{
			_DWebMediaEvents_ClickEvent e = new _DWebMediaEvents_ClickEvent(button, shift, x, y);
			parent.RaiseOnClickEvent(parent, e);
		}
    
		/// <summary>
		/// Routed to RaiseOnAudioErr rather than RaiseOnErr, keeping the two error streams apart.
		/// </summary>
		public virtual void AudioErr(int errCode)
		{
			_DWebMediaEvents_AudioErrEvent e = new _DWebMediaEvents_AudioErrEvent(errCode);
			parent.RaiseOnAudioErr(parent, e);
		}
	}
}
