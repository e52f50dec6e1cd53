/*
 * Plate tour module that hands itself to a visitor and reports zero estimated run time.
 */
using System;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing
{
	public class InactivePlateTourModule : IPlateTourModule
	{
		public void Accept(IPlateTourVisitor visitor)
		{
			visitor.Visit(this);
		}

		public TimeSpan EstimatedRunTime
		{
			get { return TimeSpan.Zero; }
		}
	}
}
