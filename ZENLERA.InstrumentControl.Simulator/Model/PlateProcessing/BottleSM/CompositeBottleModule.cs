/*
 * Groups several bottles behind one IBottleModule. It is available if any child is available.
 * AddOil and RemoveOil go through the children in list order and fill or drain each one before
 * moving on to the next. Reset and visitor traversal also reach the children.
 */
using System.Collections.Generic;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class CompositeBottleModule : IBottleModule
    {
        private readonly List<IBottleModule> _bottles;

        public CompositeBottleModule(List<IBottleModule> bottles)
        {
            // The list is copied, so later changes to the caller's list do not affect this
            // composite.
            _bottles = bottles.ToList();
        }

        public bool Available
        {
            get
            {
                // An empty composite reports false.
                return _bottles.Any(b => b.Available);
            }
        }

        public IEnumerable<IBottleModule> Bottles
        {
            get
            {
                return _bottles;
            }
        }

        public double OilAmount
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public double MaxOilAmount
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public Data.Bottle.Bottle Type
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public void Accept(IBottleVolumeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public void Add()
        {
            throw new System.NotImplementedException();
        }

        public void AddOil(double amount)
        {
            foreach (var bottle in _bottles)
            {
                if (!bottle.IsFull())
                {
                    var initial = bottle.OilAmount;
                    bottle.AddOil(amount);
                    // Only the amount the child actually took is subtracted. For example, adding
                    // 30 to children with 10 and 50 of free room: the first gains 10, leaving 20
                    // for the second.
                    if (bottle.OilAmount - initial > amount)
                    {
                        return;
                    }

                    amount -= bottle.OilAmount - initial;
                }
            }
        }

        public bool IsEmpty()
        {
            throw new System.NotImplementedException();
        }

        public bool IsFull()
        {
            throw new System.NotImplementedException();
        }

        public void Remove()
        {
            throw new System.NotImplementedException();
        }

        public void RemoveOil(double amount)
        {
            foreach (var bottle in _bottles)
            {
                if (!bottle.IsEmpty())
                {
                    var initial = bottle.OilAmount;
                    bottle.RemoveOil(amount);
                    // Example: removing 30 from children holding 10 and 50. The first drops to 0,
                    // which leaves 20 to take from the second, so the second ends at 30.
                    if (initial - bottle.OilAmount > amount)
                    {
                        return;
                    }

                    amount -= initial - bottle.OilAmount;
                }
            }
        }

        public void Reset()
        {
            // Each child restores its own starting volume.
            _bottles.ForEach(b => b.Reset());
        }
    }
}
