/*
 * Holds the remaining time per stage for one plate slot. Callers can count each stage down one
 * second at a time or clear it, and TotalSpan sums what is left.
 */
using System;
using Instrument;

namespace ZENLERA.InstrumentControl.Simulator.Model.PlateProcessing.TimeKeeping
{
	#region Using
	#endregion

	public class PlateProcessingTime : IPlateProcessingTime
	{
		public TimeSpan DgSpan { get; private set; }
        public TimeSpan HandlerSpan { get; private set; }
        public TimeSpan RfidSpan { get; private set; }
        public TimeSpan TcSpan { get; private set; }
        public TimeSpan DrSpan { get; private set; }
        public Slots Slot { get; private set; }

		public PlateProcessingTime(Slots slot, TimeSpan dgSpan, TimeSpan handlerSpan, TimeSpan rfidSpan, TimeSpan tcSpan, TimeSpan drSpan)
		{
			DgSpan = dgSpan;
			HandlerSpan = handlerSpan;
			RfidSpan = rfidSpan;
			TcSpan = tcSpan;
			DrSpan = drSpan;
			Slot = slot;
		}


		public TimeSpan TotalSpan()
		{
			return DgSpan + HandlerSpan + RfidSpan + TcSpan + DrSpan;
		}

		/// <summary>
		/// Each Tick removes one second and clamps at zero. A DgSpan of 0.5 s becomes zero, not
		/// -0.5 s, so a stage never drops below zero through ticks.
		/// </summary>
		public void TickDg()
		{
			DgSpan -= TimeSpan.FromSeconds(1);
			if (DgSpan < TimeSpan.Zero)
			{
				DgSpan = TimeSpan.Zero;
			}
		}


		/// <summary>
		/// Finish methods set the stage to zero at once, whatever time is left.
		/// </summary>
		public void FinishDg()
		{
			DgSpan = TimeSpan.Zero;
		}

		public void TickHandler()
		{
			HandlerSpan -= TimeSpan.FromSeconds(1);
			if (HandlerSpan < TimeSpan.Zero)
			{
				HandlerSpan = TimeSpan.Zero;
			}
		}

		public void FinishHandler()
		{
			HandlerSpan = TimeSpan.Zero;
		}

		public void TickRfid()
		{
			RfidSpan -= TimeSpan.FromSeconds(1);
			if (RfidSpan < TimeSpan.Zero)
			{
				RfidSpan = TimeSpan.Zero;
			}
		}

		public void FinishRfid()
		{
			RfidSpan = TimeSpan.Zero;
		}


		public void TickTc()
		{
			TcSpan -= TimeSpan.FromSeconds(1);
			if (TcSpan < TimeSpan.Zero)
			{
				TcSpan = TimeSpan.Zero;
			}
		}

		public void FinishTc()
		{
			TcSpan = TimeSpan.Zero;
		}

		public void TickDr()
		{
			DrSpan -= TimeSpan.FromSeconds(1);
			if (DrSpan < TimeSpan.Zero)
			{
				DrSpan = TimeSpan.Zero;
			}


		}

		public void FinishDr()
		{
			DrSpan = TimeSpan.Zero;
		}

		/// <summary>
		/// Replaces the DR time outright, so it can also raise it above its earlier value.
		/// </summary>
		public void ResetDr(TimeSpan newDrSpan)
		{
			DrSpan = newDrSpan;
		}
	}
}
