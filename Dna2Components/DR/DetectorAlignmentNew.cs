/*
 * Callback signatures that push either a status string or an integer counts reading to a
 * subscriber.
 */
namespace Dna2Components.DR {
    public delegate void UpdateStatusDelegate(string status);
    public delegate void UpdateAsFoundDelegate(int counts);
    public delegate void UpdateAsLeftDelegate(int counts);
    public delegate void UpdateManipulatedMinDelegate(int counts);
    public delegate void UpdateLiveValueDelegate(int counts);
}
