/*
 * Defines a test step that runs a friction test on one chosen motor, plus the factory and the
 * editable, XML-serialized prototype that produce it. A prototype holds the settings, Instantiate
 * copies them into a step, and Execute then resolves the motor to its controller node and hands
 * everything to StepperMotorFrictionTestForm. The form either runs modally for the user or runs
 * the test directly, and its IsFailureDetected flag decides whether the step throws
 * StepFailedException. The Dna2 connection is not part of the XML, so the factory sets it again
 * after loading. For motors whose name contains "_DC", the prototype forces the distances to zero
 * and the chunk count to one.
 */
using Dna2Components.Motor;
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;

namespace Dna2Components.Motor
{
    /// <summary>
    /// Built by the prototype's Instantiate; every test setting is read-only after construction,
    /// and only AxisNode changes, on each run.
    /// </summary>
    public class StepperMotorFrictionTestStep : IStep
    {
        public const string StepDescription = "Motor - Friction test";

        private Dna2 _dna2;

        /// <summary>
        /// Set by InitializeNodes at the start of each run; a Motors value that is not in its
        /// switch leaves the previous value, which is null on the first run.
        /// </summary>
        private NodeContainer AxisNode;

        private readonly Motors _motorToTest;
        private readonly float _percentageOfKValues;
        private readonly uint _positiveDistance;
        private readonly uint _negativeDistance;
        private readonly uint _numChunks;
        private readonly bool _showGUI;
        private readonly uint _timeout;
        
        private readonly bool _simulation;

        /// <summary>
        /// Stores the arguments without checks; the form receives them exactly as given here.
        /// </summary>
        public StepperMotorFrictionTestStep(Dna2 dna2, Motors motorToTest, float percentageOfKValues, uint positiveDistance, uint negativeDistance, uint numChunks, bool showGUI, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _motorToTest = motorToTest;
            _percentageOfKValues = percentageOfKValues;
            _positiveDistance = positiveDistance;
            _negativeDistance = negativeDistance;
            _numChunks = numChunks;
            _showGUI = showGUI;
            _timeout = timeout;
            _simulation = simulation;
        }

        /// <summary>
        /// In simulation the returned task completes at once without touching hardware. Otherwise
        /// the test runs on a thread-pool thread and is awaited, so a StepFailedException thrown
        /// there reaches the caller of Execute.
        /// </summary>
        public async Task Execute()
        {
            if (!_simulation)
            {
                await Task.Run(() => this.ShowCurrentDetectionTestForm()); // Show the form                  
            }
        }

        /// <summary>
        /// Maps the motor to the node that drives it. Several motors share a node: the three
        /// HandlerXAxis variants use the HandlerXAxis node, both front door motors use the front
        /// door board, DGAxis uses the DG local controller and TCLid the TC local controller. Each
        /// call builds a new NodeContainer, whose IsNodeAvailable stays false if the client has no
        /// such node.
        /// </summary>
        private void InitializeNodes(Motors axisToTest)
        {
            switch (axisToTest)
            {
                case Motors.DGAxis:
                    AxisNode = new NodeContainer(_dna2, NodeIds.DGLocalController);
                    break;
                case Motors.DRXAxis:
                    AxisNode = new NodeContainer(_dna2, NodeIds.AxisX);
                    break;
                case Motors.DRYAxis:
                    AxisNode = new NodeContainer(_dna2, NodeIds.AxisY);
                    break;
                case Motors.DRZAxis:
                    AxisNode = new NodeContainer(_dna2, NodeIds.AxisZ);
                    break;
                case Motors.HandlerXAxis_Fingers_DC:
                case Motors.HandlerXAxis_Extend_Stepper:
                case Motors.HandlerXAxis_Extend_DC:                    
                    AxisNode = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
                    break;
                case Motors.HandlerYAxis:
                    AxisNode = new NodeContainer(_dna2, NodeIds.HandlerYAxis);
                    break;
                case Motors.HandlerZAxis:
                    AxisNode = new NodeContainer(_dna2, NodeIds.HandlerZAxis);
                    break;
                case Motors.TCEjector:
                    AxisNode = new NodeContainer(_dna2, NodeIds.TCEjector);
                    break;
                case Motors.TCLid:
                    AxisNode = new NodeContainer(_dna2, NodeIds.TCLocalController);
                    break;
                case Motors.FrontDoor_Entry_DC:
                case Motors.FrontDoor_Exit_DC:
                    AxisNode = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
                    break;
            }
        }

        /// <summary>
        /// Must call InitializeNodes before building the form so the form gets the node for the
        /// current motor. With ShowGUI the modal dialog blocks this thread until the user closes
        /// it; without it RunTestWithParameters runs the test with the stored settings. In both
        /// cases the form's IsFailureDetected flag is the only result read back.
        /// </summary>
        private void ShowCurrentDetectionTestForm()
        {
            this.InitializeNodes(_motorToTest);

            StepperMotorFrictionTestForm form = new StepperMotorFrictionTestForm(
                StepDescription,
                AxisNode,
                _motorToTest, 
                _percentageOfKValues, 
                _positiveDistance,
                _negativeDistance,
                _numChunks, 
                _timeout);

            // Run the friction test in the form or just execute it
            if (_showGUI) form.ShowDialog();
            else form.RunTestWithParameters();

            // Failure is reported by throwing, with the motor named by its enum name, for example
            // "Friction test of HandlerYAxis failed".
            if (form.IsFailureDetected)
            {
                throw new StepFailedException(StepDescription, $"Friction test of {_motorToTest.ToString()} failed");
            }
        }
    }

