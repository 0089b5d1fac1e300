using System;
using System.Threading.Tasks;

namespace Cynevio.Utils
{
	/// <summary>
	/// Runs an action once on a pool thread after a delay.
	/// </summary>
	public class Simple_Timer
	{
		public void ExecuteDelayed(Action action, int milliseconds)
		{
			Task.Delay(milliseconds).ContinueWith(task => action());
		}
	}
}
