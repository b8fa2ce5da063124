using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

public sealed class BalloonNotifier
{
    private Thread worker;

    private Queue<string[]> queue;

    private NotifyIcon notifyIcon;

    private MainForm owner;

    public BalloonNotifier(System.Drawing.Icon icon, NotifyIcon notifyIcon, MainForm owner)
    {
        this.queue = new Queue<string[]>();
        this.owner = owner;
        this.worker = new Thread(new ThreadStart(this.Run));
        this.worker.IsBackground = true;
        this.worker.Start();
        this.notifyIcon = notifyIcon;
        this.notifyIcon.Icon = icon;
    }

    private void Run()
    {
        while (MainForm.IsRunning)
        {
            Monitor.Enter(this.queue);
            try
            {
                if (this.queue.Count > 0)
                {
                    string[] alert = this.queue.Dequeue();
                    this.owner.RunOnUiThread(delegate {
                    if (this.owner.ShowPositionMessagesMenuItem.Checked)
                    {
                        if (alert.Length < 9)
                        {
                            this.notifyIcon.BalloonTipTitle = "N/A";
                            this.notifyIcon.BalloonTipText = string.Format("{0} = {1}", alert[4].Trim(), alert[5].Trim()).PadRight(150, ' ');
                        }
                        else
                        {
                            this.notifyIcon.Visible = false;
                            this.notifyIcon.BalloonTipTitle = alert[4];
                            this.notifyIcon.BalloonTipText = string.Format("{0} = {1}", alert[5].Trim(), alert[6].Trim()).PadRight(150, ' ');
                        }
                        this.notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                        this.notifyIcon.Visible = true;
                        this.notifyIcon.ShowBalloonTip(100);
                    }
                    });
                }
            }
            finally
            {
                Monitor.Exit(this.queue);
            }
            Thread.Sleep(2000);
            this.owner.RunOnUiThread(delegate { this.notifyIcon.Visible = false; });
        }
    }

    public void Enqueue(string[] alert)
    {
        Monitor.Enter(this.queue);
        try
        {
            this.queue.Enqueue(alert);
        }
        finally
        {
            Monitor.Exit(this.queue);
        }
    }
}
