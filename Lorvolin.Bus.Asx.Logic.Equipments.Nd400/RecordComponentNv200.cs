using System;

using Lorvolin.Bus.Asx.FW.APLogLib;

using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Lorvolin.Bus.Asx.FW.Common;
using System.Diagnostics.CodeAnalysis;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
/// <summary>
/// Communication of video front end and external display device, 
/// Command control for ND-400.
/// </summary>
public class RecordComponentNv200 : IRecord, ICommand
{
	#region Private Member

	/// <summary>
	/// The Existing Recorder.
	/// </summary>
	private ExistingRecorder _equipment;
	#endregion

	#region Constructor
	/// <summary>
	/// Initializes a new instance of the RecordComponentNv200 class.
	/// </summary>
	/// <param name="equipment">Equipment that is target.</param>
	[SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "selectionColor", Justification = "This is a false warning")]
	public RecordComponentNv200(IEquipment equipment)
	{
		// Checked here because the cast below would accept null, and a later use would then fail
		// far from the cause.
		if (equipment == null)
		{
			throw new ArgumentNullException("equipment");
		}
		// The cast throws InvalidCastException for any equipment that is not an ExistingRecorder.
		_equipment = (ExistingRecorder)equipment;
	}
	#endregion

	#region Public method
		/// <summary>
		/// record start.
		/// </summary>
		public void RecordStart()
		{
			// Start only writes a debug log entry and sends nothing to the recorder.
			APLog.Print(
				"Common",
				APLog.LogLevel.Debug,
				"RecordComponentNv200.RecordStart()");
		}
		
		/// <summary>
		/// record stop.
		/// </summary>
		public void RecordStop()
		{
			// Stop only writes a debug log entry and sends nothing to the recorder.
			APLog.Print(
				"Common",
				APLog.LogLevel.Debug,
				"RecordComponentNv200.RecordStop()");
		}

	#endregion
}
}
