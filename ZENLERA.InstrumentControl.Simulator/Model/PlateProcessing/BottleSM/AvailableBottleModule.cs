/*
 * Simulates one bottle's fluid volume. Waste bottles start and reset empty, while other bottles
 * start and reset at maximum volume. AddOil and RemoveOil change the volume but keep it within
 * zero and the maximum. Remove only marks the bottle unavailable. Add makes it available again and
 * sets its volume from a cycling list of refill amounts. Visitors reach this class through Accept,
 * which passes it to the visitor's AvailableBottleModule overload.
 */
using PriviNor.ddPCR.DataDefinitions;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using System.Collections.Generic;
using System.Linq;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class AvailableBottleModule : IBottleModule
    {
        private double _maxVolume;
        private double _currentVolume;
        private readonly Data.Bottle.Bottle _type;
        private readonly IEnumerable<double> _refillAmounts;
        /// <summary>
        /// Position in _refillAmounts that the next Add reads from; it wraps back to zero after the
        /// last entry.
        /// </summary>
        private int _refillIndex;
        private bool _available = true;

        private bool IsWaste()
        {
            return _type == Data.Bottle.Bottle.Waste1 || _type == Data.Bottle.Bottle.Waste2;
        }

        public AvailableBottleModule(double maxVolume, IEnumerable<double> refillAmounts, Data.Bottle.Bottle type)
        {
            _maxVolume = maxVolume;
            _type = type;
            _refillAmounts = refillAmounts;
            // Waste bottles collect fluid, so they begin at zero; supply bottles begin full.
            if (IsWaste())
            {
                _currentVolume = 0.0;
            }
            else
            {
                _currentVolume = _maxVolume;
            }
        }

        public bool Available
        {
            get
            {
                return _available;
            }
        }

        public double OilAmount
        {
            get
            {
                return _currentVolume;
            }
        }

        public double MaxOilAmount
        {
            get
            {
                return _maxVolume;
            }
        }

        public Data.Bottle.Bottle Type
        {
            get
            {
                return _type;
            }
        }

        public void Add()
        {
            _available = true;
            _currentVolume = _refillAmounts.ElementAt(_refillIndex);
            // Example: with refill amounts {100, 50}, the first Add sets 100 and the index becomes
            // 1, and the second Add sets 50 and the index wraps to 0. The list must not be empty,
            // because ElementAt and the modulo by Count both need at least one entry.
            _refillIndex = (_refillIndex + 1) % _refillAmounts.Count();
        }

        public void AddOil(double amount)
        {
            _currentVolume += amount;
            // Any excess is discarded. For example, with a maximum of 100 and a current volume of
            // 90, adding 20 leaves 100.
            _currentVolume = System.Math.Min(_maxVolume, _currentVolume);
        }

        public bool IsEmpty()
        {
            // A tolerance of 1E-08 is used instead of exact equality because the volume is a
            // double built from repeated additions and subtractions.
            return System.Math.Abs(_currentVolume - 0.0) < 1E-08;
        }

        public bool IsFull()
        {
            return System.Math.Abs(_maxVolume - _currentVolume) < 1E-08;
        }

        public void Remove()
        {
            // Availability is the only thing that changes; the volume and the refill index are
            // kept.
            _available = false;
        }

        public void RemoveOil(double amount)
        {
            _currentVolume -= amount;
            // The volume is clamped at zero. For example, removing 30 from 10 leaves 0, not -20.
            _currentVolume = System.Math.Max(0.0, _currentVolume);
        }

        public void Accept(IBottleVolumeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public void Reset()
        {
            // Restores the starting volume; availability and the refill index are not touched.
            if (IsWaste())
            {
                _currentVolume = 0.0;
            }
            else
            {
                _currentVolume = _maxVolume;
            }
        }
    }
}
