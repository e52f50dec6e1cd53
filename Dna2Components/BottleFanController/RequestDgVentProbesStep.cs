/*
 * Requests DG vent Probes approval from the bottle and fan controller node and blocks until it
 * answers. In simulation mode Execute does nothing. Otherwise it resolves the node, activates the
 * approved and denied events and sends the request; a denial, a timeout or an unavailable node
 * becomes StepFailedException.
 */
using System.Threading.Tasks;
using Dna2CSharp;
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;

namespace Dna2Components.BottleFanController
{
   public class RequestDgVentProbesStep : IStep
   {
      public const string StepDescription = "BottleFanController - Request DG Vent Probes";
      private Dna2 _dna2;
      private readonly int _microLiters;
      private bool _simulation;
      NodeContainer BottleAndFanController;
      /// <summary>
      /// Static, so one value serves all instances as the events.Wait limit.
      /// </summary>
      private static uint _requestTimeout = 1000u;
      
      public RequestDgVentProbesStep(Dna2 dna2, int microLiters, bool simulation)
      {
         _dna2 = dna2;
         _microLiters = microLiters;
         _simulation = simulation;
      }

      public Task Execute()
      {
         if (_simulation)
         {
            return Task.FromResult<object>(null);
         }

         InitializeNodes();

         var events = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_PROBES_APPROVED));
         events.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DG_VENT_PROBES_DENIED));
         // Activating before the request keeps an immediate reply from being lost.
         events.Activate(EventSet.WaitTypes.Any);

         Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.RequestDgVentProbes(), StepDescription, "requesting DG vent Probes");

         var received = events.Wait(_requestTimeout);

         if (received)
         {
            // The first triggered event decides; anything other than the denial lets the step
            // finish normally.
            if ((BottleAndFanControllerEvents)events.EventsTriggered[0].EventId == BottleAndFanControllerEvents.EXTERN_DG_VENT_PROBES_DENIED)
            {
               throw new StepFailedException(StepDescription, "DG vent Probes request denied");
            }
         }
         else
         {
            throw new StepFailedException(StepDescription, "DG vent Probes request timed out");
         }

         return Task.FromResult<object>(null);
      }

      /// <summary>
      /// Called first in Execute because the request goes through the container built here; a new
      /// one is made on each run.
      /// </summary>
      private void InitializeNodes()
      {
         BottleAndFanController = new NodeContainer(_dna2, NodeIds.BottleAndFanController);
         if (BottleAndFanController.BottleAndFanController == null)
         {
            throw new StepFailedException(StepDescription, "Bottle and Fan Controller node unavailable");
         }
      }
   }
}
