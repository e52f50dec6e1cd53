/*
 * Lets the raise step be created, saved and reloaded as a configurable prototype. CreateNew binds
 * a fresh prototype to the factory's Dna2 handle. Deserialize rebuilds one from XML and binds the
 * handle again. The prototype's Instantiate turns its Simulation setting into a RaiseHsHeadStep.
 * Only public settable properties are written to the XML, so the handle has to be supplied after
 * every load.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.DG
{
    public class RaiseHsHeadStepFactory : IStepFactory
    {
        public string Description => RaiseHsHeadStep.StepDescription;
        private Dna2 _dna2;

        internal RaiseHsHeadStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new RaiseHsHeadStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(RaiseHsHeadStepPrototype));
            RaiseHsHeadStepPrototype from_file = xmlSerializer.Deserialize(dataStream) as RaiseHsHeadStepPrototype;
            // XmlSerializer does not restore the private _dna2 field, so without this a reloaded
            // prototype would pass a null Dna2 to the step.
            from_file.Dna2 = _dna2;
            return from_file;
        }

        public class RaiseHsHeadStepPrototype : IStepPrototype
        {
            /// <summary>
            /// Private, so XmlSerializer never writes it; it is set by the constructor or, after a
            /// load, by the Dna2 setter.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            /// <summary>
            /// Simulation is the only setting stored for this step, and it is handed straight to
            /// the step's constructor.
            /// </summary>
            [StepInterfaces.Attributes.SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; }

            public override string ToString() { return "DG - Raise the HS head"; }

            public RaiseHsHeadStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor to create the instance in
            /// Deserialize.
            /// </summary>
            public RaiseHsHeadStepPrototype()
            {

            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                RaiseHsHeadStep e = new RaiseHsHeadStep(
                    _dna2, Simulation);
                return e;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(RaiseHsHeadStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
};
