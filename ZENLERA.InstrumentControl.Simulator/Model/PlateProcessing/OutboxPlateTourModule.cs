/*
 * Tour module whose only behavior is handing itself to the visitor.
 */
namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
	public class OutboxPlateTourModule : IPlateTourModule
	{
		public void Accept(IPlateTourVisitor visitor)
		{
			visitor.Visit(this);
		}
	}
}
