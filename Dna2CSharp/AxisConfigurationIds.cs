/// <summary>
/// Axis configuration ids run from 0 to 32 with no gaps. Each value is set explicitly, so moving a
/// line never changes an id, and the 33 members from Acceleration to ReverseEncoderDirection map
/// one-to-one onto 0 to 32. MAX_ENUM_ID repeats the highest id, 32.
/// </summary>
public enum AxisConfigurationIds
{
Acceleration = 0,
Deceleration = 1,
MaxSpeed = 2,
FullStepSpeed = 3,
MinSpeed = 4,
KValAcceleration = 5,
KValDeceleration = 6,
KValRun = 7,
KValHold = 8,
KValTherm = 9,
IntSpd = 10,
StSlp = 11,
FnSlpAcc = 12,
FnSlpDec = 13,
StallThreshold = 14,
MicroStepPerStep = 15,
OverCurrentThreshold = 16,
DeadTime = 17,
BlankTime = 18,
GateCfg1Register = 19,
ConfigRegister = 20,
AdcBasedMotionTimeout = 21,
MotionTimeout = 22,
ReverseMotionDirection = 23,
TFast = 24,
TOnMin = 25,
TOffMin = 26,
StepsPerRevolution = 27,
EncoderCountPerRevolution = 28,
EncoderMultiplier = 29,
MicroStepErrorTolerence = 30,
MicroStepHomeErrorTolerence = 31,
ReverseEncoderDirection = 32,
MAX_ENUM_ID = 32,
}
