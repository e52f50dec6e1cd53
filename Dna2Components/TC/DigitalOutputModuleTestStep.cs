/*
 * Switches channel One of a digital output module on COM1 at 9600 baud on for about ten seconds,
 * then switches it off. After initializing, the step waits one second, sets the channel ON, and
 * blocks for 10 s. Nested finally blocks switch the channel OFF and then dispose the module, on
 * both normal and exception paths. In simulation nothing is opened. The factory is exported for
 * MEF composition, and it needs no Dna2 instance because the prototype stores only the Simulation
 * flag.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using Logger = NLog.Logger;
using MessageBox=System.Windows.Forms.MessageBox;

namespace Dna2Components.TC
{
    public class DigitalOutputModuleTestStep : IStep
    {
        public const string StepDescription = "Digital Output Module test";

        private bool _simulation;

        private DigitalOutputModule _digitalOutput;

        public DigitalOutputModuleTestStep(bool simulation)
        {
            _simulation = simulation;
        }
        public async Task Execute()
        {
            if (_simulation)
                return;

            // Created outside the try, so if construction throws there is no module to switch off
            // or dispose.
            _digitalOutput = new DigitalOutputModule(Rs232Ports.COM1, 9600);
            try
            {
                _digitalOutput.Initialize();

                await Task.Delay(1000);

                _digitalOutput.SetChannelState(Channel.One, ChannelState.ON, 0);

                // Blocks the thread that resumed after the await for the full 10 seconds, holding
                // the channel ON during that time.
                Thread.Sleep(10000);
            }
            finally
            {
                try
                {
                    // Also runs when Initialize or the ON command throws, so the step tries to
                    // leave the channel OFF in every case.
                    _digitalOutput.SetChannelState(Channel.One, ChannelState.OFF, 0);
                }
                finally
                {
                    // The inner finally makes sure Dispose still runs even if the OFF command
                    // throws.
                    _digitalOutput.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// The Export attribute lets MEF find this factory as an IStepFactory.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class DigitalOutputModuleTestStepFactory : IStepFactory

    {
        public string Description
        {
            get { return DigitalOutputModuleTestStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new DigitalOutputModuleTestStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xs = new XmlSerializer(typeof(DigitalOutputModuleTestStepPrototype));
            DigitalOutputModuleTestStepPrototype step = xs.Deserialize(dataStream) as DigitalOutputModuleTestStepPrototype;
            // Nothing needs to be reattached after loading, because the prototype keeps no
            // reference besides its serialized flag.
            return step;
        }

        /// <summary>
        /// Has no explicit constructor, so the implicit public parameterless one is what
        /// XmlSerializer uses.
        /// </summary>
        public class DigitalOutputModuleTestStepPrototype : IStepPrototype

        {
            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return DigitalOutputModuleTestStep.StepDescription; }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                DigitalOutputModuleTestStep step = new DigitalOutputModuleTestStep(Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xs = new XmlSerializer(typeof(DigitalOutputModuleTestStepPrototype));
                xs.Serialize(dataStream, this);
            }
        }
    }
}
