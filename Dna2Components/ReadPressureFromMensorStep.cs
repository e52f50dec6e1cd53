/*
 * Takes one pressure reading from a Mensor gauge on COM1 at 230400 baud on each non-simulated run,
 * opening and closing the port every time. GetOutputPressure returns the last stored value, which
 * is 0 before any successful read.
 */
using StepInterfaces.Exceptions;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using Dna2DLib;

namespace Dna2Components
{
    public class ReadPressureFromMensorStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Get the Mensor pressure reading";
        private double _pressure;
        private bool _simulation;
        MensorDpg _mensor;

        public ReadPressureFromMensorStep(bool simulation)
        {
            _simulation = simulation;
        }

       

        public double GetOutputPressure()
        {
            return _pressure;
        }

        public Task Execute()
        {         
            if (_simulation)
            {
                return Task.FromResult(0);
            }
            MensorDpg mensor = new MensorDpg(Rs232Ports.COM1, 230400);
            try
            {
                mensor.Initialize();
                // Waits 1 s after Initialize before reading; Wait blocks the calling thread.
                Task.Delay(1000).Wait();
                _pressure = mensor.ReadPressure();
            }
            finally
            {
                // Runs even when Initialize or ReadPressure throws, so COM1 is released; on a
                // failed read the previous pressure value is kept.
                mensor.Disconnect();
                mensor.Dispose();
            }

            return Task.FromResult(0);
        }
         
    }
}
