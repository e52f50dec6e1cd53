using System;
using System.ComponentModel;
using System.IO;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DG
{
    /// <summary>
    /// This Step Starts Fine Vacuum Regulation
    /// </summary>
    public class StartFineVacuumRegulationStep : IStep
    {
        #region constants

        public const string StepDescription = "DG - Start fine vacuum regulation";

        #endregion

        #region fields

        private Dna2 _dna2;
        /// <summary>
        /// Kept from the prototype but not used by the regulation sequence.
        /// </summary>
        private readonly double _coarseVacuumLowerLimit;
        private readonly double _coarseVacuumUpperLimit;
        private readonly double _targetFineVacuum;
        private bool _targetAchieved;
        private bool _simulation;
        
        private NodeContainer DGFluidicsController;

        #endregion

        #region constructors

        public StartFineVacuumRegulationStep(Dna2 dna2, double coarseVacuumLowerLimit, double coarseVacuumUpperLimit, double targetFineVacuum, bool simulation)
        {
            _dna2 = dna2;
            _coarseVacuumLowerLimit = coarseVacuumLowerLimit;
            _coarseVacuumUpperLimit = coarseVacuumUpperLimit;
            _targetFineVacuum = targetFineVacuum;
            _simulation = simulation;
        }

        #endregion

        #region methods

        /// <summary>
        /// Bound as the step's "Target Vacuum Achieved" output; read after Execute finishes.
        /// </summary>
        public bool GetOutputTargetAchieved()
        {
            return _targetAchieved;
        }

        public async Task Execute()
        {
            if (_simulation == false)
            {
                InitializeNodes();
                await Task.Run(() => StartFineVacuumRegulation());
            }
            else
            {
                // Simulation reports success so later steps that depend on this output can be
                // tried without hardware.
                _targetAchieved = true;
            }
        }
        
        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }
        
        private void StartFineVacuumRegulation()
        {
            // Reset at the start of every real run; it is set to true only once the PID has been
            // started, so a run that fails part way reports false.
            _targetAchieved = false;

            //Set Fine vacuum target
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.ConfigSet(DGFluidicsControllerConfigurationIds.TargetVacuumValue, _targetFineVacuum),
                StepDescription, "setting the target vacuum value");

            //Start coarse vacuum regulation
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StartCoarseVacuumRegulation(), 
                StepDescription, "starting coarse vacuum regulation");

            //Wait for vacuum to reach the coarse upper limit
            Response response;
            // Starting at 0.0 means the loop runs only when the upper limit is negative; with the
            // default of 0.0 it is skipped and the PID starts right away.
            double avgVacValue = 0.0; //average coarse vacuum value
            // No delay and no timeout: while it runs, this polls continuously and waits until the
            // reading drops to the limit or below.
            while (avgVacValue > _coarseVacuumUpperLimit)
            {
                response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), 
                    StepDescription, "getting coarse vacuum");
                // Each reading is a single raw sample converted by RawToVacuum; despite the name,
                // it is not averaged.
                avgVacValue = DG_Utils.RawToVacuum(response.ParameterByNameAsDecimal("value"));
            }

            //start fine vacuum regulation
            Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.StartPid(), StepDescription, "starting DG PID");
            _targetAchieved = true;
        }

        #endregion
    }

    /// <summary>
    /// Publicly visible factory class for creating DG Start Fine Vacuum Regulation Steps
    /// </summary>
    public class StartFineVacuumRegulationStepFactory : IStepFactory
    {
        #region fields

        Dna2 _dna2;

        #endregion

        #region properties

        // Implement the IStepFactory.Description property to let the StepFactoryAggregateProvider know 
        // the a description of the Step builder.  this is the String that will appear in the Tools>Steps menu. 
        public string Description
        {
            get { return StartFineVacuumRegulationStep.StepDescription; }
        }

        #endregion

        #region constructor

        // Make only internal so only friends (DeviceCombinations.Dna2Components) can create.
        internal StartFineVacuumRegulationStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        #endregion

        #region methods

        // Implement | this method is used to construct steplets in the local context the system.
        public IStepPrototype CreateNew()
        {
            return new StartFineVacuumRegulationStepPrototype(_dna2);
        }

        // Implement | this method is used to construct steplets from an external (cross-context) description file.
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer s = new XmlSerializer(typeof (StartFineVacuumRegulationStepPrototype));

            StartFineVacuumRegulationStepPrototype p = s.Deserialize(dataStream) as StartFineVacuumRegulationStepPrototype;

            // Restore non-serialized members
            p.Dna2 = _dna2;

            return p;
        }

        #endregion

        #region nested types

        /// <summary>
        /// Prototype class for the Start Fine Vacuum Regulation 
        /// </summary>
        public class StartFineVacuumRegulationStepPrototype : IStepPrototype
        {
            #region fields

            [NonSerialized]
            Dna2 _dna2;

            bool _simulationFlag;

            #endregion

            #region properties

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region ProtocolStep members

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get => _simulationFlag; set => _simulationFlag = value; }

            [DisplayName("Coarse Vacuum Lower Limit (psi)")]
            public double CoarseVacuumLowerLimit { get; set; }

            [DisplayName("Coarse Vacuum Upper Limit (psi)")]
            public double CoarseVacuumUpperLimit { get; set; }

            [DisplayName("Target Fine Vacuum (psi)")]
            public double TargetFineVacuum { get; set; }

            #endregion
            #endregion

            // can be shown in a dialog 
            public override string ToString()
            {
                return StartFineVacuumRegulationStep.StepDescription;
            }

            #region constructor

            public StartFineVacuumRegulationStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // Implement a constructor with No arguments so that Serializer can create an instance of this class.
            public StartFineVacuumRegulationStepPrototype()
            {
                CoarseVacuumLowerLimit = 0.0;
                CoarseVacuumUpperLimit = 0.0;
                TargetFineVacuum = 0.0;
            }

            #endregion

            #region methods

            // This method is used to construct steps in the local context of the system.
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Dna2 comes from the factory; a prototype deserialized without going through
                // Deserialize would pass null here.
                StartFineVacuumRegulationStep s = new StartFineVacuumRegulationStep(_dna2, CoarseVacuumLowerLimit, CoarseVacuumUpperLimit, TargetFineVacuum, Simulation);

                // Declare an output the step: "Target Achieved"
                visitor.DeclareBoolOutput(s.GetOutputTargetAchieved, "Target Vacuum Achieved", true);

                return s;
            }

            // Implement | this method is used to write a steplet in a form that can be given a
            // a construction method like CreateNew().
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer s = new XmlSerializer(typeof(StartFineVacuumRegulationStepPrototype));
                s.Serialize(dataStream, this);
            }
            #endregion
        }

        #endregion
    }
}
