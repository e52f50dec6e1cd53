/*
 * A bottle in the simulation: an oil amount that can be added or removed against a maximum,
 * Remove, Add and Reset operations, an availability flag, and volume reporting through a visitor.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Bottle;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM
{
    public interface IBottleModule
    {
        void AddOil(double amount);
        void RemoveOil(double amount);
        bool IsEmpty();
        bool IsFull();

        void Remove();
        void Add();
        void Reset();

        double MaxOilAmount { get; }

        double OilAmount { get; }

        bool Available { get; }

        Bottle Type { get; }

        void Accept(IBottleVolumeVisitor visitor);
    }
}
