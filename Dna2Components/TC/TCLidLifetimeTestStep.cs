/*
 * Runs a thermal cycler lid endurance test: each iteration closes the lid to a target force, waits
 * for the close to finish, holds it closed, then opens it and waits again. The factory creates or
 * XML-deserializes a prototype holding the editable settings, and the prototype's Instantiate
 * copies them into a new step together with the shared Dna2 handle. Execute calls InitializeNodes
 * before any lid command so TCLocalController is set, then reads _success and _failureDescription,
 * which WaitForLid fills after each motion. In simulation mode nothing is sent to the hardware and
 * the step completes at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using Lib;
using StepInterfaces.Exceptions;

namespace Dna2Components.TC
{
    public class TCLidLifetimeTestStep : IStep
    {
        public const string StepDescription = "TC - Lid Lifetime Test";
        Dna2 _dna2;
        NodeContainer TCLocalController;
        /// <summary>
        /// Force in lbf sent with every CloseLid command; the constructor narrows the prototype's
        /// double to float.
        /// </summary>
        readonly float _targetForce;
        readonly float _iterations;
        readonly int _closedTime;
        /// <summary>
        /// Per-motion wait limit in ms, used for both the close wait and the open wait of every
        /// iteration.
        /// </summary>
        readonly int _lidTimeout;
        bool _simulation;
        TestStatus _testStatus;

        bool _lidEvent;
        bool _lidTimeoutEvent;
        bool _lidAbort;
        bool _success;
        string _failureDescription;

        public TCLidLifetimeTestStep(Dna2 dna2,
            double targetForce,
            int iterations,
            int closedTime,
            int lidTimeout,
            bool simulation)
        {
            _dna2 = dna2;
            _targetForce = (float) targetForce;
            _iterations = iterations;
            _closedTime = closedTime;
            _lidTimeout = lidTimeout;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                // Set to pass before the loop starts. A failed lid wait throws
                // StepFailedException with _failureDescription.
                _testStatus = TestStatus.Passed;                
                // One iteration is a full close-then-open cycle, so Iterations 0 (the prototype
                // default) sends no command and the step passes. For example, Iterations 3 gives
                // three cycles and six waits, taking at most about 3 × (2 × LidTimeout +
                // ClosedTime) ms plus command time.
                for (int ctr = 0; ctr < _iterations; ctr++)
                {
                    Utils.CheckForApiError(TCLocalController.TcService.CloseLid(_targetForce), StepDescription,
                       string.Format("closing the TC lid to {0} lbf", _targetForce));
                    // A timeout or fault event ends the loop before the next command is sent.
                    this.WaitForLid(_lidTimeout, false);
                    if (!_success)
                        throw new StepFailedException(StepDescription, _failureDescription);
                    // Blocks the executing thread for ClosedTime ms between the confirmed close
                    // and the open command.
                    Thread.Sleep(_closedTime);
                    Utils.CheckForApiError(TCLocalController.TcService.OpenLid(), StepDescription, "opening the TC lid");
                    this.WaitForLid(_lidTimeout, true);
                    if (!_success)
                        throw new StepFailedException(StepDescription, _failureDescription);
                }
            }
        }

        /// <summary>
        /// Waits up to timeout ms for the motion's completion event, or for an abort or fault
        /// event, whichever comes first. Every call overwrites _success and
        /// _failureDescription, so only the last wait's result is kept.
        /// </summary>
        private void WaitForLid(int timeout, bool opening)
        {
            // Reset the flags.
            _lidEvent = false;
            _lidTimeoutEvent = false;

            // Listen for the event.
            Event evnt;
            if (opening)
                evnt = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidOpened);
            else
                evnt = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidClosed);

            EventSet eventSet = new EventSet(evnt);
            eventSet.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidAborted));
            eventSet.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidError));

            // Wait for the event to return.
            eventSet.Activate(EventSet.WaitTypes.Any);
            // The int timeout is cast to uint for the wait; the result is true when any of the
            // three registered events fired before it ran out.
            bool status = eventSet.Wait((uint)timeout);

            // Only the first triggered event is examined: if its id matches the awaited completion
            // event the motion counts as done; otherwise its id is cast back to TcServiceEvents to
            // name the abort or error in the failure text.
            if (status)
            {
                _lidEvent = true;

                // Check which event was received.
                if (eventSet.EventsTriggered[0].EventId == evnt.EventId)
                    _success = true;
                else
                {
                    _success = false;
                    _failureDescription = "Event " + ((TcServiceEvents)eventSet.EventsTriggered[0].EventId).ToString() +
                                          " occurred while waiting for the TC lid to close";
                }
            }
            else
            {
                // A timeout records which motion was pending, so the failure text says whether
                // opening or closing ran out of time.
                _lidTimeoutEvent = true;
                _success = false;
                string motion;
                if (opening)
                    motion = "opening";
                else
                    motion = "closing";
                _failureDescription = "Wait on event timed out before receiveing the lid " + motion + " event";
            }

        }

        private void InitializeNodes()
        {
            // Binds TCLocalController to the node for this step's Dna2 instance; a missing
            // TcService fails the step before any lid command is sent.
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
            if (this.TCLocalController.TcService == null)
                throw new StepFailedException(StepDescription, "TcService service not available");
        }
    }

    public class TCLidLifetimeTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description
        {
            get { return TCLidLifetimeTestStep.StepDescription; }
        }

        internal TCLidLifetimeTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new TCLidLifetimeTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            var ser = new XmlSerializer(typeof(TCLidLifetimeTestStepPrototype));
            var result = ser.Deserialize(dataStream) as TCLidLifetimeTestStepPrototype;
            // XmlSerializer restores only public read/write properties, and Dna2 is a setter-only
            // internal property, so the hardware handle is attached here after deserialization.
            result.Dna2 = _dna2;
            return result;
        }

        /// <summary>
        /// Holds the editable, XML-persisted settings of the step; each Instantiate call builds a
        /// new step from the current values.
        /// </summary>
        public class TCLidLifetimeTestStepPrototype : IStepPrototype
        {
            [NonSerialized]
            Dna2 _dna2;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            bool _simulation;

            [SimulationFlagAttribute]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            double _targetForce;

            [DisplayName("Target force (lbf)")]
            public double TargetForce
            {
                get { return _targetForce; }
                set { _targetForce = value; }
            }

            int _iterations;

            [DisplayName("Number of iterations")]
            public int Iterations
            {
                get { return _iterations; }
                set { _iterations = value; }
            }

            /// <summary>
            /// As ushort, the closed time and the lid timeout are each limited to 0–65535 ms.
            /// </summary>
            ushort _closedTime;

            [DisplayName("Lid closed time (ms)")]
            public ushort ClosedTime
            {
                get { return _closedTime; }
                set { _closedTime = value; }
            }

            ushort _lidTimeout;

            [DisplayName("Lid motion timeout (ms)")]
            public ushort LidTimeout
            {
                get { return _lidTimeout; }
                set { _lidTimeout = value; }
            }

            public override string ToString()
            {
                return TCLidLifetimeTestStep.StepDescription;
            }

            /// <summary>
            /// Chains to the parameterless constructor first so the defaults apply, then keeps the
            /// Dna2 handle for Instantiate.
            /// </summary>
            public TCLidLifetimeTestStepPrototype(Dna2 dna2) :
                this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Defaults used by CreateNew and by XmlSerializer, which needs this parameterless
            /// constructor: no force, no iterations, 1 s closed time and a 30 s motion timeout;
            /// deserialization then overwrites them with the stored values.
            /// </summary>
            public TCLidLifetimeTestStepPrototype()
            {
                TargetForce = 0;
                Iterations = 0;
                ClosedTime = 1000;
                LidTimeout = 30000;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The values are copied at this moment, so later edits to the prototype do not
                // change a step that was already built.
                TCLidLifetimeTestStep step = new TCLidLifetimeTestStep(_dna2,
                    this.TargetForce,
                    this.Iterations,
                    this.ClosedTime,
                    this.LidTimeout,
                    this.Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var ser = new XmlSerializer(typeof(TCLidLifetimeTestStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
