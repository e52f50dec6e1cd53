/*
 * Simulates block temperatures moving toward targets at a fixed ramp rate, one step per Update
 * call, for the step states that drive it. It keeps a list of per-target TemperatureStats,
 * starting with one entry at the default start temperature. A single-target step retargets every
 * entry, a gradient step sets one entry per target, and once all entries reach equal targets the
 * list collapses back to one. Update advances the total run time, counts hold seconds once all
 * targets are reached, logs, and reports the average temperature with the fixed lid temperature to
 * the callback registered by the last retargeting call. A retargeting call must therefore come
 * before any Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriviNor.ddPCR.Shared.Data;

using ZENLERA.InstrumentControl.Simulator.Data.Interfaces.State;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.ThermalCyclerSM
{

    public class TemperatureGauge
    {
        private int _holdTime;
        private int _totalRunTime;
        /// <summary>
        /// Hold seconds for the current step; reset to 0 on each retarget.
        /// </summary>
        private int _currentRunTime;
        private readonly double _lidTemperature;
        private readonly double _increment;
        /// <summary>
        /// Set by each retargeting call; Update invokes it, so it must be set before the first
        /// Update.
        /// </summary>
        private Action<int, double, double> _temperatureUpdateToApp;

        private readonly List<TemperatureStats> _currentTemperatures = new List<TemperatureStats>();

        public TemperatureGauge(int totalRunTime, double lidTemperature)
        {
            _totalRunTime = totalRunTime;
            _increment = ProtocolConstants.c_RunTimeGradientRampRate;
            _lidTemperature = lidTemperature;
            _currentTemperatures.Add(new TemperatureStats(ProtocolConstants.c_ThermalCyclerDefaultStartTemperature, ProtocolConstants.c_ThermalCyclerDefaultStartTemperature, _increment));
        }

        public void UpdateSingleTargetTemperature(double targetTemperature, int holdTime, Action<int, double, double> temperatureUpdateToApp)
        {
            _holdTime = holdTime;
            _currentRunTime = 0;
            _temperatureUpdateToApp = temperatureUpdateToApp;
            // Each entry restarts from its previous target rather than its current value, so this
            // assumes the last step reached its targets.
            for (var i = 0; i < _currentTemperatures.Count(); i++)
            {
                _currentTemperatures[i] = new TemperatureStats(_currentTemperatures[i].TargetTemperature,
                    targetTemperature, _increment);
            }
        }
        
        public void UpdateTargetTemperatures(List<double> targetTemperatures, int holdTime, Action<int, double, double> temperatureUpdateToApp)
        {
            _holdTime = holdTime;
            _currentRunTime = 0;
            _temperatureUpdateToApp = temperatureUpdateToApp;
            for (var i = 0; i < targetTemperatures.Count(); i++)
            {
                // Entries beyond the current count start from the first entry's current
                // temperature; existing entries restart from their previous target.
                if (_currentTemperatures.Count() <= i)
                {
                    _currentTemperatures.Add(new TemperatureStats(_currentTemperatures[0].CurrentTemperature,
                        targetTemperatures[i], _increment));
                }
                else
                {
                    _currentTemperatures[i] = new TemperatureStats(_currentTemperatures[i].TargetTemperature,
                        targetTemperatures[i], _increment);
                }
            }
        }

        public int TotalRunTime => _totalRunTime;
        public int CurrentRunTime => _currentRunTime;

        public void Update(IStateMessageLogger logger)
        {
            // The hold counter advances only if all targets were reached before this tick's move,
            // so the tick that reaches them does not count toward the hold.
            _totalRunTime++;
            if (TemperatureReached())
            {
                _currentRunTime++;
            }
            _currentTemperatures.ForEach(t => t.Update());
            logger.LogMessage(string.Join("; ", _currentTemperatures.Select(t => t.ToString())) + " Run Time: " + _currentRunTime + " - Hold Time: " + _holdTime);

            _temperatureUpdateToApp(_totalRunTime, _currentTemperatures.Select(t => t.CurrentTemperature).Average(), _lidTemperature);

            var currentTarget = _currentTemperatures[0].TargetTemperature;
            // Collapses to one entry when no later target exceeds the first by 1e-08 or more. For
            // example, after a gradient step to 55 and 60 both entries stay; a following step to
            // 95 moves both to 95, and the next tick removes the second entry.
            if (TemperatureReached() && _currentTemperatures.Count() > 1)
            {
                var merge = true;
                foreach (var t in _currentTemperatures.Skip(1))
                {
                    if (t.TargetTemperature - currentTarget >= 1e-08)
                    {
                        merge = false;
                        break;
                    }
                }
                
                if (merge)
                {
                    _currentTemperatures.RemoveRange(1, _currentTemperatures.Count() - 1);
                }
            }
        }

        public bool TemperatureReached()
        {
            return !_currentTemperatures.Any(t => !t.Done());
        }

        public bool HoldTimeReached()
        {
            // Strictly greater, so a hold time of 3 ends only once 4 hold seconds have been
            // counted.
            return _currentRunTime > _holdTime;
        }

        /// <summary>
        /// One simulated temperature moving linearly toward a fixed target, with the direction
        /// fixed at construction.
        /// </summary>
        private class TemperatureStats
        {
            public double CurrentTemperature { get; private set; }
            public double TargetTemperature { get; }
            
            private readonly double _increment;
            private readonly Func<bool> _testMethod;
            
            public TemperatureStats(double currentTemperature, double targetTemperature, double increment)
            {
                CurrentTemperature = currentTemperature;
                TargetTemperature = targetTemperature;
                // A start equal to the target takes the downward branch, whose test is already
                // true, so such an entry counts as reached at once.
                _increment = CurrentTemperature < TargetTemperature ? increment : -increment;

                if (CurrentTemperature < TargetTemperature)
                {
                    _testMethod = () => CurrentTemperature >= TargetTemperature;
                }
                else
                {
                    _testMethod = () => CurrentTemperature <= TargetTemperature;
                }
            }
            
            public void Update()
            {
                CurrentTemperature += _increment;
                // Clamps overshoot: from 20 toward 25 with an increment of 2, values go 22, 24,
                // then 26 becomes 25.
                if (Done())
                {
                    CurrentTemperature = TargetTemperature;
                }
            }

            public void Snap()
            {
                CurrentTemperature = TargetTemperature;
            }
            
            public bool Done()
            {
                return _testMethod();
            }

            public override string ToString()
            {
                return $"Current Temperature {CurrentTemperature} - Target Temperature {TargetTemperature}";
            }
        }
    }
}