    /// <summary>
    /// Creates and loads prototypes for this step, giving each one the Dna2 connection passed to
    /// this factory's constructor.
    /// </summary>
    public class StepperMotorFrictionTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get
            {
                return StepperMotorFrictionTestStep.StepDescription;
            }
        }

        internal StepperMotorFrictionTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new StepperMotorFrictionTestStepPrototype(_dna2);
        }

        /// <summary>
        /// The XML holds only the public settings, so the Dna2 reference is set again after
        /// loading; without it the step would be built with a null connection.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(StepperMotorFrictionTestStepPrototype));

            var proto = serializer.Deserialize(dataStream) as StepperMotorFrictionTestStepPrototype;
            proto.Dna2 = _dna2;

            return proto;
        }

        #region Nested type: StepperMotorFrictionTestStepPrototype

        /// <summary>
        /// Editable settings for one friction test. XmlSerializer uses the parameterless
        /// constructor, which assigns the backing fields directly, so the "_DC" rule in the setters
        /// does not apply to the defaults.
        /// </summary>
        public class StepperMotorFrictionTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer does not write private fields, so the connection comes only from the
            /// constructor or the Dna2 setter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            private uint positiveDistance;
            private uint negativeDistance;
            private uint numberOfChunks;

            /// <summary>
            /// Write-only and internal, so it stays out of the XML; the factory uses it after
            /// deserializing.
            /// </summary>
            internal Dna2 Dna2
            {
                set
                {
                    this._dna2 = value;
                }
            }

            #region Properties

            [DisplayName("1-Motor to Test")]
            public
                Motors
                MotorToTest
            { get; set; }

            [DisplayName("2-Percentage of KVal or Duty Cycle")]
            public
                float
                PercentageOfKValues
            { get; set; }

            [DisplayName("3-Distance away from home (mm)")]
            public
                uint
                PositiveDistance
            {
                get
                {
                    return this.positiveDistance;
                }
                // The rule reads MotorToTest as it stands when this setter runs, so the motor must
                // be set first, and changing the motor later leaves the stored distance as it was.
                // Example: with HandlerXAxis_Extend_DC selected, setting 50 stores 0; with
                // HandlerXAxis_Extend_Stepper selected it stores 50.
                set
                {
                    if (!Convert.ToString(this.MotorToTest).Contains("_DC"))
                    {
                        this.positiveDistance = value;
                    }
                    else
                    {
                        this.positiveDistance = 0;
                    }
                }
            }

            [DisplayName("4-Distance past home (mm)")]
            public
                uint
                NegativeDistance
            {
                get
                {
                    return this.negativeDistance;
                }
                // Same rule as PositiveDistance: a motor whose name contains "_DC" stores 0
                // whatever value is given.
                set
                {
                    if (!Convert.ToString(this.MotorToTest).Contains("_DC"))
                    {
                        this.negativeDistance = value;
                    }
                    else
                    {
                        this.negativeDistance = 0;
                    }
                }
            }

            [DisplayName("5-Number of chunks")]
            public
                uint
                NumberOfChunks
            {
                get
                {
                    return this.numberOfChunks;
                }
                // Same rule as the distances, except that a "_DC" motor gets 1 chunk instead of 0.
                set
                {
                    if (!Convert.ToString(this.MotorToTest).Contains("_DC"))
                    {
                        this.numberOfChunks = value;
                    }
                    else
                    {
                        this.numberOfChunks = 1;
                    }
                }
            }

            [DisplayName("6-Show GUI?")]
            public 
                bool
                ShowGUI
            {get;set;}

            [DisplayName("7-Timeout")]
            public
                uint
                Timeout
            { get; set; }

            [DisplayName("8-Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
            public
                bool
                Simulation
            { get; set; }

            #endregion

            public override string ToString()
            {
                return "Motor - Friction test";
            }

            public StepperMotorFrictionTestStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults are the stepper handler X axis, 100 percent, no travel either way, one
            /// chunk, no GUI and a timeout of 30000; Simulation keeps its default of false.
            /// </summary>
            public StepperMotorFrictionTestStepPrototype()
            {
                this.MotorToTest = Motors.HandlerXAxis_Extend_Stepper;
                this.PercentageOfKValues = 100;
                this.positiveDistance = 0;
                this.negativeDistance = 0;
                this.numberOfChunks = 1;
                this.ShowGUI = false;
                this.Timeout = 30000;
            }
            

            /// <summary>
            /// Passes the backing fields rather than the properties; the values match, since the
            /// getters return the fields unchanged.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new StepperMotorFrictionTestStep(
                    _dna2, 
                    this.MotorToTest, 
                    this.PercentageOfKValues,
                    this.positiveDistance,
                    this.negativeDistance,  
                    this.numberOfChunks, 
                    this.ShowGUI,
                    this.Timeout,
                    this.Simulation);
                return step;
            }

            /// <summary>
            /// Writes every public read/write property to XML; the Dna2 connection is not written.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(StepperMotorFrictionTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }

        #endregion
    }
}
