/// <summary>
/// The current reboot status is 0, the four previous statuses are 1 to 4, and ZYNQ_IMAGE_VERSION is
/// 5. MAX_ENUM_ID shares 5.
/// </summary>
public enum InstrumentMasterServiceLogs
{
    CURRENT_ZYNQ_REBOOT_STATUS,
    PREVIOUS_ZYNQ_REBOOT_STATUS_1,
    PREVIOUS_ZYNQ_REBOOT_STATUS_2,
    PREVIOUS_ZYNQ_REBOOT_STATUS_3,
    PREVIOUS_ZYNQ_REBOOT_STATUS_4,
    ZYNQ_IMAGE_VERSION,
    MAX_ENUM_ID = 5
}
