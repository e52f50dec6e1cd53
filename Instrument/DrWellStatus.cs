/*
 * Per-well processing state held in Well.Status; zero, NotProcessed, is the enum's default value.
 */
namespace Instrument {
public enum DrWellStatus {
  NotProcessed = 0,
  Started,
  Processed,
  Failed,
  NotPresent
}

}
