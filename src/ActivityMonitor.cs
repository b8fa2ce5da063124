/*
 * Sends a fixed message through the market watch form after about 30 seconds without ResetActivity
 * calls. A background thread sleeps until 30 seconds past the last activity, for as long as
 * IsRunning holds.
 */
using System;
using System.Threading;

internal sealed class ActivityMonitor
{
	private Thread thread;
	private MarketWatchForm marketWatchForm;
	public bool IsRunning;
	private DateTime lastActivity = DateTime.Now;
	private long elapsedMilliseconds = 1500L;
	public ActivityMonitor(MarketWatchForm marketWatchForm)
	{
		this.marketWatchForm = marketWatchForm;
		this.thread = new Thread(new ThreadStart(this.Run));
		this.thread.IsBackground = true;
	}
	public void Start()
	{
		if (!this.IsRunning)
		{
			this.IsRunning = true;
			// Stop only clears the flag, so a thread that is still sleeping is reused rather than
			// started twice.
			if (!this.thread.IsAlive)
			{
				this.thread = new Thread(new ThreadStart(this.Run));
				this.thread.IsBackground = true;
				this.thread.Start();
			}
		}
	}
	public void ResetActivity()
	{
		this.lastActivity = DateTime.Now;
	}
	public void Stop()
	{
		this.IsRunning = false;
	}
	private void Run()
	{
		while (this.IsRunning)
		{
			this.elapsedMilliseconds = (DateTime.Now.Ticks - this.lastActivity.Ticks) / 10000L;
			if (this.elapsedMilliseconds < 0L || 30000L - this.elapsedMilliseconds < 0L)
			{
				this.elapsedMilliseconds = 30000L;
			}
			Thread.Sleep((int)(30000L - this.elapsedMilliseconds));
			// For example, 10000 ms elapsed sleeps 20000 ms without sending; the next pass clamps
			// to 30000, sleeps 0 and sends.
			if (this.elapsedMilliseconds > 28500L)
			{
				this.lastActivity = DateTime.Now;
				this.marketWatchForm.Send(StringTable.Get(587940715));
			}
		}
	}
}
