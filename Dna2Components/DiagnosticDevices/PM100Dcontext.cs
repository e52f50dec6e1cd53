/*
 * Connects a device context to a power meter over USB, or marks it as simulated, through a
 * PM100USBHolder that is shared with the meter's steps. The prototype creates one holder and
 * passes the same instance to its AlignLedStepFactory and to every context it instantiates, so
 * steps and context always see the same device object. Open records the mode on the holder and, on
 * the real path, creates the device and checks that it is present. Close disposes the device and
 * clears it from the holder. The exported factory creates new prototypes or reads them back from
 * XML.
 */
using NLog;
using StepInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Dna2Components.DiagnosticDevices
{
    public class PM100USBContext : IDeviceContext
    {
        public PM100USBContext(bool simulation, PM100USBHolder deviceHolder)
        {
            _simulation = simulation;
            _deviceHolder = deviceHolder;
        }

        /// <summary>
        /// The mode is written to the shared holder first, so Close and the steps built on the same
        /// holder know which mode is active; only the real path creates a device, and it throws a
        /// SystemException when Present reports no connection.
        /// </summary>
        public async Task Open()
        {
            if (_simulation)
            {
                _deviceHolder.Simulate = true;
                return;
            }
            _deviceHolder.Simulate = false;

            // The chained assignment stores the new device in the holder before the presence
            // check, so even when Open throws, the device stays in the holder where a later Close
            // finds and disposes it.
            var pm=_deviceHolder.PM100USB = new PM100USB();
            var usbConnected = pm.Present;
            if (!usbConnected)
                throw new SystemException("Connection to PM100D failed");
        }

        /// <summary>
        /// Reads the mode from the holder rather than from _simulation, so it follows whatever the
        /// last Open set. In simulation nothing is released. Clearing the reference after Dispose
        /// sends a second Close to the logging branch instead of disposing twice.
        /// </summary>
        public Task Close()
        {
            if (!_deviceHolder.Simulate)
            {
                if (_deviceHolder.PM100USB != null)
                {
                    _deviceHolder.PM100USB.Dispose();
                    _deviceHolder.PM100USB = null;
                }
                else
                {
                    Logger.Error("Close was called either twice or without Open having been called");
                }
            }
            return Task.FromResult(0);
        }

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly bool _simulation;
        private readonly PM100USBHolder _deviceHolder;
    }

    public class PM100DContextPrototype : IDeviceContextPrototype
    {
        [NonSerialized]
        private readonly PM100USBHolder _deviceHolder;
        [NonSerialized]
        private IEnumerable<IStepFactory> _stepFactories;
        public IEnumerable<IStepFactory> StepFactories { get { return _stepFactories; } }

        [DisplayName("Simulation")]
        [StepInterfaces.Attributes.SimulationFlagAttribute]
        public bool Simulation { get; set; } = false;

        /// <summary>
        /// XmlSerializer also runs this constructor, so a deserialized prototype gets its own new
        /// holder and factory list rather than ones read from the stream.
        /// </summary>
        public PM100DContextPrototype()
        {
            _deviceHolder = new PM100USBHolder();

            _stepFactories = new IStepFactory[]
            {
                new AlignLedStepFactory(_deviceHolder)
            };
        }

        /// <summary>
        /// Each call returns a new context, but every context from this prototype uses the same
        /// holder, so opening one replaces the device seen by the others and by the align step.
        /// </summary>
        public IDeviceContext Instantiate()
        {
            return new PM100USBContext(Simulation, _deviceHolder);
        }

        public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(PM100DContextPrototype));
            serializer.Serialize(dataStream, this);
        }
    }

    [Export(typeof(IDeviceContextFactory))]
    public class PM100DContextFactory : IDeviceContextFactory
    {
        private PM100USBHolder _pm;

        public string Description { get { return "PM100USB"; } }

        public IDeviceContextPrototype CreateNew()
        {
            return new PM100DContextPrototype();
        }

        /// <summary>
        /// Deserializing runs the prototype's parameterless constructor, so the result never shares
        /// a holder with prototypes made earlier.
        /// </summary>
        public IDeviceContextPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new XmlSerializer(typeof(PM100DContextPrototype));
            return serializer.Deserialize(dataStream) as IDeviceContextPrototype;
        }
    }
}
