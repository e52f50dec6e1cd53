/*
 * Run states 0 to 9, from Idle through Running, Paused, Hold and Complete to Abort and InstCheck.
 */
namespace Dna2CSharp
{
    public  enum RunState_e : int
    {
        Idle = 0,
        Running = 1,
        Paused = 2,
        Hold = 3,
        Complete = 4,
        SelfTest = 5,
        Incubate = 6,
        Cancel = 7,
        Abort = 8,
        InstCheck = 9,
    };
}
