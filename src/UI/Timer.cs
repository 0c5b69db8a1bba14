using System;

namespace UI
{
	/// <summary>
	/// Wall-clock wait timer based on time of day, not on game time.
	/// </summary>
	public class Timer
	{
		private TimeSpan currentTime;

		private double waitingTime;

		public bool IsTimeOut
		{
			get
			{
				TimeSpan timeOfDay = DateTime.Now.TimeOfDay;
				// Because only the time of day is used, a wait that crosses midnight gives a
				// negative elapsed time.
				double totalSeconds = (timeOfDay - currentTime).TotalSeconds;
				return totalSeconds >= waitingTime;
			}
		}

		public Timer(double waitingTime)
		{
			currentTime = DateTime.Now.TimeOfDay;
			this.waitingTime = waitingTime;
		}
	}
}
