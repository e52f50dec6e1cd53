/*
 * Reads a power value from the Juno meter kept in a shared holder. After a fixed 5 s wait, it sums
 * 100 readings taken 10 ms apart, averages them, scales the mean by 1E9 and exposes the result
 * through GetPower.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using StepInterfaces.Exceptions;
using StepInterfaces;

namespace Dna2Components
{
    public class Juno_ReadSensorStep : StepInterfaces.IStep
    {
        public const string StepDescription = "Juno - Read the power sensor step";

        private bool _simulation;
        private double _power;

        private readonly JunoPowerMeterHolder _deviceHolder;
        private readonly int _numReads = 100;
   
        #region Constructor

        public Juno_ReadSensorStep(JunoPowerMeterHolder deviceHolder, bool simulation)
        {
            _simulation = simulation;
            _deviceHolder = deviceHolder;
        }

       
        #endregion

        #region IStep Members

        public async Task Execute()
        {
            {

                InitializeNodes();
                // A simulated context opened no meter: the power stays 0.
                if (_deviceHolder.Simulate) return;

                // Execute contains no await, so about 6 s of sleeping (5 s plus 100 × 10 ms)
                // blocks the calling thread before the returned task completes.
                Thread.Sleep(5000);

                Double powerSum = 0;
                for(int i=0;i<_numReads;i++ )
                {
                    powerSum = powerSum + _deviceHolder.JunoPowerMeter.readPower();
                    Thread.Sleep(10);
                }

                // Example: 100 readings summing to 1.5E-7 give a mean of 1.5E-9, which is stored
                // as 1.5.
                _power = powerSum*1E9/_numReads;    

            }
        }
        #endregion IStep Members

        #region Public Methods
        public double GetPower()
        {
            return _power;
        }
        #endregion


        #region Private Methods

        private void InitializeNodes()
        {

        }
        #endregion
    }
} 
