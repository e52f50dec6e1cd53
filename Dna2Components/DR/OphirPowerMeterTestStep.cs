/*
 * Runs a power-meter check that opens an OphirPowerMeter, shows a line chart dialog with one green
 * series named "Ophir", and disposes the meter once the dialog closes. The exported factory builds
 * a prototype, either new or read back from XML. The prototype's Instantiate creates the runnable
 * step with its Simulation flag. Serialize and Deserialize use the same XmlSerializer type, so
 * only public read/write members such as Simulation survive a save and load.
 */
using Dna2DLib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.Threading.Tasks;

namespace Dna2Components.DR
{
    public class OphirPowerMeterTestStep : IStep
    {
        public const string StepDescription = "Ophir Power Meter test";
        private bool _simulation;
        private OphirPowerMeter _powerMeter;
        public OphirPowerMeterTestStep(bool simulation)
        {
            _simulation = simulation;
        }

        public async Task Execute()
        {
            var powerMeter = new OphirPowerMeter();

            // Waits one second after creating the meter before the chart is built.
            await Task.Delay(1000);

            var formText = "Ophir Test";
            int w = 800;
            var dialog1 = new LineChartDialog(formText, 1500, w, 0, 0, 0, 300);

            string id = "Ophir";

            dialog1.AddSeries(id, OxyColors.Green, 0);

            Task.Run(async () =>
            {
                while (true)
                {
                    await Task.Delay(100);
                }
            });

            // ShowDialog blocks until the user closes the chart, so the Dispose below runs only
            // after that.
            dialog1.ShowDialog();

            powerMeter.Dispose();
        }
    }

    /// <summary>
    /// The MEF Export attribute lets a composition container discover this factory as an
    /// IStepFactory without it being registered by hand.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(IStepFactory))]
    public class OphirPowerMeterTestStepFactory : IStepFactory
    {

        #region IStepFactoy Members

        public string Description => OphirPowerMeterTestStep.StepDescription;

        public IStepPrototype CreateNew()
        {
            return new OphirPowerMeterTestStepPrototype();
        }

        /// <summary>
        /// Reads the XML that the prototype's Serialize wrote; only the public settable Simulation
        /// value is restored.
        /// </summary>
        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(OphirPowerMeterTestStepPrototype));

            var o = ser.Deserialize(dataStream) as OphirPowerMeterTestStepPrototype;

            return o;
        }

        #endregion IStepFactoy Members

        #region IStepPrototype Members
        public class OphirPowerMeterTestStepPrototype : IStepPrototype
        {

            #region IStepPrototype Members
            public override string ToString()
            {
                return OphirPowerMeterTestStep.StepDescription;
            }

            [SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var result = new OphirPowerMeterTestStep(Simulation);

                return result;
            }


            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(OphirPowerMeterTestStepPrototype));
                ser.Serialize(dataStream, this);
            }

            #endregion IStepPrototype Members
        }
        #endregion IStepPrototype Members
    }
}
