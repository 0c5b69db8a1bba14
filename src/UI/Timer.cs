using System;

namespace UI
{
	/// <summary>
	/// Wall-clock wait timer based on the date and time, not on game time.
	/// </summary>
	public class Timer
	{
		private DateTime currentTime;

		private double waitingTime;

		public bool IsTimeOut
		{
			get
			{
				DateTime now = DateTime.Now;
				double totalSeconds = (now - currentTime).TotalSeconds;
				return totalSeconds >= waitingTime;
			}
		}

		public Timer(double waitingTime)
		{
			currentTime = DateTime.Now;
			this.waitingTime = waitingTime;
		}
	}
}
