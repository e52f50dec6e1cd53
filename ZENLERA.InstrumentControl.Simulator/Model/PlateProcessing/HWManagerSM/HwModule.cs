/*
 * Identifies each hardware module that a reservation or status can refer to.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public enum HwModule
    {
        Doors,
        Handler,
        Dg, // DropletGenerator
        Tc, // ThermalCycler
        Dr, // DropletReader
        Slots,
        Bottles,
        RFID
    }
}
