using System;
using System.Collections.Generic;
using System.Linq;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    /// <summary>
    /// Compares two priority orders of slots and lists the slots that moved forward.
    /// </summary>
    public static class HighPriorityPlateFinder
    {
        /// <summary>
        /// This method will parse the existing priority queue of plates after being shuffled and the new batch of plates to see if they need to be shuffled again.
        /// </summary>
        /// <param name="originalList">The original list of plates after already shuffling</param>
        /// <param name="newPriorityRequest">The new list of plates after being shuffled</param>
        /// <returns>Returns a list of plates that if is not empty will need to be shuffled an additional time</returns>
        public static List<Slots> Find(List<Slots> originalList, List<Slots> newPriorityRequest)
        {
            List<Slots> extraPlatesFound = new List<Slots>();
            Int32 newIndex = 0;
            Int32 originalIndex = 0;
            // Both lists are walked in step; the loop stops at the end of the shorter one.
            while (newIndex < newPriorityRequest.Count() && originalIndex < originalList.Count())
            {
                if (newPriorityRequest[newIndex] != originalList[originalIndex])
                {
                    // -1 means the slot is absent from the original list, and it is then treated
                    // as not moved forward.
                    Int32 shuffledFindles = originalList.FindIndex(i => i == newPriorityRequest[newIndex]);
                    // Compares the slot's original position with its new index. A later original
                    // position means it jumped ahead, so it is recorded.
                    if(shuffledFindles > newIndex)
                    {
                        extraPlatesFound.Add(newPriorityRequest[newIndex]);
                        ++newIndex;
                    }
                    else
                    {
                        // Otherwise the original list moves on, skipping entries that left the
                        // front.
                        ++originalIndex;
                    }
                    
                }
                else
                {
                    ++newIndex;
                    ++originalIndex;
                }
            }

            return extraPlatesFound;
        }
    }
}
