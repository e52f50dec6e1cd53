using qf4net;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
	/// <summary>
	/// Used to send and receive signals that are targeted to specific
	/// slots.  Since the slots are now encapsulated to a bay, we allow
	/// the HSMs to add additional data to the message
	/// </summary>
	public class SlotEvent : QEvent
	{
		/// <summary>
		/// This can be changed after construction so a machine can retarget an event.
		/// </summary>
		public Instrument.Slots Slot { get; set; }

		public SlotEvent(Instrument.Slots slot, QpSignals signal) : base((int)signal) { Slot = slot; }
	}

	public class PlateEvent : SlotEvent
	{
		public Data.Run.PlateInfo Plate { get; set; }

		/// <summary>
		/// The slot is taken from the plate, so plate must not be null.
		/// </summary>
		public PlateEvent(Data.Run.PlateInfo plate, QpSignals signal) : base(plate.SlotNum, signal) { Plate = plate; }
	}

	public class InboxEvent : SlotEvent
	{
		public Data.PlateInfo Plate{ get; }

		/// <summary>
		/// The slot comes from plate.SlotNumber, and Plate is fixed once the event is built.
		/// </summary>
		public InboxEvent(Data.PlateInfo plate, QpSignals signal) : base(plate.SlotNumber, signal) { Plate = plate; }
	}
}
