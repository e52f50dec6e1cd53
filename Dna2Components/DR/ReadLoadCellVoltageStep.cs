/*
 * Averages ten load cell voltage readings taken from the DR Z axis node and reports the result
 * both in a dialog and as a step output. The prototype carries only the simulation flag, and
 * Instantiate registers the volts getter as the single output. In simulation mode Execute does
 * nothing, so the output stays 0.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using StepInterfaces;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;
using Dna2DLib;

namespace Dna2Components.DR
{
    #region Step

    public class ReadLoadCellVoltageStep : IStep
    {
        public const string StepDescription = "DR - Read loadcell voltage";

        private Dna2 _dna2;
        private bool _simulation;
        private NodeContainer DRZAxis;
        /// <summary>
        /// This field holds the running sum during the readings and the average afterwards. It
        /// starts at 0 from this initializer.
        /// </summary>
        private double _loadcellVolts = 0;

        public ReadLoadCellVoltageStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public double GetOutputVolts() { return _loadcellVolts; }
        
        /// <summary>
        /// Runs synchronously with no await. Thread.Sleep blocks the calling thread for about 5
        /// seconds in all, because a sleep follows every reading, including the last.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                Response response;
                // take 10 readings
                for (int loopCnt = 0; loopCnt < 10; loopCnt++)
                {
                    response = Dna2DLib.Utils.CheckForApiError(DRZAxis.DRZAxis.AdcKillSwitchValue(),
                        StepDescription, "reading the DR Z axis kill switch value");
                    _loadcellVolts += response.ParameterByNameAsDecimal("Volts");
                    Thread.Sleep(500); // wait .5 seconds between readings
                }
                // Divides the sum by the fixed count of 10, so readings summing to 12.0 V give 1.2
                // V.
                _loadcellVolts = _loadcellVolts / 10;
                // The dialog has only an OK button and blocks until it is dismissed.
                MessageBox.Show("voltage read = " + _loadcellVolts.ToString());
            }
        }

        /// <summary>
        /// Fails the step if the Z axis service cannot be obtained. It is called only on the
        /// hardware path.
        /// </summary>
        private void InitializeNodes()
        {
            DRZAxis = new NodeContainer(_dna2, NodeIds.AxisZ);
            if (DRZAxis.DRZAxis == null)
            {
                throw new StepFailedException(StepDescription, "unable to obtain reference to DRZAxis service");
            }
        }
    }
    #endregion

    #region Step Factory

    /// <summary>
    /// Creates or reloads prototypes of the voltage step. Description returns the same text as the
    /// step's StepDescription.
    /// </summary>
    public class ReadLoadCellVoltageStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return "DR - Read loadcell voltage";
            }
        }

        internal ReadLoadCellVoltageStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ReadLoadCellVoltageStepPrototype(_dna2);
        }

        /// <summary>
        /// The Dna2 reference is not written to the XML, so it is reattached from the factory after
        /// deserializing.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ReadLoadCellVoltageStepPrototype));

            ReadLoadCellVoltageStepPrototype instance = serializer.Deserialize(dataStream) as ReadLoadCellVoltageStepPrototype;
            instance.Dna2 = _dna2;
            return instance;
        }

        public class ReadLoadCellVoltageStepPrototype : StepInterfaces.IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            private bool _simulation = false;
            [StepInterfaces.Attributes.SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get => _simulation;
                set => _simulation = value;
            }

            public override string ToString()
            {
                return ReadLoadCellVoltageStep.StepDescription;
            }

            public ReadLoadCellVoltageStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            public ReadLoadCellVoltageStepPrototype()
            {
            }

            /// <summary>
            /// The getter is registered as a delegate, so its value is read from the step when the
            /// framework asks for it.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                ReadLoadCellVoltageStep step = new ReadLoadCellVoltageStep(_dna2, Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputVolts, "Loadcell Volts (v)", true);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReadLoadCellVoltageStepPrototype));

                serializer.Serialize(dataStream, this);
            }
        }
    }
    #endregion
}
