using System;
using System.Threading.Tasks;
using StepInterfaces;
using System.Xml.Serialization;
using StepInterfaces.Attributes;
using Dna2DLib;
using OxyPlot;

namespace Dna2Components.DG
{
    /// <summary>
    /// Opens the pressure gauge on COM1 and plots its readings live in a chart dialog until the
    /// user closes it. In simulation the step does nothing.
    /// </summary>
    public class MensorDpgTestStep : IStep
    {
        public const string StepDescription = "Mensor DPG 2400 test";

        private readonly bool _simulation;

        public MensorDpgTestStep(bool simulation)
        {
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (_simulation)
                return;

            MensorDpg _mensor = new MensorDpg(Rs232Ports.COM1, 230400);

            _mensor.Initialize();

            // Gives the gauge a second after Initialize before it is first read.
            await Task.Delay(1000);

            LineChartDialog chart = new LineChartDialog("Mensor DPG Test", 1500, 800, 0, 0, 0, 15);

            string mensorSeries = "Mensor";
            chart.AddSeries(mensorSeries, OxyColors.Green);

            Task sampling = Task.Run(async () =>
            {
                int x = 0;
                // 600 samples at 100 ms intervals make about one minute of data. The loop runs in
                // the background, stops when the dialog closes, and is awaited before disposal.
                for (int i = 0; i < 600; i++)
                {
                    if (chart.IsClosed)
                    {
                        break;
                    }

                    Double pressureData = _mensor.ReadPressure();

                    chart.UpdateSeries(mensorSeries, new DataPoint(x++, pressureData));

                    chart.UpdateStatus(pressureData.ToString());

                    await Task.Delay(100);
                }

            });

            chart.ShowDialog();

            // The gauge is disposed only after the dialog reports that it is closed.
            while (!chart.IsClosed)
            {
                await Task.Delay(100);
            }

            try
            {
                await sampling;
            }
            finally
            {
                _mensor.Dispose();
            }
        }
    }
}
