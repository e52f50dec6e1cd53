/*
 * Connects step execution to a Mensor pressure controller, with a simulation mode that skips the
 * hardware. Unlike the flow meter, the Mensor object is not built per prototype: each prototype
 * takes it from SingletonBase<MensorSingle>.Instance and passes it to its four step factories and
 * to each context. A context's Open initializes the device, clears its errors and adjusts burst
 * detection for one model, and Close disconnects it. Prototypes are stored with XmlSerializer and
 * rebuilt through the parameterless constructor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using NLog;
using DotNet.Utils;
using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.DiagnosticDevices
{
    internal class Mensor_Context : IDeviceContext
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private bool _simulation;
        private Mensor _mensor;

        public Mensor_Context(bool simulation, Mensor mensor)
        {
            _simulation = simulation;
            _mensor = mensor;
            // The simulation flag is written onto the Mensor object itself, which the step
            // factories also hold, so the most recently constructed context decides it.
            _mensor.IsSimulated = _simulation;
        }

        public async Task Open()
        {
            if (_simulation)
                _simulation = true;
            else
            {
                _simulation = false;
                // Initalize reports failure by returning false, which is turned into a
                // SystemException here so Open fails before any command is sent.
                bool initialized = _mensor.Initalize();
                if (!initialized)
                    throw new SystemException("Connection to Mensor failed");
                await _mensor.ClearErrors();
                // Burst detection is disabled only when DeviceName equals this exact literal; any
                // other name leaves the device's setting unchanged.
                if (_mensor.DeviceName == "CPC4000)")
                    await _mensor.BurstDetectEnabled(false);
            }
        }

        public async Task Close()
        {
            // In simulation Open never connected, so there is nothing to disconnect.
            if (_simulation)
                return;

            if (_mensor != null)
            {
                // Awaited so Close completes only after the Disconnect task has finished.
                await _mensor.Disconnect();
            }
            else
            {
                Logger.Error("Close was called either twice or without Open having been called");
            }
        }
    }

    public class Mensor_ContextPrototype : IDeviceContextPrototype
    {
        private readonly Mensor _mensor;

        [NonSerialized]
        private readonly System.Collections.Generic.IEnumerable<IStepFactory> _stepFactories;

        public System.Collections.Generic.IEnumerable<IStepFactory> StepFactories { get { return _stepFactories; } }

        [DisplayName("Simulation")]
        [SimulationFlag]
        public bool Simulation
        {
            get;
            set;
        }

        public Mensor_ContextPrototype()
        {
            _mensor = DotNet.Utils.SingletonBase<MensorSingle>.Instance.Mensor;
            _stepFactories = new IStepFactory[]
            {
                new Mensor_ReadPressureStepFactory(_mensor), new MensorSetVacuumPressureStepFactory(_mensor), new MensorSetModeStepFactory(_mensor), new Mensor_SendCommandStepFactory(_mensor)
            };
        }

        public IDeviceContext Instantiate()
        {
            return new Mensor_Context(Simulation, _mensor);
        }

        public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Mensor_ContextPrototype));
            serializer.Serialize(dataStream, this);
        }
    }

    [Export(typeof(IDeviceContextFactory))]
    public class Mensor_ContextFactory : IDeviceContextFactory
    {
        public string Description
        {
            get
            {
                return "Mensor Pressure Controller";
            }
        }

        public IDeviceContextPrototype CreateNew()
        {
            return new Mensor_ContextPrototype();
        }
        public IDeviceContextPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(Mensor_ContextPrototype));
            return serializer.Deserialize(dataStream) as IDeviceContextPrototype;
        }
    }
}
