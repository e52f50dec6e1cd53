/*
 * Five valve identifiers, numbered 0 to 4 in declaration order.
 */
namespace Dna2Components.BottleFanController
{
    public enum BfcValves
    {
        DrOil1,

        DrOil2,

        ModuleWaste,

        Waste1,

        Waste2,
    }
}
