using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;

namespace Dna2Components.Motor
{
    /// <summary>
    /// Step that reads the minimum speed configured for one motor axis; only the DG stage axis is
    /// supported.
    /// </summary>
    public class GetMinimumSpeedStep : IStep
    {
        public GetMinimumSpeedStep(Dna2 dna2, Dna2DLib.Axes axis,  bool simulation)
        {
            _dna2 = dna2;
            _axis = axis;
            _simulation = simulation;
        }
        public const string StepDescription = "Motor - Get Minimum Speed";  

        private Dna2 _dna2;
        private readonly Dna2DLib.Axes _axis;               
        /// <summary>
        /// Stays 0 in simulation mode, so downstream steps receive 0.
        /// </summary>
        private int _minimumSpeed;
        private bool _simulation;
        private NodeContainer DGLocalController;

        public int GetOutputMinimumSpeed()
        {
            return _minimumSpeed;
        }

        /// <summary>
        /// Main step entry function. Called by dna engine.
        /// </summary>
        async public Task Execute()
        {                   
            // If simulation check box set in step editor
            if (_simulation)
            {
                
            }
            else
            {
                // Initialize child nodes
                InitializeNodes();
                // Initialize cancellationtokensource
                CancellationTokenSource cts = new CancellationTokenSource(60000);

                // read the axis minimum speed
                switch (_axis)
                {
                    // An axis left at "none" is reported as a configuration failure of the step.
                    case Dna2DLib.Axes.none:
                        throw new StepFailedException("Parameter", "Axis undefined.");
                    case Dna2DLib.Axes.DGStage:                      
                        Response responseDGStage = Dna2DLib.Utils.CheckForApiError(DGLocalController.Axis.MinSpeed(),
                            StepDescription,"reading motor current position");
                        // The device reports "MinSpeed" as a decimal; the cast truncates it, so
                        // 12.7 becomes 12.
                        _minimumSpeed = (int) responseDGStage.ParameterByNameAsDecimal("MinSpeed");
                        break; 
                    // Axes other than DG stage have no read path here and fail as out of range.
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }
        /// <summary>
        /// Initializes all of the Dna2 child nodes
        /// </summary>
        private void InitializeNodes()
        {
            // The node is created per execution, so nothing touches the device before the step
            // runs.
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

    }
    public class GetMinimumSpeedStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return GetMinimumSpeedStep.StepDescription; }
        }

        internal GetMinimumSpeedStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }
        /// <summary>
        /// Creates the step gui/properties screen with the default values
        /// </summary> 
        public IStepPrototype CreateNew()
        {
            return new GetMinimumSpeedStepPrototype(_dna2);
        }
        /// <summary>
        /// Recreates the Prototype gui with the values in the xmlfile
        /// </summary> 
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer x = new XmlSerializer(typeof(GetMinimumSpeedStepPrototype));
            // The Dna2 handle is not stored in the XML and is injected after loading.
            var step = x.Deserialize(dataStream) as GetMinimumSpeedStepPrototype;
            step.Dna2 = _dna2; // inject dependency
            return step;
        }

        public class GetMinimumSpeedStepPrototype : IStepPrototype
        {
            [NonSerialized] private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }
            #region  Public Properties

            /// <summary>
            /// if set the step does not call Dna2.dll functions. It completes the step as a noop.
            /// </summary>
            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            /// <summary>
            /// Axis to query.
            /// </summary>
            [DisplayName("Axis To Query")]
            public Dna2DLib.Axes Axis { get; set; }
            

            #endregion


            public override string ToString()
            {
                return GetMinimumSpeedStep.StepDescription;
            }

            /// <summary>
            /// Constructor called from factory
            /// </summary> 
            public GetMinimumSpeedStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }
            /// <summary>Parameter-less constructor required for xml deserialization
            /// </summary>
            public GetMinimumSpeedStepPrototype()
            {
                
            }
            /// <summary>
            /// Instantiates the step with the properties that have been configured in the GUI.
            /// </summary>
            /// <param name="visitor">Object that is passed to each step to access shared resources.</param>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                GetMinimumSpeedStep step;
                step = new GetMinimumSpeedStep(_dna2, Axis, Simulation);
                // The output label says position even though the value delivered is the minimum
                // speed.
                visitor.DeclareIntOutput(step.GetOutputMinimumSpeed, "Current Position (steps)", true);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // This must match the type used in Deserialize so that saved steps round-trip.
                XmlSerializer x = new XmlSerializer(typeof(GetMinimumSpeedStepPrototype));
                x.Serialize(dataStream, this);
            }
        }

    }
}
