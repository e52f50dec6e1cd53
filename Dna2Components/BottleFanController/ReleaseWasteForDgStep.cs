/*
 * Sends a release waste for DG request to the bottle and fan controller node and blocks for the
 * answer. Outside simulation, Execute looks up the node through InitializeNodes, activates a wait
 * on the released and denied events and issues the request. A denial, a timeout or an absent node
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
   public class ReleaseWasteForDgStep : IStep
   {
      public const string StepDescription = "BottleFanController - Release waste for DG";
      private Dna2 _dna2;
      private bool _simulation;
      NodeContainer BottleAndFanController;
      /// <summary>
      /// Shared by all instances because it is static; events.Wait receives it as the reply limit.
      /// </summary>
      private static uint _requestTimeout = 1000u;
      
      public ReleaseWasteForDgStep(Dna2 dna2, bool simulation)
      {
         _dna2 = dna2;
         _simulation = simulation;
      }

      public Task Execute()
      {
         if (_simulation)
         {
            return Task.FromResult<object>(null);
         }

         InitializeNodes();

         // Both events are activated before the request so an immediate reply is still caught.
         var events = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DG_RELEASED));
         events.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DG_DENIED));
         events.Activate(EventSet.WaitTypes.Any);

         Utils.CheckForApiError(BottleAndFanController.BottleAndFanController.ReleaseWasteForDg(), StepDescription, "releasing DG waste");

         var received = events.Wait(_requestTimeout);

         if (received)
         {
            // Reads the first triggered event only; any id other than the denial is taken as
            // released.
            if ((BottleAndFanControllerEvents)events.EventsTriggered[0].EventId == BottleAndFanControllerEvents.EXTERN_WASTE_DG_DENIED)
            {
               throw new StepFailedException(StepDescription, "DG waste release denied");
            }
         }
         else
         {
            throw new StepFailedException(StepDescription, "DG waste release timed out");
         }

         return Task.FromResult<object>(null);
      }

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
