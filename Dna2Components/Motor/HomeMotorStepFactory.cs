/*
 * Creates, restores and stores home-motor step settings. The factory hands the shared Dna2 handle
 * to each prototype, either through the constructor or after XML deserialization. The prototype
 * holds the editable Simulation, Axis and Timeout values and turns them into a HomeMotorStep.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.IO;
using System.ComponentModel;
using DotNet.Utils;
using Dna2CSharp;

namespace Dna2Components.Motor
{
    public class HomeMotorStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description => HomeMotorStep.StepDescription;

        internal HomeMotorStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new HomeMotorStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            // Rebuilds the prototype with XmlSerializer, so only its public read/write properties
            // come back. The Dna2 handle has to be set again afterwards.
            var xmlSer = new XmlSerializer(typeof(HomeMotorStepPrototype));

            var o = xmlSer.Deserialize(dataStream);
            var ret = o as HomeMotorStepPrototype;

            ret.Dna2 = _dna2;
            return ret;
        }

        public class HomeMotorStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

            [DisplayName("Axis To Home")]
            public Axes Axis { get; set; }

            [DisplayName("Timeout (msec)")]
            public ushort Timeout { get; set; }

            public override string ToString()
            {
                return HomeMotorStep.StepDescription;
            }

            public HomeMotorStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// Needed by XmlSerializer. It sets the defaults, Undefined and 30000, which any values
            /// present in the XML then overwrite.
            /// </summary>
            public HomeMotorStepPrototype()
            {
                Axis = Axes.Undefined;
                Timeout = 30000;
            }

            /// <summary>
            /// Copies the current settings into a new step. The ushort timeout widens to uint, and
            /// an Axis left at Undefined makes the step throw when it executes.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var hms = new HomeMotorStep(_dna2, Axis, Timeout, Simulation);
                return hms;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                var xmlSer = new XmlSerializer(typeof(HomeMotorStepPrototype));
                xmlSer.Serialize(dataStream, this);
            }
        }
    }
}
