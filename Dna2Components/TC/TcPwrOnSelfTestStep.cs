/*
 * Runs a thermal cycler power-on self-test over a Dna2TM board connection: Execute opens the
 * board, writes parameter 129, then polls parameters 130 and 131 until 131 reads zero or the
 * configured timeout passes. The factory, exported through MEF as an IStepFactory, creates or
 * XML-deserializes a prototype whose Simulation and Timeout settings Instantiate copies into a new
 * step. In simulation mode no board is opened and the step completes at once.
 */
using System.Threading.Tasks;
using System.ComponentModel.Composition;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces.Exceptions;

namespace Dna2Components.TC
{
    public class TcPwrOnSelfTestStep : IStep
    {
        public const string StepDescription = "TC - Power on self-test";
        Dna2TM _tcBoard;
        readonly uint _timeout;
        bool _simulation;
        TestStatus _testStatus;

        bool _success;
        string _failureDescription;

        NodeContainer TCLocalController;

        /// <summary>
        /// The timeout is in milliseconds, as the prototype's display name labels it.
        /// </summary>
        public TcPwrOnSelfTestStep(uint timeout, bool simulation)
        {
            _timeout = timeout;
            _simulation = simulation;
        }

        /// <summary>
        /// The configured timeout bounds the poll loop. If parameter 131 does not reach zero in
        /// time, the step throws.
        /// </summary>
        public async Task Execute()
        {
            string errMsg = "";
            ulong Val1 = 0;
            ulong Val2 = 0;
            if (!_simulation)
            {
                // The Dna2TM constructor puts the board's serial number into errMsg; a failed
                // connection shows in ProperlyEnumerated, its error text in LastErrorDetail.
                _tcBoard = new Dna2TM(ref errMsg);
                if (!_tcBoard.ProperlyEnumerated)
                    throw new StepFailedException(StepDescription, Dna2TM.LastErrorDetail);
                _testStatus = TestStatus.Passed;

                // set TM->TC to error-trap compilation
                _tcBoard.SetSlaveParameter(129, 0, 0);

                // Both parameters are read once before the loop; if 131 already reads zero, the
                // loop body never runs and no timeout check takes place.
                _tcBoard.GetSlaveParameter(ref Val1, 130, 0);
                _tcBoard.GetSlaveParameter(ref Val2, 131, 0);
                var stopwatch = System.Diagnostics.Stopwatch.StartNew();
                // Polls back to back with no delay between reads. The timeout test runs before
                // each re-read, so with Timeout 5000 the step fails on the first pass after more
                // than 5000 ms have elapsed while 131 is non-zero; with Timeout 0, the prototype
                // default, it fails once a single millisecond has passed.
                while (Val2 != 0) // wait until done
                {
                    if (stopwatch.ElapsedMilliseconds > _timeout)
                        throw new StepFailedException(StepDescription, "TC power-on self-test did not complete within the configured timeout.");
                    _tcBoard.GetSlaveParameter(ref Val1, 130, 0);
                    _tcBoard.GetSlaveParameter(ref Val2, 131, 0);
                }
            }
        }
    }

    /// <summary>
    /// MEF's Export attribute lets a composition container find this factory under the IStepFactory
    /// contract.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class TcPwrOnSelfTestStepFactory : IStepFactory
    {
        public string Description
        {
            get { return TcPwrOnSelfTestStep.StepDescription; }
        }

        public IStepPrototype CreateNew()
        {
            return new TcPwrOnSelfTestStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var ser = new XmlSerializer(typeof(TcPwrOnSelfTestStepPrototype));
            var result = ser.Deserialize(dataStream) as TcPwrOnSelfTestStepPrototype;
            return result;
        }

        public class TcPwrOnSelfTestStepPrototype : IStepPrototype
        {
            bool _simulation;

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            /// <summary>
            /// The ushort setting limits the timeout to 65535 ms; the step widens it to uint.
            /// </summary>
            ushort _timeout;

            [DisplayName("Timeout (ms)")]
            public ushort Timeout
            {
                get { return _timeout; }
                set { _timeout = value; }
            }

            public override string ToString()
            {
                return TcPwrOnSelfTestStep.StepDescription;
            }

            /// <summary>
            /// The Dna2 argument is not kept, because the step opens its own Dna2TM connection.
            /// </summary>
            public TcPwrOnSelfTestStepPrototype(Dna2 dna2) :
                this()
            {
            }

            public TcPwrOnSelfTestStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                TcPwrOnSelfTestStep step = new TcPwrOnSelfTestStep(this.Timeout,
                    this.Simulation
                    );
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Serialize and Deserialize use the same XmlSerializer type, so only the public
                // Simulation and Timeout properties round-trip.
                var ser = new XmlSerializer(typeof(TcPwrOnSelfTestStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
