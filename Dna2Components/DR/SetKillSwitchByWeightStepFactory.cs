using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DR
{
	/// <summary>
	/// Step that sets the DR kill switch from a weight threshold.
	/// </summary>
	public class SetKillSwitchByWeightStep : IStep
	{
        public const string StepDescription = "DR - Set killswitch by weight";

		private Dna2 _dna2;
        private readonly IInputSource<double> _footWeight;
        private readonly IInputSource<double> _zeroLbsVolts;
        private readonly double _killSwitchThreshold;
        private bool _simulation;


        private NodeContainer DRMaster; // Need to keep reference to object here to prevent it being garbage collected before asynchronous function completes
	    private NodeContainer DRZAxis;


        public SetKillSwitchByWeightStep(Dna2 dna2, IInputSource<double> footAndStageWeight, IInputSource<double> zeroLbsVolts, double killSwitchThreshold, bool simulation)
		{
			_dna2 = dna2;
            _killSwitchThreshold = killSwitchThreshold;
            _zeroLbsVolts = zeroLbsVolts;
            _footWeight = footAndStageWeight;
            _simulation = simulation;
		}

        /// <summary>
        /// Executes the step.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // Find out the current loadcell gain, in volts per pound.
                Response response = Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound(), StepDescription,
                    "getting the DR loadcell volts/lb");
                // The gain is in volts per pound and is used both to build the new voltage and to
                // convert voltages back to pounds for the report.
                float voltsPerPound = response.ParameterByNameAsDecimal("LoadcellVoltsPerPound");

                // Find out the current kill switch voltage.
                response = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription,
                    "getting the wiper value");
                // The wiper reading is treated as a 16-bit count; a value above 65535 would wrap
                // in the ushort cast.
                int currentKillSwitchCounts = (int)response.ParameterByNameAsDecimal("Value");
                double currentKillSwitchVoltage = Utils.CountsToVolts((ushort) currentKillSwitchCounts);

                // Calculate the new kill switch voltage.
                double newKillSwitchVoltage = _killSwitchThreshold * voltsPerPound + _footWeight.Get() * voltsPerPound + _zeroLbsVolts.Get();

                // Only the upper limit of 3.3 V is checked; a negative result is passed on to
                // VoltsToCounts unchanged.
                if ( newKillSwitchVoltage > 3.3)
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "Calculated Killswitch voltage out of range: " + newKillSwitchVoltage.ToString());
                }

                // The pot has to be unlocked before the wiper can be written; if the status is not
                // UNLOCKED, nothing is written and the step fails.
                response = Utils.CheckForApiError(DRZAxis.DRZAxis.UnlockDigitalPot((uint) DIGITAL_POT_ADDRESSES.KILL_SWITCH), StepDescription,
                                                    "unlocking the digital pot");
                byte status = response.ParameterByNameAsValue("Status").uint8;
                if ( status == (uint)DIGITAL_POT_LOCK_STATE.UNLOCKED)
                {
                    // Write the new kill switch voltage.
                    Utils.CheckForApiError(DRZAxis.DRZAxis.WriteWiperValue(Utils.VoltsToCounts(newKillSwitchVoltage)), StepDescription,
                        "writing the wiper value to DR");
                    // The pot is locked again before the config is saved, so the saved state
                    // always has it locked.
                    Utils.CheckForApiError(DRZAxis.DRZAxis.LockDigitalPot(), StepDescription, "locking the digital POT");

                    // Save the new configuration.
                    Utils.CheckForApiError(DRZAxis.DRZAxis.SaveConfig(), StepDescription, "saving updated configuration");

                    // Report the old and the new kill switch voltages.
                    MessageBox.Show("Old kill switch = " + currentKillSwitchVoltage.ToString("F4") + " volts" + '\n' +
                                    "Old kill switch = " + ((currentKillSwitchVoltage - _zeroLbsVolts.Get()) / voltsPerPound).ToString("F4") + " lb" + '\n' + 
                                    "New kill switch = " + newKillSwitchVoltage.ToString("F4") + " volts" + '\n' +
                                    "New kill switch = " + ((newKillSwitchVoltage - _zeroLbsVolts.Get()) / voltsPerPound).ToString("F4") + " lb");
                }
                else
                {
                    throw new StepInterfaces.Exceptions.StepFailedException(StepDescription, "could not set digital pot");
                }
            }
        }

        private void InitializeNodes()
        {
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }
	}

    /// <summary>
    /// This step factory allows the instantiation and serialization of SetKillSwitchByWeightStep objects.
    /// </summary>
    public class SetKillSwitchByWeightStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// Short description of the step.
        /// </summary>
        public string Description
        {
            // This string matches SetKillSwitchByWeightStep.StepDescription and must be kept in
            // step with it.
            get { return "DR - Set killswitch by weight";}
        }
        
        /// <summary>
        /// Constructor for the step factory
        /// </summary>
        internal SetKillSwitchByWeightStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Creates a new step prototype.
        /// </summary>
        /// <returns>The new step prototype.</returns>
        public IStepPrototype CreateNew()
        {
            return new SetKillSwitchByWeightStepPrototype(_dna2);
        }

        /// <summary>
        /// Deserializes the step prototype from an xml stream.
        /// </summary>
        /// <param name="dataStream">The stream from which the prototype will be deserialized.</param>
        /// <returns>The deserialized step prototype.</returns>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetKillSwitchByWeightStepPrototype));
            SetKillSwitchByWeightStepPrototype pt = serializer.Deserialize(dataStream) as SetKillSwitchByWeightStepPrototype;
            // The Dna2 instance is not part of the XML, so it is set after every load; the cast
            // yields null if the stream holds another type.
            pt.Dna2 = _dna2;
            return pt;
        }

        /// <summary>
        /// Prototype for the step that allows user configuration parameter entry.
        /// </summary>
        public class SetKillSwitchByWeightStepPrototype : IStepPrototype
		{
            [NonSerialized]
			private Dna2 _dna2;

            /// <summary>
            /// Sets the private Dna2 instance
            /// </summary>
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

			private bool _simulation;
            /// <summary>
            /// If true, the step is performed but with simulated data.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation
			{
				get { return _simulation; }
				set { _simulation = value; }
			}

            private double _killSwitchThreshold;
            /// <summary>
            /// The kill switch threshold.
            /// </summary>
            [DisplayName("Loadcell Killswitch Threshold (lb)")]
            public double KillSwitchThreshold
            {
                get { return _killSwitchThreshold; }
                set { _killSwitchThreshold = value; }
            }

            /// <summary>
            /// This value is saved with the prototype but never passed to the step, which reads the
            /// zero-load voltage from a declared input instead.
            /// </summary>
            private double _voltsAt0Lb;
            /// <summary>
            /// the voltage at 0 lbs.
            /// </summary>
            [DisplayName("Voltage at 0 lbs (volts)")]
            public double VoltageAt0Lbs
            {
                get { return _voltsAt0Lb; }
                set { _voltsAt0Lb = value; }
            }


            /// <summary>
            /// Returns a short descriptive string about the step.
            /// </summary>
            public override string ToString()
            {
                return SetKillSwitchByWeightStep.StepDescription;
            }

            /// <summary>
            /// Parameterized constructor.  
            /// </summary>
            public SetKillSwitchByWeightStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Default constructor for serialization. 
            /// </summary>
            public SetKillSwitchByWeightStepPrototype()
            {
            }

            /// <summary>
            /// Instantiates the step from the prototype.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Both inputs are declared each time the step is instantiated, and their values
                // are read only when the step runs. The first input is used as a weight in pounds,
                // not as a voltage.
                SetKillSwitchByWeightStep step = new SetKillSwitchByWeightStep(_dna2, visitor.DeclareDoubleInput("Foot and stage weight voltage (lbs)"), visitor.DeclareDoubleInput("Voltage at 0 lbs"), KillSwitchThreshold, Simulation);
                return step;
            }

            /// <summary>
            /// Serializes the step prototype to an xml stream.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
			{
				XmlSerializer serializer = new XmlSerializer(typeof(SetKillSwitchByWeightStepPrototype));
				serializer.Serialize(dataStream, this);
			}
		}
	}
}
