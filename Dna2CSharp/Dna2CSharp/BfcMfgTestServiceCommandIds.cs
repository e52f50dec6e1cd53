/*
 * Numbers the BfcMfgTest service's commands: valve setters and CloseAllValves 0 to 6, waste pump
 * start and stop, config access, and UNKNOWN_ID at 255.
 */
namespace Dna2CSharp
{
    public  enum BfcMfgTestServiceCommandIds : int {
      SetWaste1Valve = 0,
      SetWaste2Valve = 1,
      SetDrOilBottle1Valve = 2,
      SetDrOilBottle2Valve = 3,
      SetModuleWasteValve = 4,
      SetDgRotatorValve = 5,
      CloseAllValves = 6,
      StartWastePump = 7,
      StopWastePump = 8,
      ConfigGet = 9,
      ConfigSet = 10,
      UNKNOWN_ID = 255,
    };
}
