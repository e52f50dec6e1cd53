/*
 * SimBottle stores a reservoir level that is fixed at construction, and SimBottle<T> takes that
 * level from any bottle tag. The SimBottleDg and SimBottleDr classes derive from the instrument's
 * bulk-data tag types and set the inherited ReservoirLevel from a constructor argument. The Dg
 * classes derive from BulkDataBottleTagP, and the Dr classes derive from BulkDataBottleTagDR.
 */
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.StateMachine;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public abstract class SimBottle
    {
        /// <summary>
        /// The level is a snapshot and never changes after construction.
        /// </summary>
        private readonly uint _bottleLevel;

        protected SimBottle(uint bottleLevel)
        {
            _bottleLevel = bottleLevel;
        }

        public uint ReservoirLevel()
        {
            return _bottleLevel;
        }
    }

    public class SimBottle<T> : SimBottle where T : Instrument.IBottleTag
    {
        /// <summary>
        /// ReservoirLevel is read once here, so later changes to the tag are not reflected.
        /// </summary>
        public SimBottle(T bottle) : base(bottle.ReservoirLevel())
        {

        }
    }

    public class SimBottleDgP1 : Instrument.BulkDataBottleTagP
    {
        public SimBottleDgP1(uint bottleLevel)
        {
            // Assigns the ReservoirLevel property inherited from the base tag type; each class
            // below does the same.
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDgP2 : Instrument.BulkDataBottleTagP
    {
        public SimBottleDgP2(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDgE1 : Instrument.BulkDataBottleTagP
    {
        public SimBottleDgE1(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDgE2 : Instrument.BulkDataBottleTagP
    {
        public SimBottleDgE2(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDrD1 : Instrument.BulkDataBottleTagDR
    {
        public SimBottleDrD1(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDrD2 : Instrument.BulkDataBottleTagDR
    {
        public SimBottleDrD2(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDrW1 : Instrument.BulkDataBottleTagDR
    {
        public SimBottleDrW1(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }

    public class SimBottleDrW2 : Instrument.BulkDataBottleTagDR
    {
        public SimBottleDrW2(uint bottleLevel)
        {
            ReservoirLevel = bottleLevel;
        }
    }
}
