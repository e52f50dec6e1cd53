/*
 * Defines a step that switches a Mensor pressure gauge into null mode, with a factory exported
 * through MEF and an XML-serialized prototype whose only setting is the simulation flag. The
 * prototype's Instantiate builds the step. Execute opens the gauge on a fixed serial port,
 * initializes it, waits one second, turns null mode on, and disconnects in every case.
 */
namespace Dna2Components
{
    using System.ComponentModel;
    using System.IO;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    using StepInterfaces;
    using Dna2DLib;
    using StepInterfaces.Attributes;
    using System.ComponentModel.Composition;

    public class NullMensorReadingStep : IStep
    {
        public const string StepDescription = "Null the Mensor pressure value";
        private bool _simulation;
        private MensorDpg _mensor;

        public NullMensorReadingStep(bool simulation)
        {
            this._simulation = simulation;
        }

        /// <summary>
        /// Runs synchronously on the calling thread despite returning a Task, so the one-second
        /// wait blocks that thread, and any exception from the gauge is thrown directly by Execute
        /// rather than carried in a faulted task. In simulation it returns a completed task without
        /// opening the port.
        /// </summary>
        public Task Execute()
        {
            if (_simulation)
            {
                return Task.FromResult<object>(null);
            }
            // A new gauge object is created on each run; the port and the second argument are
            // fixed in code.
            MensorDpg mensor = new MensorDpg(Rs232Ports.Port_COM7, 230400);

            try
            {
                mensor.Initialize();
                // Blocks the thread for 1000 ms between Initialize and SetNullMode.
                Task.Delay(1000).Wait();
                mensor.SetNullMode(true);
            }
            finally
            {
                // Disconnect comes before Dispose, so the port is released for the next step, also
                // when a call above throws.
                mensor.Disconnect();
                mensor.Dispose();
            }
            
            return Task.FromResult<object>(null);
        }
    }

    /// <summary>
    /// Exported through MEF as an IStepFactory, so a composition container can discover it.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class NullMensorReadingStepFactory : IStepFactory
    {
        public string Description
        {
            get { return NullMensorReadingStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new NullMensorReadingStepPrototype();
        }

        /// <summary>
        /// No connection object is set again after loading, since the step needs only the
        /// simulation flag.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(NullMensorReadingStepPrototype));

            NullMensorReadingStepPrototype proto = serializer.Deserialize(dataStream) as NullMensorReadingStepPrototype;

            return proto;
        }

        #region Nested type: NullMensorReadingStepPrototype
        public class NullMensorReadingStepPrototype : IStepPrototype
        {
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return NullMensorReadingStep.StepDescription;
            }

            public NullMensorReadingStepPrototype()
            {

            }

            #region IStepPrototype Members

            /// <summary>
            /// Copies the simulation flag into a new step; nothing else is carried over.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new NullMensorReadingStep(
                    this.Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new XmlSerializer(typeof(NullMensorReadingStepPrototype));
                serializer.Serialize(dataStream, this);
            }

            #endregion
        }
        #endregion

    }
}
