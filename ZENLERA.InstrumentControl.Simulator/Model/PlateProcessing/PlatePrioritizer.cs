using System.Collections.Generic;
using System.Linq;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
	public class PlatePrioritizer : IPlatePrioritizer
	{
		/// <summary>
		/// Prioritizers the order of the plates
		/// </summary>
		/// <param name="originalOrder">The original order of plates</param>
		/// <param name="requestedOrder">The plates to add to the begining of the original order</param>
		/// <param name="inUsePlates">Plates currently moving through the instrument</param>
		/// <returns>An optimized run order for plates</returns>
		public IEnumerable<Instrument.Slots> PrioritizePlates(IEnumerable<Instrument.Slots> originalOrder,
															 IEnumerable<Instrument.Slots> requestedOrder,
															 IEnumerable<Instrument.Slots> inUsePlates)
		{
			// Example: original [3,1,2], requested [3,2], in use [1] gives [3,1,2]. The shared
			// prefix [3] comes first, then the in-use plates, then the rest of the request, then
			// the rest of the original order.
			var newOrder = new List<Instrument.Slots>();
			//First add plates that are going to be a part of the next request
			//For plateordertest, this will always be Slot 1)
			for (var i = 0; i < requestedOrder.Count() && i < originalOrder.Count(); i++)
			{
				if (originalOrder.ElementAt(i) != requestedOrder.ElementAt(i))
					break;
				newOrder.Add(originalOrder.ElementAt(i));
			}
			//All of the slots should be in the next sequence
			//This appears to be a bug in the spec since
			//New Priority Ordering can be changed before Next Plate is Picked
			//inUse Plates appear before next Plate
			newOrder.AddRange(inUsePlates.Where(r => !newOrder.Contains(r)));
			//Now add some of the plates from the 'New Request'
			//send from the controller
			newOrder.AddRange(requestedOrder.Where(r => !newOrder.Contains(r)));
			//Finally finish out with the original Order
			newOrder.AddRange(originalOrder.Where(r => !newOrder.Contains(r)));
			//All of the plates should be in the new Sequence
			return newOrder;
		}
	}
}
