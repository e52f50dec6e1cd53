/*
 * Provides the editable, XML-saved settings object for the bar chart step and turns it into a
 * runnable step. The factory either creates a fresh prototype or reads one from a stream. The
 * prototype writes itself back with the same XmlSerializer type, so loading and saving share one
 * XML shape. Instantiate copies Simulation into a new BarChartTesterStep.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using StepInterfaces;

namespace Dna2Components
{
    /// <summary>
    /// The MEF Export attribute lets a composition container discover this class as an IStepFactory
    /// without anything constructing it directly.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class BarChartTesterStepFactory : IStepFactory
    {
        public string Description
        {
            get
            {
                return "Bar Chart Tester";
            }
        }

        public IStepPrototype CreateNew()
        {
            return new BarChartTesterStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer serializer = new XmlSerializer((typeof(BarChartTesterStepPrototype)));
            var ret = (serializer.Deserialize(dataStream) as BarChartTesterStepPrototype);
            return ret;
        }

        public class BarChartTesterStepPrototype : IStepPrototype
        {
            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return "Bar Chart Tester";
            }

            /// <summary>
            /// Each call builds a separate step carrying the current Simulation value, and no
            /// outputs are declared on the visitor.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new BarChartTesterStep(Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer serializer = new XmlSerializer((typeof(BarChartTesterStepPrototype)));
                serializer.Serialize(dataStream, this);
            }
        }

    }
}
