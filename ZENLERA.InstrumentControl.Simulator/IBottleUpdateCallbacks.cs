/*
 * Callbacks carrying RealBottleTags, one for bottle updates and one for bottle volumes.
 */
using ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.BottleSM;

namespace ZENLERA.InstrumentControl.Simulator
{
	public interface IBottleUpdateCallbacks
	{
		void BottleUpdate(RealBottleTags realBottleTags);

		void BottleVolumes(RealBottleTags realBottleTags);
	}
}
