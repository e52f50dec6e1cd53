/*
 * Creates and persists the settings for RunTcProtocolStep. Only the simulation flag and timeout
 * are stored in XML, and Deserialize reattaches the Dna2 handle that the XML omits. The protocol
 * text and pounds per plate are declared as visitor inputs at Instantiate.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.TC
{
    public class RunTcProtocolStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        internal RunTcProtocolStepFactory( Dna2 dna2 )
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get { return "TC - Run TC Protocol"; }
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new RunTcProtocolStepPrototype( _dna2 );
        }

        const string ResourceProtocolFile = "ProtocolFile";

        public StepInterfaces.IStepPrototype Deserialize( Stream dataStream, StepInterfaces.IDeserializeFileService fileServices )
        {
            XmlSerializer s = new XmlSerializer( typeof( RunTcProtocolStepPrototype ) );
            // The handle is null after deserialization until the next line sets it.
            var ret = s.Deserialize( dataStream ) as RunTcProtocolStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class RunTcProtocolStepPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// Private, so XmlSerializer leaves it out; only the factory's internal setter fills
            /// it.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            #region Properties

            [DisplayName( "Simulation" )]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// In seconds; RunTcProtocolStep multiplies it by 1000, so 600 becomes 600000 ms for
            /// each event wait.
            /// </summary>
            [DisplayName( "Timeout (sec)" )]
            public ushort Timeout { get; set; }

            #endregion Properties

            public override string ToString()
            {
                return "TC - Run TC Protocol";
            }

            #region Constructors

            public RunTcProtocolStepPrototype( Dna2 dna2 )
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor.
            /// </summary>
            public RunTcProtocolStepPrototype()
            {
            }

            #endregion Constructors

            #region IStepPrototype Members

            public StepInterfaces.IStep Instantiate( StepInterfaces.IInstantiationVisitor visitor )
            {
                // Pounds per plate is read at run time. Above 170 the step closes the lid itself,
                // and otherwise it sends the value to the device with LbsPerPlate before starting
                // the run.
                var step = new RunTcProtocolStep( _dna2, visitor.DeclareStringInput( "Protocol Text" ), visitor.DeclareDoubleInput( "Lbs Per Plate" ), Timeout, Simulation );

                return step;
            }

            public void Serialize( Stream dataStream, StepInterfaces.ISerializeFileService fileServices )
            {
                var s = new XmlSerializer( typeof( RunTcProtocolStepPrototype ) );
                s.Serialize( dataStream, this );
            }

            #endregion
        }
    }
}
