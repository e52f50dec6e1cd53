/*
 * Creates and persists the settings for a step that runs a TC protocol several times. Only the
 * simulation flag and a timeout are stored in XML, and Deserialize reattaches the Dna2 handle
 * afterward. The protocol text, pounds per plate and iteration count are not stored; Instantiate
 * declares them as inputs through the visitor and hands the returned sources to
 * RunTcProtocolMultipleTimesStep.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.TC
{
    public class RunTcProtocolMultipleTimesStepFactory : StepInterfaces.IStepFactory
    {
        private Dna2 _dna2;

        internal RunTcProtocolMultipleTimesStepFactory( Dna2 dna2 )
        {
            _dna2 = dna2;
        }

        public string Description
        {
            get { return "TC - Run TC Protocol Multiple Times"; }
        }

        public StepInterfaces.IStepPrototype CreateNew()
        {
            return new RunTcProtocolMultipleTimesStepPrototype( _dna2 );
        }

        const string ResourceProtocolFile = "ProtocolFile";

        public StepInterfaces.IStepPrototype Deserialize( Stream dataStream, StepInterfaces.IDeserializeFileService fileServices )
        {
            // The prototype is built through its parameterless constructor, so the handle is set
            // only after reading.
            XmlSerializer s = new XmlSerializer( typeof( RunTcProtocolMultipleTimesStepPrototype ) );
            var ret = s.Deserialize( dataStream ) as RunTcProtocolMultipleTimesStepPrototype;
            ret.Dna2 = _dna2;
            return ret;
        }

        public class RunTcProtocolMultipleTimesStepPrototype : StepInterfaces.IStepPrototype
        {
            /// <summary>
            /// Private, so XmlSerializer leaves it out of the XML; the factory sets it through the
            /// internal property.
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
            /// A ushort, so the largest timeout that can be stored is 65535 seconds.
            /// </summary>
            [DisplayName( "Timeout (sec)" )]
            public ushort Timeout { get; set; }

            #endregion Properties

            public override string ToString()
            {
                return "TC - Run TC Protocol Multiple Times";
            }

            #region Constructors

            public RunTcProtocolMultipleTimesStepPrototype( Dna2 dna2 )
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Required by XmlSerializer, which needs a public parameterless constructor.
            /// </summary>
            public RunTcProtocolMultipleTimesStepPrototype()
            {
            }

            #endregion Constructors

            #region IStepPrototype Members

            public StepInterfaces.IStep Instantiate( StepInterfaces.IInstantiationVisitor visitor )
            {
                // The visitor's input sources are passed rather than values; the argument order
                // matches the step constructor: protocol, pounds per plate, iterations, timeout,
                // simulation.
                var step = new RunTcProtocolMultipleTimesStep( _dna2, 
                    visitor.DeclareStringInput( "Protocol Text" ),
                    visitor.DeclareDoubleInput( "Lbs Per Plate" ),
                    visitor.DeclareIntInput( "Number of Iterations" ),
                    Timeout, Simulation );
                return step;
            }

            public void Serialize( Stream dataStream, StepInterfaces.ISerializeFileService fileServices )
            {
                // Only Simulation and Timeout end up in the XML.
                var s = new XmlSerializer( typeof( RunTcProtocolMultipleTimesStepPrototype ) );
                s.Serialize( dataStream, this );
            }

            #endregion
        }
    }
}
