/*
 * Supplies the step editor with the front door lifetime motion test. The factory holds the Dna2
 * connection it was built with and hands it to every prototype it creates or reads back. The
 * prototype persists only the Simulation flag, which it writes and reads with XmlSerializer. When
 * instantiated, the prototype becomes a FrontDoorLifetimeTestStep.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using StepInterfaces;
using StepInterfaces.Attributes;

namespace Dna2Components.FrontDoor
{
    public class FrontDoorLifetimeTestStepFactory : IStepFactory
    {
        /// <summary>
        /// Connection injected by the internal constructor; it is reused for every prototype
        /// because it cannot be restored from XML.
        /// </summary>
        Dna2 _dna2;

        public String Description
        {
            get { return "Front Door - Lifetime Motion Test"; }
        }

        internal FrontDoorLifetimeTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new FrontDoorLifetimeTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(FrontDoorLifetimeTestStepPrototype));
            FrontDoorLifetimeTestStepPrototype proto = ser.Deserialize(dataStream) as FrontDoorLifetimeTestStepPrototype;

            // XmlSerializer fills only public read/write members, so the connection is lost on the
            // round trip and must be reattached here before Instantiate runs.
            proto.Dna2 = _dna2;
            return proto;
        }

        //=======================================================
        //=   FrontDoorLifetimeTestStepPrototype Class
        //=======================================================
        public class FrontDoorLifetimeTestStepPrototype : IStepPrototype
        {
            [NonSerialized]
            Dna2 _dna2;
            bool _simulation;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            //--------------
            //--- Properties
            //--------------
            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public Boolean Simulation
            {
                get { return _simulation; }
                set { _simulation = value; }
            }

            //--------------
            //--- Methods
            //--------------
            public override string ToString()
            {
                return "Front Door - Lifetime Motion Test";
            }

            public FrontDoorLifetimeTestStepPrototype(Dna2 dna2)
                : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor; it creates the instance first
            /// and then sets Simulation from the stream.
            /// </summary>
            public FrontDoorLifetimeTestStepPrototype()
            {
            }

            //------------------------------
            //-- Instantiate
            //------------------------------
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // The visitor is cast to IInputDeclarer to declare a string input for the
                // instrument serial number. The step receives what that call returns, together
                // with the stored connection and Simulation.
                FrontDoorLifetimeTestStep step = new FrontDoorLifetimeTestStep(_dna2, ((IInputDeclarer)visitor).DeclareStringInput("Instrument Serial Number"), Simulation);
                return step;
            }

            //-----------------------------
            //---Serialization functions---
            //-----------------------------
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(FrontDoorLifetimeTestStepPrototype));
                ser.Serialize(dataStream, this);
            }
        }
    }
}
