/*
 * Defines a test step that opens the DG lifetime dialog, together with the factory and
 * XML-serializable prototype that build it. The prototype stores only the simulation flag. Its
 * Instantiate declares an instrument serial number input and passes it to the step along with the
 * prototype's Dna2 reference. Execute checks that the needed node services exist, then shows the
 * dialog modally and returns only after it has been closed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;
using StepInterfaces.Attributes;

using System.Threading.Tasks;
using System.Xml.Serialization;
using DotNet.Utils;
using DotNet.Utils.SystemExt;

namespace Dna2Components.DG
{
    #region STEP_TO_PERFORM

    // This is the actual implementation of the DgStageLifetimeMotionTestStep step.
    public class DgStageLifetimeMotionTestStep : IStep
    {
        public const string StepDescription = "DG - Lifetime test of DG stage";

        /// <summary>
        /// serialNumber is an input source whose value is read only when Execute runs, not here.
        /// </summary>
        public DgStageLifetimeMotionTestStep(Dna2 dna2, IInputSource<string> serialNumber, bool simulation)
        {
            _dna2 = dna2;
            _serialNumber = serialNumber;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // This has to run before the dialog is built, because Initialize reads positions
            // through these containers.
            InitializeNodes();            
            var testForm = new DgLifetimeTestDialog(StepDescription, _serialNumber.Get());
            testForm.Initialize(DGLocalController, DGFluidicsController, _dna2, _simulation);
            // ShowDialog blocks until the user closes the form, so the whole test, including any
            // Stop, happens inside this call.
            testForm.ShowDialog();
            testForm.Dispose();
            // All the work is finished by this point, so a task with no pending work is returned.
            return TaskExt.TaskResultNull();
        }

        /// <summary>
        /// Each service the dialog uses is checked in turn; the first missing one raises
        /// StepFailedException and no dialog is shown.
        /// </summary>
        private void InitializeNodes()
        {
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            if (DGLocalController.DGLocalController == null)
                throw new StepFailedException(StepDescription, "DGLocalController service not available");

            if (DGLocalController.DGMaster == null)
                throw new StepFailedException(StepDescription, "DGMaster service not available");

            if (DGLocalController.Axis == null)
                throw new StepFailedException(StepDescription, "Axis service not available");

            if (DGFluidicsController.DGFluidicsController == null)
                throw new StepFailedException(StepDescription, "DGFluidicsController service not available");
        }

        private readonly Dna2 _dna2;
        private readonly IInputSource<string> _serialNumber;
        private readonly bool _simulation;
        private NodeContainer DGLocalController;
        private NodeContainer DGFluidicsController;
    }

    #endregion
       
    #region FACTORY

    // This is the factory that creates prototypes of the DgStageLifetimeMotionTestStep
    // step, which can be serialized and deserialized back into factories.
    public class DgStageLifetimeMotionTestStepFactory : IStepFactory
    {
        public string Description => DgStageLifetimeMotionTestStep.StepDescription;

        internal DgStageLifetimeMotionTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new DgStageLifetimeMotionTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer ser
                =
                new System.Xml.Serialization.XmlSerializer(typeof(DgStageLifetimeMotionTestStepPrototype));
            var proto = ser.Deserialize(dataStream) as DgStageLifetimeMotionTestStepPrototype;
            // Dna2 is not part of the XML, so every prototype read back gets the factory's
            // instance.
            proto.Dna2 = _dna2;
            return proto;
        }

        private readonly Dna2 _dna2;

        public class DgStageLifetimeMotionTestStepPrototype : IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public readable and writable members, so neither _dna2 nor
            /// the write-only Dna2 property ends up in the stream; Simulation is the only stored
            /// setting.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2 { set { _dna2 = value; } }
            [SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }
            public override string ToString() { return "DG - Lifetime test of DG stage"; }

            public DgStageLifetimeMotionTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }
            
            /// <summary>
            /// XmlSerializer needs this parameterless constructor; prototypes built this way get
            /// Dna2 from the factory's Deserialize.
            /// </summary>
            public DgStageLifetimeMotionTestStepPrototype()
            {
            }
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The label is the name under which the serial number input is declared to the
                // visitor.
                var step = new DgStageLifetimeMotionTestStep(_dna2, visitor.DeclareStringInput("Instrument Serial Number"),  Simulation);
                return step;
            }
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(DgStageLifetimeMotionTestStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
    #endregion
}
