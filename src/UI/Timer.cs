using System;

namespace UI
{
	/// <summary>
	/// Wall-clock wait timer based on the date and time, not on game time.
	/// </summary>
	public class Timer
	{
		private DateTime startTime;

		private double waitingTime;

		public bool IsTimeOut
		{
			get
			{
				DateTime now = DateTime.Now;
				double totalSeconds = (now - startTime).TotalSeconds;
				return totalSeconds >= waitingTime;
			}
		}

		public Timer(double waitingTime)
		{
			startTime = DateTime.Now;
			this.waitingTime = waitingTime;
		}
	}
}
