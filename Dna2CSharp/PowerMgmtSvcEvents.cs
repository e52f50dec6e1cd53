/// <summary>
/// Events run 0 to 9 in declaration order. The six EXTERN_FAULT_SIG members occupy 2 to 7, and
/// MAX_ENUM_ID aliases InterlockCleared at 9.
/// </summary>
public enum PowerMgmtSvcEvents
{
    PowerNotGood,
    PowerButtonPushed,
    EXTERN_FAULT_SIG_AC_VOLTAGE_FAIL,
    EXTERN_FAULT_SIG_FAN_FAILED,
    EXTERN_FAULT_SIG_OVER_TEMP,
    EXTERN_FAULT_SIG_24V,
    EXTERN_FAULT_SIG_ES,
    EXTERN_FAULT_SIG_TC,
    InterlockActive,
    InterlockCleared,
    MAX_ENUM_ID = 9
}
