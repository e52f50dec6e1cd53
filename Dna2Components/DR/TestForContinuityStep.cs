/*
 * Checks electrical continuity through a wire that the operator connects from the needle to the
 * stage. Execute shows two picture instruction dialogs and, between them, starts a background
 * task. That task activates an event set for the DR fluidics controller's ContinuityFound event
 * and waits on it for the configured timeout. It stores its outcome in _status, which Execute
 * reads after awaiting the task, turning a failure into StepFailedException. The nested factory
 * and prototype keep the simulation flag and timeout in XML and build the step.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Threading.Tasks;

using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;
using GenericComponents;

namespace Dna2Components.DR
{
    public class TestForContinuityStep : IStep
    {
        public const string StepDescription = "DR - Test For Continuity";

        private Dna2 _dna2;
        private uint _timeout;
        private bool _simulation;
        /// <summary>
        /// Written by the watcher task and read by Execute; it stays InProgress until the watcher
        /// decides.
        /// </summary>
        private TestStatus _status;
        private NodeContainer DRFluidicsController;

        public TestForContinuityStep(Dna2 dna2, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _timeout = timeout;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // Simulation skips both dialogs and the event wait, and the step succeeds.
            if (_simulation)
                return;
            InitializeNodes();
            _status = TestStatus.InProgress;

            string instruction;
            string[] images;
            VisualInstructionsDialog visuals;

            instruction = "Connect one end of wire to the needle";
            // Image paths are relative to the working directory, one level up into the StepSets
            // tree.
            string image1 = Path.Combine("..", "StepSets", "Manufacturing", "DR", "DR Main", "Standalone DR Files", "Stage Cal Connect Needle.jpg");
            images = new string[] { image1 };
            visuals = new VisualInstructionsDialog("Connect to needle", instruction, images);

            visuals.ShowDialog();
            // Cancelling here fails the step before the watcher task is started.
            if (visuals.WasCancelled())
            {
                throw new StepFailedException(StepDescription, "Instruction aborted by user.");
            }

            // The event watch starts after the needle is connected but before the stage prompt is
            // shown, so the contact made while that prompt is open can be caught. Its outcome comes
            // back through _status; an exception of its own comes out of the await below.
            var watcher = Task.Run(new Func<Task>(this.CalibrateDRCheckContinuityHelper));

            instruction = "Connect the other end of the wire to the stage";
            string image2 = Path.Combine("..", "StepSets", "Manufacturing", "DR", "DR Main", "Standalone DR Files", "Stage Cal Connect Other End To Stage.jpg");
            images = new string[] { image2 };
            visuals = new VisualInstructionsDialog("Connect to stage", instruction, images);

            visuals.ShowDialog();
            if (visuals.WasCancelled())
            {
                throw new StepFailedException(StepDescription, "Instruction aborted by user.");
            }

            // This waits until the watcher sets a result, which takes up to the configured
            // timeout in ms. If activating or waiting on the event set threw, the step fails with
            // that exception here instead of waiting for a result that never comes.
            await watcher;
            while (_status == TestStatus.InProgress)
            {
                System.Threading.Thread.Sleep(1000);
            }

            if (_status == TestStatus.Failed)
            {
                throw new StepFailedException(StepDescription, "DR continuity event did not occur");
            }

        }

        /// <summary>
        /// Waits on the event for _timeout and maps the Wait result to _status, with true giving
        /// Passed and false giving Failed. The method contains no await, so _status is set before
        /// its returned task completes.
        /// </summary>
        private async Task CalibrateDRCheckContinuityHelper()
        {
            var evset = new EventSet(new Event(NodeIds.DRFluidicsController, ServiceTypes.DRFluidicsController, (byte)DRFluidicsControllerEvents.ContinuityFound));
            // With WaitTypes.Any, one event in the set ends the wait, and the set holds only
            // ContinuityFound.
            evset.Activate(EventSet.WaitTypes.Any);

            var timedout = evset.Wait(this._timeout);

            if (timedout)
            {
                _status = TestStatus.Passed;
            }
            else
            {
                _status = TestStatus.Failed;
            }
        }

        private void InitializeNodes()
        {
            DRFluidicsController = new NodeContainer(_dna2, NodeIds.DRFluidicsController);
        }
    }

    /// <summary>
    /// Creates continuity step prototypes, fresh or from XML, each bound to this factory's Dna2
    /// instance.
    /// </summary>
    public class TestForContinuityStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get { return TestForContinuityStep.StepDescription; } }

        internal TestForContinuityStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TestForContinuityStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TestForContinuityStepPrototype));
            var prototype = serializer.Deserialize(dataStream) as TestForContinuityStepPrototype;
            // Dna2 is not in the XML, so it is assigned again after loading.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class TestForContinuityStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [System.ComponentModel.DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            [System.ComponentModel.DisplayName("timeout(ms)")]
            public uint Timeout { get; set; }

            public override string ToString()
            {
                return TestForContinuityStep.StepDescription;
            }

            public TestForContinuityStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            // default constructor needed for serialization
            public TestForContinuityStepPrototype()
            {
                // A 30000 ms default, used for new prototypes and when a loaded file leaves out
                // Timeout.
                Timeout = 30000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new TestForContinuityStep(_dna2, Timeout, Simulation);
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TestForContinuityStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
