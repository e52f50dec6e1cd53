namespace Dna2DLib
{
    /// <summary>
    /// The motor axes the motor steps (Dna2Components) pick by name. The steps and MotorUtils spell one axis in
    /// several ways (DGStage, DgStage, DGMotor...); those names share a value, so an axis chosen in a step
    /// finds its case in MotorUtils. Transporter* and SamplePrep* are axes no node of this
    /// instrument carries.
    /// </summary>
    public enum Axes
    {
        Undefined,
        None = Undefined,
        none = Undefined,

        DGStage,
        DgStage = DGStage,
        DGMotor = DGStage,
        DgHeadZ = DGStage,
        VMax = DGStage,

        TCLid,
        TcLid = TCLid,
        TCLidMotor = TCLid,
        TcYaxis = TCLid,

        TCEjector,
        TcEjector = TCEjector,
        Ejector = TCEjector,

        DRXAxis,
        DrXAxis = DRXAxis,
        DrX = DRXAxis,
        DeviceResuspensionX = DRXAxis,

        DRYAxis,
        DrYAxis = DRYAxis,
        DrY = DRYAxis,
        DeviceResuspensionY = DRYAxis,

        DRZAxis,
        DrZAxis = DRZAxis,
        DrZ = DRZAxis,
        DeviceResuspensionZ = DRZAxis,

        PistonPump1,
        DrPistonPump1 = PistonPump1,

        PistonPump2,
        DrPistonPump2 = PistonPump2,

        HandlerX,
        HandlerXAxis = HandlerX,

        HandlerY,
        HandlerYAxis = HandlerY,

        HandlerZ,
        HandlerZAxis = HandlerZ,

        HandlerMaster,

        DriveRotateX = DRXAxis,
        DriveRotateY = DRYAxis,
        DriveRotateZ = DRZAxis,
        TransporterCart,
        TransporterCartRotation,
        TransporterVertical,
        TransporterClamp,
        SamplePrepStage,
        SamplePrepGate,
        SamplePrepDispense1,
        SamplePrepDispense2,
        SamplePrepDispense3,
    }
}
