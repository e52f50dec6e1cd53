/*
 * Holds immutable settings for the Dg step of a run: heat stake temperature, time and pressure,
 * required run time, drive pressures M and B, and the per-chip list. InstrumentDgInfoExtensions
 * builds it from the Instrument type.
 */
namespace ZENLERA.InstrumentControl.Simulator.Data.Run
{
    using System.Collections.Generic;
    using Instrument;

    public class DgInfo
    {
        public UserOilType_e OilType { get; }
        public ushort HeatStakeTemp { get; }
        public ushort HeatStakeTime { get; }
        public ushort RunTimeRequired { get; }
        public float HeatStakePressure { get; }
        public float DrivePressureM { get; }
        public float DrivePressureB { get; }
        public List<ChipInfo> Chips { get; }

        public DgInfo(ushort heatStakeTemp, ushort heatStakeTime, ushort runTimeRequired, float heatStakePressure,
            float drivePressureM, float drivePressureB, List<ChipInfo> chips)
        {
            HeatStakeTemp = heatStakeTemp;
            HeatStakeTime = heatStakeTime;
            RunTimeRequired = runTimeRequired;
            HeatStakePressure = heatStakePressure;
            DrivePressureM = drivePressureM;
            DrivePressureB = drivePressureB;
            // The list is stored as passed, not copied, so changes made by the caller show here.
            Chips = chips;
        }
    }
}
