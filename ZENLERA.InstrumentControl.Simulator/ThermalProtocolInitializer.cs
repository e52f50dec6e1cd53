/*
 * Supplies one fixed set of default thermal protocol settings by building a dictionary from
 * setting keys to values and passing it to ProtocolConstants.InitDefaultProtocolSettings. The
 * class holds no state; each call to Initialize builds a fresh dictionary. Nothing here checks
 * ranges, and negative entries such as -60 and -10 are passed as written.
 */
using System.Collections.Generic;
using ZENLERA.InstrumentControl.Simulator.Data.Interfaces;
using ZENLERA.InstrumentControl.Simulator.Data.ErrorHandler;
using PriviNor.ddPCR.DataDefinitions;
using PriviNor.ddPCR.Shared.Data;

namespace ZENLERA.InstrumentControl.Simulator
{
    public static class ThermalProtocolInitializer
    {
        /// <summary>
        /// Every call rebuilds and resubmits the same values; what a repeated call does to defaults
        /// already stored is up to ProtocolConstants.
        /// </summary>
        public static void Initialize()
        {
            // The collection initializer calls Add for each entry, so listing a key twice throws
            // ArgumentException when Initialize runs, not at compile time. The block comment above
            // each entry is a label that differs from the enum member name; the value belongs to
            // the enum key. Each value is boxed as object with the type of its literal: 25.0 and
            // 3.5 become double, 99, -60 and 64800 become int, and RefCoolingTemp holds the string
            // "New". Leading zeros change nothing: 00 and 01 are the ints 0 and 1, and 00.1 is the
            // double 0.1. A reader that unboxes with a cast such as (double) throws
            // InvalidCastException on an int entry, so 100 and 100.0 behave differently.
            ProtocolConstants.InitDefaultProtocolSettings(new Dictionary<ThermalProtocolSettingsValues, object>
            {   /* Initial_Temp */
                {ThermalProtocolSettingsValues.RefTempInitial, 25.0},
                /* Cover_Loss_Temp */
                {ThermalProtocolSettingsValues.RefCoverLossTemp, 99},
                /* Cooling_Temp */
                {ThermalProtocolSettingsValues.RefCoolingTemp, "New"},
                /* Cover_Temp */
                {ThermalProtocolSettingsValues.RefLidTemp, 55.0},
                /* Loop_Count_Section1 */
                {ThermalProtocolSettingsValues.RefLoopCountProtocolMode, 10},
                /* Lid_Temp */
                {ThermalProtocolSettingsValues.RefLidTempProtocolMode, 50.0},
                /* Down_Loop_Temp */
                {ThermalProtocolSettingsValues.RefDownLoopTemp, 30},
                /* Dwell_Temp_Section2 */
                {ThermalProtocolSettingsValues.RefDwellTemp, 39},
                /* Initial_Temp_Section3 */
                {ThermalProtocolSettingsValues.RefInitialTemperature, -60},
                /* Last_Temp_Section3 */
                {ThermalProtocolSettingsValues.RefLastTemperature, 60},
                /* DwellCount */
                {ThermalProtocolSettingsValues.RefDwellCount, 1},
                /* Loop_Count_Section3 */
                {ThermalProtocolSettingsValues.RefLoopCount, 99},
                /* Hold_Temp_Section1 */
                {ThermalProtocolSettingsValues.RefHoldTemp, 00},
                /* Saved_Temp_Section1 */
                {ThermalProtocolSettingsValues.RefSaveTemp, 30.0},
                /* Hold_Time_Section1 */
                {ThermalProtocolSettingsValues.RefHoldTimeHour, 100.0},
                /* Loop_Count_Section2 */
                {ThermalProtocolSettingsValues.RefMinimumCycle, 01},
                /* Dwell_Temp_Section4 */
                {ThermalProtocolSettingsValues.RefHotDwellTemp, 24.0},
                /* Number_Of_PCR */
                {ThermalProtocolSettingsValues.RefPCRCount, 8},
                /* Initial_Temp_Section5 */
                {ThermalProtocolSettingsValues.RefInitTemp, -10},
                /* Last_Temp_Section5 */
                {ThermalProtocolSettingsValues.RefLaTemp, 10},
                /* DwellStart_Temp_Section4 */
                {ThermalProtocolSettingsValues.RefDwellStartTemp, 01},
                /* DwellEnd_Temp_Section4 */
                {ThermalProtocolSettingsValues.RefDwellEndTemp, 00.1},
                /* Hold_Temp_Section2 */
                {ThermalProtocolSettingsValues.RefHoldTemperature, 3.0},
                /* Dwell_Count_Section2 */
                {ThermalProtocolSettingsValues.RefDwellCountEnd, 1},
                /* Loop_Count_Section5 */
                {ThermalProtocolSettingsValues.RefLoopCountEnd, 4},
                /* Hold_Time_Section2 */
                {ThermalProtocolSettingsValues.RefHoldTimeMin, 100},
                /* Hold_Time_Section3 */
                {ThermalProtocolSettingsValues.RefHoldTime, 1},
                /* Loop_Count_Section4 */
                {ThermalProtocolSettingsValues.RefDwellLoopSize, 1},
                /* Duration */
                {ThermalProtocolSettingsValues.RefDuration, 64800},
                /* Hold_Custom_Script */
                {ThermalProtocolSettingsValues.RefHoldCustomScript, 105},
                /* Last_Temp_Auto_Run */
                {ThermalProtocolSettingsValues.RefLastTempAutoRun, 00},
                /* Hold_1_Temp */
                {ThermalProtocolSettingsValues.RefHold1Temp, 110},
                /* Hold_2_Temp */
                {ThermalProtocolSettingsValues.RefHold2Temp, 00},
                /* PCR_RATE */
                {ThermalProtocolSettingsValues.RefPCRRate, 125},
                /* Repeat_Lid */
                {ThermalProtocolSettingsValues.RefRepeatLid, 20},
                /* durationHours */
                {ThermalProtocolSettingsValues.RefDurationHours, 00},
                /* Ramp_High_Temp_Time */
                {ThermalProtocolSettingsValues.RefHoldTimePeriod1, 3.5},
                /* Ramp_Low_Temp_Time */
                {ThermalProtocolSettingsValues.RefHoldTimePeriod2, 3.5},
                /* Hold_2_Time */
                {ThermalProtocolSettingsValues.RefHold2Time, 2.1},
                /* Drop_D_Temp */
                {ThermalProtocolSettingsValues.RefDropDTemp, 2},
                /* Drop_D_Time */
                {ThermalProtocolSettingsValues.RefDropDTime, 2},
                /* Hold_Custom_Script_After_Last_Temp */
                {ThermalProtocolSettingsValues.RefHoldCustomScriptAfterLastTemp, 3},
            });
        }
    }
}
