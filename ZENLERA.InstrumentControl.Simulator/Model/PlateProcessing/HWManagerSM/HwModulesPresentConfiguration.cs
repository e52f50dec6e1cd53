/*
 * Read-only presence flags that the hardware wait state's modules check during discovery to decide
 * which modules to initialize; slots and bottles are decided elsewhere.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.HWManagerSM
{
    /// <summary>
    /// Each value is set once in the constructor and has no setter.
    /// </summary>
    public class HwModulesPresentConfiguration
    {
        public bool DoorsPresent { get; }
        public bool DgPresent { get; }
        public bool TcPresent { get; }
        public bool DrPresent { get; }
        public bool HandlerPresent { get; }
        public bool RFIDPresent { get; }


        public HwModulesPresentConfiguration(
            bool doorsPresent,
            bool dgPresent,
            bool tcPresent,
            bool drPresent,
            bool handlerPresent,
            bool rfidPresent
        )
        {
            DoorsPresent = doorsPresent;
            DgPresent = dgPresent;
            TcPresent = tcPresent;
            DrPresent = drPresent;
            HandlerPresent = handlerPresent;
            RFIDPresent = rfidPresent;
        }
    }
}
