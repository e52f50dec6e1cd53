/*
 * Lists the chemistry kinds held in Well.ChemistryType, plus an Undefined value.
 */
namespace Instrument {
public enum ChemistryType {
  ChemistrySkinned = (168 | 0),
  ChemistrySkinnless = (81 | 0),
  Undefined = 82
}

}
