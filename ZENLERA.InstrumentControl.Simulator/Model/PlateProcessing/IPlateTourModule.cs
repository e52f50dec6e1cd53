/*
 * Stops on a plate's tour, dispatched by visitor: each module kind has its own Visit overload,
 * covering inbox, handler, RFID, DG, TC, DR, outbox and inactive.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
    public interface IPlateTourModule
    {
        void Accept(IPlateTourVisitor visitor);
    }

    // This is a visitor pattern
    public interface IPlateTourVisitor
    {
        void Visit(DgPlateTourModule module);
        void Visit(HandlerPlateTourModule module);
        void Visit(RfidPlateTourModule module);
        void Visit(TcPlateTourModule module);
        void Visit(DrPlateTourModule module);
        void Visit(InactivePlateTourModule module);
        void Visit(InboxPlateTourModule module);
        void Visit(OutboxPlateTourModule module);
    }
}
