/*
 * Reads the EEPROM value, register value and config value of a TC kill-switch DAC through the
 * TCLocalController node and exposes them as step outputs. The factory builds a new prototype or
 * deserializes one from XML, and in both cases gives it the shared Dna2 instance. The prototype's
 * Instantiate creates the step and declares its three getter methods as outputs. Outside
 * simulation, Execute connects to the node, unlocks the DAC, reads it, relocks it and converts the
 * two counts to volts. In simulation it does no I/O, so the outputs keep whatever values the
 * fields already hold.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using DotNet.Utils;
using Dna2DLib;
using System.IO;
using System.Xml.Serialization;

namespace Dna2Components.TC
{
	public class GetWiperValueStepFactory : IStepFactory
	{
		/// <summary>
		/// Shared Dna2 instance handed to every prototype this factory creates or deserializes.
		/// </summary>
		private Dna2 _dna2;

		public string Description {
			get { return GetWiperValueStep.StepDescription; }
		}

		internal GetWiperValueStepFactory (Dna2 dna2)
		{
			_dna2 = dna2;
		}

		public IStepPrototype CreateNew ()
		{
			return new GetWiperValueStepPrototype (_dna2);
		}

		public IStepPrototype Deserialize (Stream dataStream, IDeserializeFileService fileServices)
		{
			XmlSerializer serializer = new XmlSerializer (typeof(GetWiperValueStepPrototype));
			// Deserialization goes through the parameterless constructor, so the Dna2 reference is
			// empty until the next line sets it.
			GetWiperValueStepPrototype prototype = serializer.Deserialize (dataStream) as GetWiperValueStepPrototype;
			prototype.Dna2 = _dna2;
			return prototype;
		}

		public class GetWiperValueStepPrototype : IStepPrototype
		{
            [NonSerialized]
			private Dna2 _dna2;
		
			/// <summary>
			/// Internal and write-only, so XmlSerializer, which only handles public members, never
			/// writes it to the XML.
			/// </summary>
			internal Dna2 Dna2 {set { _dna2 = value; }}

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public bool Simulation { get; set; } // Flag to Indicate that this step should get simulated

        

			public override string ToString ()
			{
				return GetWiperValueStep.StepDescription;
			}

			public GetWiperValueStepPrototype (Dna2 dna2) : this ()
			{
				_dna2 = dna2;
			}

			/// <summary>
			/// XmlSerializer needs this parameterless constructor to create the prototype when
			/// reading a file.
			/// </summary>
			public GetWiperValueStepPrototype ()
			{
			}
			public IStep Instantiate (IInstantiationVisitor visitor)
			{
				GetWiperValueStep step = new GetWiperValueStep (_dna2, Simulation);

                // The getter methods are passed as delegates, so the visitor can read the values
                // later, after Execute has stored them.
                visitor.DeclareDoubleOutput(step.RegisterValue, "TC Register Value (volts)", true);
                visitor.DeclareDoubleOutput(step.EepromValue, "TC EEPROM Value (volts)", true);
                visitor.DeclareIntOutput(step.ConfigValue, "TC DAC Config Value", true);
                return step;
			}

			public void Serialize (Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer (typeof(GetWiperValueStepPrototype));
				serializer.Serialize (dataStream, this);
			}
		}
	}

    public class GetWiperValueStep : IStep
    {

        public const string StepDescription = "TC - Get wiper value";

        Dna2 _dna2;
        double _EepromValueVolts;
        double _RegisterValueVolts;
        int _ConfigValue;
        bool _simulation;
		private NodeContainer  TCLocalController;   // Manages TCLocalController Connect/Disconnect.

        public GetWiperValueStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

      

        public Task Execute()
        {
			// In simulation the step returns a completed task at once and leaves the stored values
			// unchanged.
			if (!_simulation)
			{
				InitializeNodes();

				// The unlock call must come before the read; the step description and operation
				// name go to CheckForApiError along with the response.
				Response response = Utils.CheckForApiError(TCLocalController.TCLocalController.UnlockKillSwitchDac(0xF01A6B4E), StepDescription, "UnlockKillSwitchDac");
			
				byte lockStatus = response.ParameterByNameAsValue("Status").uint8;
				// Only a Status of 0x01 lets the read go ahead; any other value fails the step
				// without reading or relocking.
				if (lockStatus == 0x01)
				{
					// Declared outside the try so the conversion after the finally can use them;
					// that conversion is reached only when the try completes, so both are assigned
					// by then.
					ushort eepromValueCounts;
					ushort registerValueCounts;
					try
					{
						response = Utils.CheckForApiError(TCLocalController.TCLocalController.ReadKillSwitchDac(), StepDescription, "ReadKillSwitchDac");
						eepromValueCounts = response.ParameterByNameAsValue("EepromValue").uint16;
						registerValueCounts = response.ParameterByNameAsValue("RegisterValue").uint16;
	                    // The config value is kept as read, a byte widened to int, and is never
	                    // converted to volts.
	                    _ConfigValue = response.ParameterByNameAsValue("ConfigValue").uint8;
					}
					finally
					{
						// Relocks right after reading, before conversion, so the DAC is not left
						// unlocked, even when the read throws.
						Utils.CheckForApiError(TCLocalController.TCLocalController.LockKillSwitchDac(), StepDescription, "LockKillSwitchDac");
					}

                    _EepromValueVolts = TC_Utils.DacCountsToVolts(eepromValueCounts);
					_RegisterValueVolts = TC_Utils.DacCountsToVolts(registerValueCounts);
				}
				else
				{
					throw new StepFailedException(StepDescription, "could not set killswitch DAC");
				}
			}

            // All the work above is synchronous; the completed task only fills the IStep return
            // type.
            return Task.FromResult<object>(null);
        }
		
        void InitializeNodes()
        {
            // A new NodeContainer is built on every Execute, and a null TCLocalController fails
            // the step before any DAC call.
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

			if (TCLocalController.TCLocalController == null)
			{
				throw new StepFailedException(StepDescription, "TCLocalController service not available");
			}
		}
        public int ConfigValue()
        {
            return _ConfigValue;
        }

        public double EepromValue()
        {
            return _EepromValueVolts;
        }

        public double RegisterValue()
        {
            return _RegisterValueVolts;
        }
    }
}
