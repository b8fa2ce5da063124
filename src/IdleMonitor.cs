/*
 * Sends a keep-alive message through the main form after about 30 seconds without ResetActivity
 * calls, on a background thread that loops while the static MainForm.IsRunning holds.
 */
using System;
using System.Threading;

internal sealed class IdleMonitor
{
	private Thread thread;
	private MainForm mainForm;
	private DateTime lastActivity = DateTime.Now;
	private long elapsedMilliseconds = 1500L;
	public IdleMonitor(MainForm mainForm)
	{
		this.mainForm = mainForm;
		this.thread = new Thread(new ThreadStart(this.Run));
		this.thread.IsBackground = true;
	}
	public void Start()
	{
		// Starts the thread created in the constructor, so a second call throws
		// ThreadStateException.
		this.thread.Start();
	}
	public void ResetActivity()
	{
		this.lastActivity = DateTime.Now;
	}
	private void Run()
	{
		Thread.Sleep(100);
		while (MainForm.IsRunning)
		{
			this.elapsedMilliseconds = (DateTime.Now.Ticks - this.lastActivity.Ticks) / 10000L;
			// If the clock goes back or the gap exceeds 30000 ms, it clamps to 30000, which means
			// a zero sleep and then a send.
			if (this.elapsedMilliseconds < 0L || 30000L - this.elapsedMilliseconds < 0L)
			{
				this.elapsedMilliseconds = 30000L;
			}
			Thread.Sleep((int)(30000L - this.elapsedMilliseconds));
			if (this.elapsedMilliseconds > 28500L)
			{
				this.lastActivity = DateTime.Now;
				this.mainForm.SendKeepAlive(StringTable.Get(587940715));
			}
		}
	}
}
