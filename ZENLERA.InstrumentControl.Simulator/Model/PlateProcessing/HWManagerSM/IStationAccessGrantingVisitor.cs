/*
 * Visitor over the three station devices, exposing one granted event each for the DG, TC and DR;
 * every event passes the visitor as source and HwModuleAccessGrantedEventArgs.
 */
using ZENLERA.InstrumentControl.Simulator.Data.Run.Extensions;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    public interface IStationAccessGrantingVisitor
    {
        event EventHandler<IStationAccessGrantingVisitor, HwModuleAccessGrantedEventArgs> DropletGeneratorGrantedEvent;
        event EventHandler<IStationAccessGrantingVisitor, HwModuleAccessGrantedEventArgs> ThermalCyclerGrantedEvent;
        event EventHandler<IStationAccessGrantingVisitor, HwModuleAccessGrantedEventArgs> DropletReaderGrantedEvent;

        void Visit(DropletGeneratorStationDevice device);
        void Visit(ThermalCyclerStationDevice device);
        void Visit(DropletReaderStationDevice device);
    }
}
