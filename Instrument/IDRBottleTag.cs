/*
 * Extends IBottleTag with one extra byte accessor, NowWasteReservoir.
 */
namespace Instrument {
public interface IDRBottleTag : IBottleTag {
  byte                        NowWasteReservoir      ();
}

}
