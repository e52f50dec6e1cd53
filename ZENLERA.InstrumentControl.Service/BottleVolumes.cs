/*
 * Serializable snapshot of eight bottle volume readings, copied once from Instrument.BottleVolumes
 * at construction so it can be sent as a data contract.
 */
using System.Runtime.Serialization;
using Instrument;

namespace ZENLERA.InstrumentControl.Service
{
	[DataContract]
	public class BottleVolumes
	{
		[DataMember]
		public uint D1 { get; private set; }
		[DataMember]
		public uint D2 { get; private set; }
		[DataMember]
		public uint E1 { get; private set; }
		[DataMember]
		public uint E2 { get; private set; }
		[DataMember]
		public uint P1 { get; private set; }
		[DataMember]
		public uint P2 { get; private set; }
		[DataMember]
		public uint W1 { get; private set; }
		[DataMember]
		public uint W2 { get; private set; }

		/// <summary>
		/// The argument must not be null, because CopyFrom reads each field from it; the private
		/// setters mean only this class can change the values afterwards.
		/// </summary>
		public BottleVolumes(Instrument.BottleVolumes bottleVolumes)
		{
			CopyFrom(bottleVolumes);
		}

		private void CopyFrom(Instrument.BottleVolumes bottleVolumes)
		{
			D1 = bottleVolumes.D1;
			D2 = bottleVolumes.D2;
			E1 = bottleVolumes.E1;
			E2 = bottleVolumes.E2;
			P1 = bottleVolumes.P1;
			P2 = bottleVolumes.P2;
			W1 = bottleVolumes.W1;
			W2 = bottleVolumes.W2;
		}
	}
}
