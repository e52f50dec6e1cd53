/*
 * Provides a step factory that hands out a prototype holding a fixed set of protocol parameters,
 * either freshly built with default values or read back from XML. The prototype writes itself with
 * an XmlSerializer for its own type, so Serialize and Deserialize round-trip its public read/write
 * properties. Instantiate copies every parameter into a SpecifyTcCheckProtocolStep and declares
 * three outputs on the visitor, each bound to a getter of that new step.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Microsoft.VisualBasic;

namespace Dna2Components.TC
{
	#region ---------- Step Factory ----------

	/// <summary>
	/// The Export attribute lets MEF composition find this class when it gathers IStepFactory
	/// implementations.
	/// </summary>
	[Export(typeof(StepInterfaces.IStepFactory))]
	public class SpecifyTcCheckProtocolStepFactory : StepInterfaces.IStepFactory
	{
		private const string ResourceProtocolFile = "ProtocolFile";

		/// <summary>
		/// Returns the same text as the prototype's ToString.
		/// </summary>
		public string Description
		{
			get { return "TC - Specify TC Check Protocol Step"; }
		}

		internal SpecifyTcCheckProtocolStepFactory() { }

		public StepInterfaces.IStepPrototype CreateNew()
		{
			return new SpecifyTcCheckProtocolStepPrototype();
		}

		public StepInterfaces.IStepPrototype Deserialize(Stream dataStream, StepInterfaces.IDeserializeFileService fileServices)
		{
			// XmlSerializer needs the public parameterless constructor of the prototype, which
			// this type provides.
			XmlSerializer serializer = new XmlSerializer(typeof(SpecifyTcCheckProtocolStepPrototype));
			// The serializer builds the object through that constructor before reading, so any
			// element missing from the XML keeps its constructor default.
			SpecifyTcCheckProtocolStepPrototype prototype = serializer.Deserialize(dataStream) as SpecifyTcCheckProtocolStepPrototype;
			return prototype;
		}

		public class SpecifyTcCheckProtocolStepPrototype : StepInterfaces.IStepPrototype
		{
			/// <summary>
			/// These labels are display text for editors only; the ranges written in them are not
			/// checked anywhere in this class.
			/// </summary>
			[DisplayName("Read Only Parameters")]
			public bool ReadOnlyParameters { get; set; }
			[DisplayName("Number of Protocol Executions (1 - 99)")]
			public Int32 NumberOfExecutions { get; set; }
			[DisplayName("Lid Temp (C)")]
			public Int32 LidTemp { get; set; }
			[DisplayName("Lid Temp Minimum (C)")]
			public Int32 LidTempMin { get; set; }
			[DisplayName("Lid Temp Maximum (C)")]
			public Int32 LidTempMax { get; set; }
			[DisplayName("Lid Force (lbs)")]
			public Int32 LidForce { get; set; }
			[DisplayName("Lid Force Minimum (lbs)")]
			public Int32 LidForceMin { get; set; }
			[DisplayName("Lid Force Maximum (lbs)")]
			public Int32 LidForceMax { get; set; }
			[DisplayName("Initial Temp (C)")]
			public Int32 InitialTemp { get; set; }
			[DisplayName("Initial Duration (sec)")]
			public Int32 InitialDuration { get; set; }
			[DisplayName("Cycle Temp #1 (C)")]
			public Int32 Cycle1Temp { get; set; }
			[DisplayName("Cycle Duration #1 (sec)")]
			public Int32 Cycle1Duration { get; set; }
			[DisplayName("Cycle Temp #2 (C)")]
			public Int32 Cycle2Temp { get; set; }
			[DisplayName("Cycle Duration #2 (sec)")]
			public Int32 Cycle2Duration { get; set; }
			[DisplayName("Number of Cycles (2 - 99)")]
			public Int32 NumberOfCycles { get; set; }
			[DisplayName("Final Temp #1 (C)")]
			public Int32 Final1Temp { get; set; }
			[DisplayName("Final Duration #1 (sec)")]
			public Int32 Final1Duration { get; set; }
			[DisplayName("Final Temp #2 (C)")]
			public Int32 Final2Temp { get; set; }
			[DisplayName("Final Duration #2 (sec)")]
			public Int32 Final2Duration { get; set; }
			[DisplayName("Amvbient Temp (C)")]
			public Int32 AmbientTemp { get; set; }
			[DisplayName("Ambient Duration (sec)")]
			public Int32 AmbientDuration { get; set; }
			[DisplayName("Temp Minimum (C)")]
			public Int32 TempMin { get; set; }
			[DisplayName("Temp Maximum (C)")]
			public Int32 TempMax { get; set; }
			[DisplayName("Duration Minimum (sec)")]
			public Int32 DurationMin { get; set; }
			[DisplayName("Duration Maximum (sec)")]
			public Int32 DurationMax { get; set; }


			public override string ToString()
			{
				return "TC - Specify TC Check Protocol Step";
			}

			/// <summary>
			/// Can be used to pass specific services by dependency injection
			/// but is not used.
			/// </summary>
			/// <param name="dna2"></param>
			public SpecifyTcCheckProtocolStepPrototype(Dna2 dna2) : this() {  }

			/// <summary>
			/// The defaults lie inside their own limits: LidTemp 105 is within 40 to 110, LidForce
			/// 150 is within 10 to 180, every default temperature from 4 to 98 is within TempMin 4
			/// to TempMax 110, and every default duration from 30 to 300 is within 10 to 1000.
			/// </summary>
			public SpecifyTcCheckProtocolStepPrototype()
			{
				ReadOnlyParameters = true;
				NumberOfExecutions = 1;
				LidTemp = 105;
				LidTempMin = 40;
				LidTempMax = 110;
				LidForce = 150;
				LidForceMin = 10;
				LidForceMax = 180;
				InitialTemp = 95;
				InitialDuration = 300;
				Cycle1Temp = 94;
				Cycle1Duration = 30;
				Cycle2Temp = 60;
				Cycle2Duration = 60;
				NumberOfCycles = 40;
				Final1Temp = 98;
				Final1Duration = 300;
				Final2Temp = 4;
				Final2Duration = 150;
				AmbientTemp = 25;
				AmbientDuration = 300;
				TempMin = 4;
				TempMax = 110;
				DurationMin = 10;
				DurationMax = 1000;
			}

			public StepInterfaces.IStep Instantiate(StepInterfaces.IInstantiationVisitor visitor)
			{
				// The arguments are positional Int32 values after the first bool. Their order must
				// match the step constructor exactly, because swapping two of them still compiles.
				SpecifyTcCheckProtocolStep step = new SpecifyTcCheckProtocolStep(ReadOnlyParameters, NumberOfExecutions, 
					                                           LidTemp, LidTempMin, LidTempMax, 
					                                           LidForce, LidForceMin, LidForceMax,
															   InitialTemp, InitialDuration,
															   Cycle1Temp, Cycle1Duration,
															   Cycle2Temp, Cycle2Duration, NumberOfCycles,
					                                           Final1Temp, Final1Duration, Final2Temp, Final2Duration,
					                                           AmbientTemp, AmbientDuration,
					                                           TempMin, TempMax, DurationMin, DurationMax);

				// Each output is declared with a method group of the new step, so the value is
				// taken from that step instance when the output is read.
				visitor.DeclareStringOutput(step.GetProtocol, "TC Protocol", true);
				visitor.DeclareDoubleOutput(step.GetLidForce, "TC Lid Force", true);
				visitor.DeclareIntOutput(step.GetNumberOfExecutions, "Number of Times to Execute Protocol", true);
				return step;
			}

			public void Serialize(Stream dataStream, StepInterfaces.ISerializeFileService fileServices)
			{
				// Writes the same type that the factory's Deserialize reads, so a saved prototype
				// loads back with all of its properties.
				XmlSerializer serializer = new XmlSerializer(typeof(SpecifyTcCheckProtocolStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
	#endregion
}
