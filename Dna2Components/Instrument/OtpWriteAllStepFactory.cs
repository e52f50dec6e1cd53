/*
 * Supplies the factory and prototype for the OTP Write All step. The factory creates a prototype
 * either fresh or from XML, and in both cases hands it the Dna2 instance it holds, because that
 * reference is not part of the saved data. The prototype keeps the simulation flag and target node
 * as editable, saved settings. Instantiate declares five string inputs and passes them, with those
 * settings, to a new OtpWriteAllStep.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Xml.Serialization;

using Dna2CSharp;
using Dna2DLib;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.Instrument
{
    public class OtpWriteAllStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description { get { return "Instrument - OTP Write All"; } }

        internal OtpWriteAllStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new OtpWriteAllStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OtpWriteAllStepPrototype));
            OtpWriteAllStepPrototype proto =
                serializer.Deserialize(dataStream) as OtpWriteAllStepPrototype;
            // XmlSerializer builds the object through the parameterless constructor, so _dna2 is
            // unset until this line.
            proto.Dna2 = _dna2;
            return proto;
        }

        public class OtpWriteAllStepPrototype : IStepPrototype
        {
            private const string ResourceTagData = "OtpDataAll";

            [NonSerialized]
            private Dna2 _dna2;

            private bool _simulation;
            private NodeIds _target;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag()]
            [DisplayName("Simulation")]
            public bool Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            [DisplayName("OTP Target")]
            public NodeIds TargetHw
            {
                get { return _target; }
                set { _target = value; }
            }

            public override string ToString()
            {
                return "Instrument - OTP Write All";
            }

            public OtpWriteAllStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Default target is the instrument master; it is also used for any saved file that has no TargetHw
            /// element.
            /// </summary>
            public OtpWriteAllStepPrototype()
            {
                TargetHw = NodeIds.InstrumentMaster;
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The inputs must follow the step constructor's parameter order; the string given
                // to each one is the label under which it is declared.
                OtpWriteAllStep step = new OtpWriteAllStep(_dna2, TargetHw, Simulation,
                    visitor.DeclareStringInput("Material No"),
                    visitor.DeclareStringInput("Board Serial No"),
                    visitor.DeclareStringInput("CanId(s)"),
                    visitor.DeclareStringInput("DIR No"),
                    visitor.DeclareStringInput("Module Serial No")
                    );
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                // Only public read/write members such as Simulation and TargetHw reach the XML;
                // the internal Dna2 setter does not.
                XmlSerializer serializer = new XmlSerializer(typeof(OtpWriteAllStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
