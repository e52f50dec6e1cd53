/*
 * Finds bottles that need service: waste bottles that are full, or other bottles that are empty.
 * The caller runs the visitor over the modules, then reads AnyEmptyBottles and EmptyBottles. A
 * single bottle counts only while it is available. With waitForBothToEmpty set, a composite's
 * bottles are reported only when every one of them meets its condition. Otherwise each child is
 * checked separately.
 */
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;
using PriviNor.Shared;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class BottleVolumesMaxedVisitor : IBottleVolumeVisitor
    {
        private readonly List<Data.Bottle.Bottle> _emptyBottles = new List<Data.Bottle.Bottle>();
        /// <summary>
        /// Set-once flag; once any visit reports a bottle, it stays true for the life of this
        /// visitor.
        /// </summary>
        private readonly True _truth = new True();
        /// <summary>
        /// When true, a composite's bottles are judged together rather than one by one.
        /// </summary>
        private readonly bool _waitForBothToEmpty;

        public bool AnyEmptyBottles
        {
            get
            {
                return (bool)_truth;
            }
        }

        public IEnumerable<Data.Bottle.Bottle> EmptyBottles
        {
            get
            {
                return _emptyBottles;
            }
        }

        public BottleVolumesMaxedVisitor(bool waitForBothToEmpty)
        {
            _waitForBothToEmpty = waitForBothToEmpty;
        }

        private void VisitBottle(IBottleModule bottle)
        {
            var bottleType = bottle.Type;
            switch (bottleType)
            {
                case Data.Bottle.Bottle.Waste1:
                case Data.Bottle.Bottle.Waste2:
                    // For waste bottles the service condition is being full, not being empty.
                    if (bottle.IsFull() && bottle.Available)
                    {
                        _truth.Truth = true;
                        _emptyBottles.Add(bottle.Type);
                    }

                    break;

                default:
                    if (bottle.IsEmpty() && bottle.Available)
                    {
                        _truth.Truth = true;
                        _emptyBottles.Add(bottle.Type);
                    }

                    break;
            }
        }

        public void Visit(CompositeBottleModule module)
        {
            if (!_waitForBothToEmpty)
            {
                // Without the wait flag, each child goes through normal dispatch, so availability
                // is checked per bottle.
                module.Bottles.ForEach(b => b.Accept(this));
                return;
            }

            // Holds "all so far" despite its name. After one bottle fails, later bottles are not
            // added either. For example, with [empty, not empty] the first bottle is collected but
            // the final check discards it. In this branch availability is not checked, and an
            // UnavailableBottleModule child reports both IsEmpty and IsFull as true, so it never
            // blocks the condition.
            var anyEmpty = true;
            var empty = new List<Data.Bottle.Bottle>();
            foreach (var bottle in module.Bottles)
            {
                var bottleType = bottle.Type;
                switch (bottleType)
                {
                    case Data.Bottle.Bottle.Waste1:
                    case Data.Bottle.Bottle.Waste2:
                        anyEmpty &= bottle.IsFull();
                        if (anyEmpty)
                        {
                            empty.Add(bottle.Type);
                        }

                        break;

                    default:
                        anyEmpty &= bottle.IsEmpty();
                        if (anyEmpty)
                        {
                            empty.Add(bottle.Type);
                        }

                        break;
                }
            }

            // Bottles are reported only if every child of the composite met its condition.
            if (anyEmpty)
            {
                _truth.Truth = true;
                _emptyBottles.AddRange(empty);
            }
        }

        public void Visit(UnavailableBottleModule module)
        {
        }

        public void Visit(AvailableBottleModule module)
        {
            VisitBottle(module);
        }

        /// <summary>
        /// Latch that accepts writes only while false.
        /// </summary>
        private class True
        {
            private bool _truth;

            public bool Truth
            {
                get
                {
                    return _truth;
                }
                set
                {
                    // Example: setting true and then false leaves true, because the second write
                    // is ignored.
                    if (!_truth)
                    {
                        _truth = value;
                    }
                }
            }

            public static explicit operator bool(True t)
            {
                return t._truth;
            }
        }
    }
}
