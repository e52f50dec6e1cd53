/*
 * Turns two volts-per-pound readings into one loadcell calibration and, on real hardware, applies
 * it to the DR master node and to the Z-axis kill-switch digital pot. The factory keeps the Dna2
 * handle and passes it to every prototype, including prototypes read back from XML. The
 * prototype's Instantiate declares the step's two inputs and binds its output. Execute averages
 * the inputs. Outside simulation it stores and saves that average on the master node, then
 * unlocks, writes, locks and saves the pot. In simulation it only computes the average.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2CSharp;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    public class ComputeAndSetVoltsPerPoundStepFactory : IStepFactory
    {
        /// <summary>
        /// The hardware handle is supplied once by the internal constructor and passed to each
        /// prototype this factory creates or deserializes.
        /// </summary>
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return ComputeAndSetVoltsPerPoundStep.StepDescription;
            }
        }

        internal ComputeAndSetVoltsPerPoundStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ComputeAndSetVoltsPerPoundStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(ComputeAndSetVoltsPerPoundStepPrototype));
            var result = serializer.Deserialize(dataStream) as ComputeAndSetVoltsPerPoundStepPrototype;
            // XmlSerializer writes only public members, so the handle is never in the XML and must
            // be attached here after every load.
            result.Dna2 = this._dna2;

            return result;
        }

        public class ComputeAndSetVoltsPerPoundStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// This setter is write-only and internal, so the factory can inject the handle while
            /// XmlSerializer neither writes nor expects it.
            /// </summary>
            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public Boolean Simulation { get; set; }
            /// <summary>
            /// The threshold is in pounds; Execute multiplies it by the computed volts/lb to get
            /// the kill-switch trip voltage.
            /// </summary>
            [DisplayName("Loadcell Killswitch Threshold (lb)")]
            public double KillSwitchThreshold { get; set; }

            public override String ToString()
            {
                return ComputeAndSetVoltsPerPoundStep.StepDescription;
            }

            public ComputeAndSetVoltsPerPoundStepPrototype(Dna2 dna2) : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor; a prototype built this way has
            /// no handle until the Dna2 setter is called.
            /// </summary>
            public ComputeAndSetVoltsPerPoundStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Two inputs are declared in this order. The output is bound to the getter rather
                // than a value, so consumers read whatever Execute last stored.
                var step = new ComputeAndSetVoltsPerPoundStep(_dna2,
                                                              visitor.DeclareDoubleInput("Volts per lb at first weight (v/lb)"),
                                                              visitor.DeclareDoubleInput("Volts per lb at second weight (v/lb)"),
                                                              this.KillSwitchThreshold,
                                                              this.Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputVoltsPerLb, "Loadcell Volts/Pound (v/lb)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(ComputeAndSetVoltsPerPoundStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }


    public class ComputeAndSetVoltsPerPoundStep : IStep
    {
        public const String StepDescription = "DR - Compute and set loadcell volts/pound";

        private readonly IInputSource<double> _firstVoltsPerLb;
        private readonly IInputSource<double> _secondVoltsPerLb;
        private readonly double _killSwitchThreshold;
        /// <summary>
        /// Holds 0 until Execute runs, and is then read through GetOutputVoltsPerLb.
        /// </summary>
        private double _voltsPerLb;
        private Boolean _simulation;

        private Dna2 _dna2;

        private NodeContainer DRMaster;
        private NodeContainer DRZAxis;

        public ComputeAndSetVoltsPerPoundStep(Dna2 dna2,
                                              IInputSource<double> firstVoltsPerLb,
                                              IInputSource<double> secondVoltsPerLb,
                                              double killSwitchThreshold,
                                              Boolean simulation)
        {
            this._dna2 = dna2;
            this._firstVoltsPerLb = firstVoltsPerLb;
            this._secondVoltsPerLb = secondVoltsPerLb;
            this._killSwitchThreshold = killSwitchThreshold;
            this._simulation = simulation;
        }

        public double GetOutputVoltsPerLb()
        {
            return this._voltsPerLb;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // Example: inputs 0.010 and 0.012 give 0.011.
                this._voltsPerLb = (this._firstVoltsPerLb.Get() + this._secondVoltsPerLb.Get()) / 2.0; // Units == volts/pound

                // Set the volts per pound into the DR master Node
                Utils.CheckForApiError(DRMaster.DRStage.LoadcellVoltsPerPound((float)this._voltsPerLb),
                                       ComputeAndSetVoltsPerPoundStep.StepDescription,
                                       "setting the DR loadcell volts/lb");

                // The new volts/lb is saved before the pot is touched, so it stays stored on the
                // master node even if the pot step later fails.
                Utils.CheckForApiError(DRMaster.DRStage.SaveConfig(),
                                       ComputeAndSetVoltsPerPoundStep.StepDescription,
                                       "saving updated configuration");

                // Set the Z-axis digital pot
                double drKillSwitchVoltsThreshold = this._voltsPerLb * this._killSwitchThreshold;
                // Example: 0.011 v/lb with a 50 lb threshold gives 0.55 V. The pot must be
                // unlocked before its wiper can be written.
                Response response = Utils.CheckForApiError(DRZAxis.DRZAxis.UnlockDigitalPot((uint) DIGITAL_POT_ADDRESSES.KILL_SWITCH),
                                                           ComputeAndSetVoltsPerPoundStep.StepDescription,
                                                           "setting the DR volts per pound");
                // The unlock reply carries its result in the "Status" parameter as a byte, which
                // is compared with the UNLOCKED state.
                byte status = response.ParameterByNameAsValue("Status").uint8;
                if (status == (byte) DIGITAL_POT_LOCK_STATE.UNLOCKED)
                {
                    // Utils.VoltsToCounts converts the trip voltage into the 16-bit wiper count
                    // that the pot accepts.
                    ushort wiperValueCounts = Utils.VoltsToCounts(drKillSwitchVoltsThreshold);
                    Utils.CheckForApiError(DRZAxis.DRZAxis.WriteWiperValue(wiperValueCounts),
                                           ComputeAndSetVoltsPerPoundStep.StepDescription,
                                           "writing the wiper value to DR");
                    // The pot is locked again before SaveConfig, so the saved configuration holds
                    // the new wiper value with the pot locked.
                    Utils.CheckForApiError(DRZAxis.DRZAxis.LockDigitalPot(),
                                           ComputeAndSetVoltsPerPoundStep.StepDescription,
                                           "locking the digital POT");
                    Utils.CheckForApiError(DRZAxis.DRZAxis.SaveConfig(),
                                           ComputeAndSetVoltsPerPoundStep.StepDescription,
                                           "saving updated configuration");
                }
                else
                {
                    // This is reached when the pot does not report unlocked, and no wiper value
                    // has been written at that point.
                    throw new StepFailedException(ComputeAndSetVoltsPerPoundStep.StepDescription,
                                                  "could not set digital pot");
                }
            }

            else
            {
                // Simulation runs the same average so the output still has a value, but no node is
                // created and no hardware is touched.
                this._voltsPerLb = (this._firstVoltsPerLb.Get() + this._secondVoltsPerLb.Get()) / 2.0; // Units == volts/pound
            }
        }

        /// <summary>
        /// A new pair of node containers is built on every non-simulated Execute, one for the DR
        /// master and one for the Z axis.
        /// </summary>
        private void InitializeNodes()
        {
            this.DRMaster = new NodeContainer(this._dna2, NodeIds.DRMaster);
            this.DRZAxis = new NodeContainer(this._dna2, NodeIds.AxisZ);
        }
    }
}
