/*
 * Builds the ordered list of modules a plate visits in one run, from the instrument configuration
 * and the steps the plate requests. BuildTour adds one group per enabled stage in a fixed order:
 * DG followed by the inbox, then TC, then DR, and always the outbox last. AddTourElements gives
 * every group the same shape: handler, RFID scan, handler again, then the stage module. The same
 * handler and RFID instances recur in every group, so a visitor that sums their times counts them
 * once per appearance.
 */
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Data;
using ZENLERA.InstrumentControl.Simulator.Data.Run;
using PlateInfo = ZENLERA.InstrumentControl.Simulator.Data.Run.PlateInfo;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    #region Using

    #endregion

    public class PlateTourBuilder : IPlateTourBuilder
    {
        /// <summary>
        /// Appends one group of four entries: handler, RFID scan, handler again, then the
        /// destination module. The null checks would drop the handler entries, but BuildTour never
        /// passes null, because it uses an InactivePlateTourModule when no handler is installed.
        /// </summary>
        private void AddTourElements(IPlateTourModule handlerModule, IPlateTourModule nextModule,
                                     RfidPlateTourModule rfid, ICollection<IPlateTourModule> collection)
        {
            //if the PH is there
            if (handlerModule != null)
            {
                collection.Add(handlerModule);
            }

            //add the RFID
            collection.Add(rfid);

            //if the PH is there add it again
            if (handlerModule != null)
            {
                collection.Add(handlerModule);
            }

            //move the plate to the next step
            collection.Add(nextModule);
        }

        #region IPlateTourBuilder Members

        public ICollection<IPlateTourModule> BuildTour(InstrumentControlConfig configuration,
                                                       PlateInfo plateRunInfo)
        {
            var myPlateTour = new List<IPlateTourModule>();

            //is the PH installed
            var isPhInstalled = configuration.PHPresent == 1;

            var inactiveModule = new InactivePlateTourModule();
            IPlateTourModule handlerModule = null;
            if (isPhInstalled)
            {
                handlerModule = new HandlerPlateTourModule(configuration);
            }
            else
            {
                handlerModule = inactiveModule;
            }

            var rfidModule = new RfidPlateTourModule(configuration);

            // A stage is included only when its config flag is exactly 1 and the plate requests
            // it. Example: with DG and TC on and DR off, the tour has 4 groups (DG, inbox, TC,
            // outbox), which is 16 entries.
            if (configuration.DGPresent == 1 && plateRunInfo.DoDg)
            {
                AddTourElements(handlerModule, new DgPlateTourModule(configuration), rfidModule, myPlateTour);
                AddTourElements(handlerModule, new InboxPlateTourModule(), rfidModule, myPlateTour);
            }

            if (configuration.TCPresent == 1 && plateRunInfo.DoTc)
            {
                AddTourElements(handlerModule, new TcPlateTourModule(configuration, plateRunInfo), rfidModule,
                                myPlateTour);
            }

            if (configuration.DRPresent == 1 && plateRunInfo.DoDr)
            {
                AddTourElements(handlerModule, new DrPlateTourModule(configuration, plateRunInfo), rfidModule,
                                myPlateTour);
            }

            //finish at the outbox
            AddTourElements(handlerModule, new OutboxPlateTourModule(), rfidModule, myPlateTour);

            return myPlateTour;
        }

        #endregion
    }
}
