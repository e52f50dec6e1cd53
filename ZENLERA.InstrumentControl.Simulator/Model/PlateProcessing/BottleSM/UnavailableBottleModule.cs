/*
 * Null-object bottle for a position with no bottle. It is never available, reports zero current
 * and maximum volume, and reports both empty and full. Its add, remove and oil operations do
 * nothing. Only Type and Accept carry information.
 */
using System;
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public class UnavailableBottleModule : IBottleModule
    {
        private readonly Data.Bottle.Bottle _type;

        public bool Available
        {
            get
            {
                return false;
            }
        }

        public UnavailableBottleModule(Data.Bottle.Bottle type)
        {
            _type = type;
        }

        public double OilAmount
        {
            get
            {
                return 0.0;
            }
        }

        public double MaxOilAmount
        {
            get
            {
                return 0.0;
            }
        }

        public Data.Bottle.Bottle Type
        {
            get
            {
                return _type;
            }
        }

        public void Accept(IBottleVolumeVisitor visitor)
        {
            visitor.Visit(this);
        }

        public void Add()
        {
        }

        public void AddOil(double amount)
        {
        }

        public bool IsEmpty()
        {
            // Reports true here and in IsFull, so any check of either condition treats this bottle
            // as meeting it.
            return true;
        }

        public bool IsFull()
        {
            return true;
        }

        public void Remove()
        {
        }

        public void RemoveOil(double amount)
        {
        }

        public void Reset()
        {
        }
    }
}
