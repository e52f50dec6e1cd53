/*
 * Builds one device holder per prototype and hands that same holder to the four step factories and
 * to every context the prototype instantiates, so steps and context share the meter object the
 * context opens. Only public state such as Simulation goes to and from XML. The holder and the
 * factory list are rebuilt by the parameterless constructor, which XmlSerializer also runs when it
 * deserializes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using StepInterfaces.Attributes;
using System.Xml.Serialization;
using StepInterfaces;

namespace Dna2Components
{
    public class JunoPowerMeterContextPrototype : IDeviceContextPrototype
    {
        [NonSerialized]
        readonly JunoPowerMeterHolder _deviceHolder;

        [NonSerialized]
        IEnumerable<IStepFactory> _stepFactories;
        public IEnumerable<IStepFactory> StepFactories { get { return _stepFactories; } }

        [DisplayName("Simulation"), SimulationFlag]
        public bool Simulation { get; set; }

        public JunoPowerMeterContextPrototype()
        {
            _deviceHolder = new JunoPowerMeterHolder();
            _stepFactories = new IStepFactory[] {
                new Juno_TestStepFactory(_deviceHolder), 
                new Juno_ReadSensorStepFactory(_deviceHolder),
                new Juno_SetWaveLengthFactory(_deviceHolder), 
                new Juno_DisconnectSensorStepFactory(_deviceHolder)
            };
        }

        public IDeviceContext Instantiate()
        {
            return new Juno_PowerMeterContext(Simulation, _deviceHolder);
        }

        public void Serialize(Stream dataStream, ISerializeFileService fileServices)
        {
           XmlSerializer serializer = new XmlSerializer(typeof(JunoPowerMeterContextPrototype));
           serializer.Serialize(dataStream, this);
        }
    }
}
