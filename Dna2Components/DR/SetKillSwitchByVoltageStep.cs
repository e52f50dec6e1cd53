using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Dna2DLib;
using Dna2CSharp;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2Components.DR;
using System.Xml.Serialization;

namespace Dna2Components.DR
{
#if OTHER_COPY // built from SetKillSwitchByVoltageStepFactory.cs, which matches StepInterfaces
    /// <summary>
    /// Factory to instantiate the SetKillSwitchStep step.
    /// </summary>
    public class SetKillSwitchByVoltageStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        /// <summary>
        /// Gets the description of the step.
        /// </summary>
        public string Description
        {
            get { return "DR - Set Kill Switch DAC value by voltage (0-2)V"; }
        }

        /// <summary>
        /// Construct an instance of SetKillSwitchStepFactory.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        internal SetKillSwitchByVoltageStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        /// <summary>
        /// Prototype for the SetKillSwitchStep step.
        /// </summary> 
        public class SetKillSwitchByVoltageStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Not stored in the XML; Deserialize reattaches it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            
            internal Dna2 Dna2
            {set
                {_dna2 = value;}}
            
            [StepInterfaces.Attributes.SimulationFlag]
            [DisplayName("Simulation")]            
            public bool Simulation { get; set; }

            /// <summary>
            /// Its value is the default passed to the declared input in Instantiate. The range 0-2
            /// V is only stated in the labels, and no code here checks it.
            /// </summary>
            [DisplayName("Kill switch voltage in volts (0-2)V")]
            public double KillSwitchInVolts { get; set; }

            public override string ToString() { return "DR - Set Kill Switch DAC value by voltage (0-2)V"; }

            public SetKillSwitchByVoltageStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            
            public SetKillSwitchByVoltageStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Declares a run-time input with the stored voltage as its default, and the value
                // is read once here when the step is built.
                var killSwitch = visitor.DeclareDoubleInput("DR Kill Switch in V(0-2)", KillSwitchInVolts);
                SetKillSwitchByVoltageStep step = new SetKillSwitchByVoltageStep(_dna2, killSwitch.Get(), Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SetKillSwitchByVoltageStepFactory.SetKillSwitchByVoltageStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        /// <summary>
        /// Creates a new prototype instance and initialize it to the default state.
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new SetKillSwitchByVoltageStepPrototype(_dna2);
        }
        
        /// <summary>
        /// Deserializes the step from a stream
        /// </summary> 
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SetKillSwitchByVoltageStepFactory.SetKillSwitchByVoltageStepPrototype));
            var step = serializer.Deserialize(dataStream) as SetKillSwitchByVoltageStepFactory.SetKillSwitchByVoltageStepPrototype;
            // Throws if the stream held another prototype type, because the as cast gave null.
            step.Dna2 = _dna2;
            return step;
        }
    }
#endif

    /// <summary>
    /// Writes a new kill-switch voltage to the Z-axis digital pot: it reads the old wiper, unlocks,
    /// writes, locks, then saves the config.
    /// </summary>
    public class SetKillSwitchByVoltageStep : IStep
    {
        public const string StepDescription = "DR - Set killswitch by voltage";
        private Dna2 _dna2;
        private readonly double _killSwitchThreshold;
        private bool _simulation;

        private NodeContainer DRMaster;
        private NodeContainer DRZAxis;

        /// <summary>
        /// Creates a new instance of SetKillSwitchStep.
        /// </summary>
        /// <param name="dna2">reference to the Dna2 object.</param>
        public SetKillSwitchByVoltageStep(Dna2 dna2, double killSwitchThreshold, bool simulation)
        {
            _dna2 = dna2;
            _killSwitchThreshold = killSwitchThreshold;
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
                // The old wiper value is read before unlocking so it can be shown next to the new
                // value.
                Response response = Utils.CheckForApiError(DRZAxis.DRZAxis.ReadWiperValue(), StepDescription, "getting the wiper value");
                int killSwitchValue = (int)response.ParameterByNameAsDecimal("Value");
                // The cast to UInt16 keeps only the low 16 bits of the count.
                var OldkillSwitchInVolts = Utils.CountsToVolts((UInt16)killSwitchValue);
                response = Utils.CheckForApiError(DRZAxis.DRZAxis.UnlockDigitalPot((uint) DIGITAL_POT_ADDRESSES.KILL_SWITCH), StepDescription, "unlocking the digital pot");
                var status = response.ParameterByNameAsValue("Status").uint8;
                // Only status 1 counts as unlocked; any other value fails the step before anything
                // is written.
                if (status == (byte) DIGITAL_POT_LOCK_STATE.UNLOCKED)
                {
                    Utils.CheckForApiError(DRZAxis.DRZAxis.WriteWiperValue(Utils.VoltsToCounts(_killSwitchThreshold)), StepDescription, "writing the wiper value to DR");
                    // It is locked before SaveConfig, so the saved configuration includes the
                    // locked pot with the new wiper value.
                    Utils.CheckForApiError(DRZAxis.DRZAxis.LockDigitalPot(), StepDescription, "locking the digital POT");
                    Utils.CheckForApiError(DRZAxis.DRZAxis.SaveConfig(), StepDescription, "saving updated configuration");
                    MessageBox.Show("Old kill switch = " + OldkillSwitchInVolts.ToString() + " volts\n New kill switch = " +
                        _killSwitchThreshold.ToString() + "volts");
                }
                else
                {
                    throw new StepFailedException(StepDescription, "could not set digital pot");
                }
            }
        }

        /// <summary>
        /// Initializes the proxies to the hardware nodes the step depends on.
        /// </summary>
        private void InitializeNodes()
        {
            // DRMaster is created but not used by Execute, and neither container is null-checked.
            DRMaster = new NodeContainer(_dna2, NodeIds.DRMaster);
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
        }
    }
}
