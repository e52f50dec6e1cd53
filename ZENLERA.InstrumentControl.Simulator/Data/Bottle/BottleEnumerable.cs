/*
 * Enumerates a contiguous run of Bottle values from First through Last inclusive by stepping the
 * enum value upward; subclasses only choose the two bounds.
 */
using System.Collections;
using System.Collections.Generic;

namespace ZENLERA.InstrumentControl.Simulator.Data.Bottle
{
    public abstract class BottleEnumerable : IEnumerable<Bottle>
    {
        protected abstract Bottle First { get; }

        protected abstract Bottle Last { get; }

        public IEnumerator<Bottle> GetEnumerator()
        {
            var current = First;
            // Example: Waste1 to Waste2 yields both; if First equals Last, the loop body never
            // runs and only Last is yielded once.
            while (current != Last)
            {
                yield return current;
                current++;
            }

            yield return Last;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
