/*
 * Creates prototypes for the MPPC monitoring step, either blank or read back from XML, and turns a
 * prototype's settings into a runnable step. Each prototype holds the simulation flag, peak data
 * folder and LED type as public properties, which XmlSerializer writes and reads. The Dna2
 * connection is not part of that data, so Deserialize attaches the factory's connection after
 * reading. Instantiate then passes that connection, together with the settings, to
 * MonitorMppcDataChannelsStep.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.ComponentModel;
using StepInterfaces;
using StepInterfaces.Attributes;
using System.Windows.Forms.Design;

namespace Dna2Components.DR
{
    public class MonitorMppcDataChannelsStepFactory : IStepFactory
    {
        Dna2 _dna2;

        public string Description { get { return MonitorMppcDataChannelsStep.StepDescription; } }

        internal MonitorMppcDataChannelsStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new MonitorMppcDataChannelsStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer tSerialize = new XmlSerializer(typeof(MonitorMppcDataChannelsStepPrototype));
            // XmlSerializer fills only public read/write members, so the connection must be set
            // here after reading. Without this, the step would be built with a null Dna2.
            MonitorMppcDataChannelsStepPrototype tPrototype = tSerialize.Deserialize(dataStream) as MonitorMppcDataChannelsStepPrototype;
            tPrototype.Dna2 = _dna2;
            return tPrototype;
        }
      
        public class MonitorMppcDataChannelsStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2
            {
                set { _dna2 = value; }
            }

            [DisplayName("Simulation")]
            [SimulationFlagAttribute]
            public bool Simulation { get; set; }

            [DisplayName("PeakData Folder Location")]
            [Editor(typeof(FolderNameEditor), typeof(UITypeEditor))]
            public string PeakFolderLoc { get; set; }

            [DisplayName("LED Type (RED or GREEN)")]
            public LedType LedTypeSelected { get; set; }

            public override string ToString()
            {
                return MonitorMppcDataChannelsStep.StepDescription;
            }

            public MonitorMppcDataChannelsStepPrototype(Dna2 dna2)
                :this()
            {
                _dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. It also makes RED the default
            /// LED type, which the other constructor gets by chaining here and which a stored value
            /// replaces on load.
            /// </summary>
            public MonitorMppcDataChannelsStepPrototype()
            {
                LedTypeSelected = LedType.RED;
            }

            /// <summary>
            /// Each call builds a new step from the property values as they are at that moment.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                MonitorMppcDataChannelsStep aBlueColorStep = new MonitorMppcDataChannelsStep(_dna2, Simulation, LedTypeSelected, PeakFolderLoc);
                return aBlueColorStep;               
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer tSerialize = new System.Xml.Serialization.XmlSerializer(typeof(MonitorMppcDataChannelsStepPrototype));
                tSerialize.Serialize(dataStream, this);
            }
        }
    }
}
