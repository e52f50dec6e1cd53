namespace Dna2CSharp
{
    /// <summary>
    /// Event codes from the thermal cycler; the high byte groups them, for example 0x3xx for
    /// temperature faults and 0x8xx for protocol errors.
    /// </summary>
    public enum TCMainEvtCode_e : int
    {
        // No event
        NoEvent = 0x00,
        // Undefined event
        Undefined = 0x01,
        // Power Fail Restart
        PowerFail = 0x100,
        // ADC Failure 
        ADCFailure = 0x109,
        // Host Initiated build image
        HostUpdateStarted = 0x110,
        // Host Complted build image
        HostUpdateEnded = 0x111,
        // Run cancel
        RunCancel = 0x202,
        // Run complete
        RunComplete = 0x203,
        // Run start
        RunStart = 0x204,
        // Inc start
        IncubationStart = 0x205,
        // Run abort
        RunAbort = 0x300,
        // DR left Heatsink temperature has exceeded the overtemp threshold. This event will be taken into account during Fault detection
        DRLeftHeatsinkOvertemp = 0x301,
        // DR right Heatsink temperature has exceeded the overtemp threshold. This event will be taken into account during Fault detection
        DRRightHeatsinkOvertemp = 0x303,
        // Power supply fault
        PSFault = 0x305,
        // DAQ Fault
        DAQFault = 0x306,
        // Local front sensor fault
        FrontSensorFault = 0x307,
        // Local rear sensor fault
        RearSensorFault = 0x308,
        // Ramp Rate is too low w.r.t the system specs
        LowRampLimit = 0x311,
        // Ramp Rate is too High w.r.t the system specs
        HighRampLimit = 0x312,
        // The Block temperature has exceeded the heatsink limits. This event will be taken into account during Fault detection
        HeatsinkOvertemp = 0x313,
        // Lid Fault
        LidFault = 0x315,
        // Lid temperature is greater than the desired heated lid temperature
        LidOverheat = 0x316,
        // Lid is undertemp
        LidUndertemp = 0x317,
        // Block is overheated
        BlockOverheat = 0x318,
        // Block is undertemp
        BlockUndertemp = 0x319,
        // Block heatsink is undertemp
        BlockHeatsinkUndertemp = 0x322,
        // DR left heatsink temperature is less than the permissible limit. This event will be taken into account during Fault detection
        DRLeftHeatsinkLowTemp = 0x323,
        // DR right heatsin temperature is less than the permissible limit. This event will be taken into account during Fault detection
        DRRightHeatsinkLowTemp = 0x324,
        // Lid imbalance with both the lids active 
        LidBalanceFault = 0x325,
        // Block statistics are computed incorrectly so that the block heating or cooling is causing the overall block temperature to erroneously exceed its overtemp limit.
        BlockLimitError = 0x326,
        // Block left heatsink temperature has exceeded its overtemp threshold.
        BlockLeftHeatsinkOvertempFault = 0x328,
        // DR left heatsink temperature has exceeded its overtemp thresholds.
        DRLeftHeatsinkOvertempFault = 0x329,
        // DR right heatsink temperature has exceeded its overtemp thresholds.
        DRRightHeatsinkOvertempFault = 0x330,
        
        // Run progress event. This indicates the number of steps completed by the instrument
        RunProgress = 0x500,
        
        // The TC failed to settle to its target block temperature while a run is in progress
        SettlingError = 0x600,
        
        // The experimental solution is not ready meaning that the instrument will be unable to run the experimental workflow
        ExpSolutionError = 0x607,
        
        // 12V power supply Fault
        PowerSupplyFault12V = 0x608,
        
        // 5V power supply Fault
        PowerSupplyFault5V = 0x609,
        
        // If the the median value of the temperature array that consists of 3 temperature samples is above or below the expected value then temp-glitch error has occured
        TempGlitchError = 0x610,

        // Block POST has failed.
        POSTBlockFail = 0x702,
        
        // Lid POST has failed.
        POSTLidFail = 0x703,
        
        // Hardware POST has failed.
        POSTHwFail = 0x704,
        
        // POST disabled.
        POSTDisabled = 0x705,

        // On-demand self-test has begun.
        ExtendedSelfTestStart = 0x706,
        
        // On-demand self-test has failed.
        ExtendedSelfTestFault = 0x709,
        
        // On-demand self-test has passed.
        ExtendedSelfTestPass = 0x710,
        
        // On-demand self-test has failed due to temperature inconsistency.
        ExtendedSelfTestInconsistentTemp = 0x711,
        
        // Block CRC failure.
        BlockChecksumFailed = 0x712,
        
        // Blocktype doesn't match.
        BlockIllegalCalibration = 0x713,
        
        // Block contents are all 0s.
        BlockContentZero = 0x714,

        // protocol ADJGOTO
        ProtocolAdjGoto = 0x800,
        // Protocol StepType error
        ProtocolBadStepType = 0x801,
        // Protocol Start Error
        ProtocolRunStartError = 0x807,
        // Protocol Temperature error
        ProtocolIllTemp = 0x808,
        // Protocol Gradien error
        ProtocolIllGrad = 0x809,
        // Protocol Goto error
        ProtocolIllGoto = 0x810,
        // Protocol version mismatch
        ProtocolProtocolVersion = 0x811,
        // Protocol Method error
        ProtocolIllMethod = 0x812,
        // Protocol hotlid error
        ProtocolIllHotLid = 0x813,
        // Protocol Volume error
        ProtocolIllVolume = 0x814,
        // Protocol Increment error
        ProtocolIllInc = 0x815,
        // Protocol Extension error 
        ProtocolIllExt = 0x816,
        // Protocol Ramp error
        ProtocolIllRate = 0x817,
        // Protocol Length error
        ProtocolLong = 0x818,
    }

}
