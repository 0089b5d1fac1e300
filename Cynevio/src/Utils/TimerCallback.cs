namespace Cynevio.Utils
{
	/// <summary>
	/// Timer callback.
	/// </summary>
	public delegate void TimerCallback(object state);
}
