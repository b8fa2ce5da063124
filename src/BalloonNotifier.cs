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

    public BalloonNotifier(System.Drawing.Icon icon, NotifyIcon notes, MainForm fv)
    {
        this.queue = new Queue<string[]>();
        this.owner = fv;
        this.worker = new Thread(new ThreadStart(this.Run));
        this.worker.IsBackground = true;
        this.worker.Start();
        this.notifyIcon = notes;
        this.notifyIcon.Icon = icon;
    }

    private void Run()
    {
        while (MainForm.IsRunning)
        {
            object obj = this.queue;
            Monitor.Enter(obj);
            try
            {
                if (this.queue.Count > 0)
                {
                    string[] strArrays = this.queue.Dequeue();
                    this.owner.RunOnUiThread(delegate {
                    if (this.owner.ShowPositionMessagesMenuItem.Checked)
                    {
                        if ((int)strArrays.Length < 9)
                        {
                            this.notifyIcon.BalloonTipTitle = "N/A";
                            this.notifyIcon.BalloonTipText = string.Format("{0} = {1}", strArrays[4].Trim(), strArrays[5].Trim()).PadRight(150, ' ');
                        }
                        else
                        {
                            this.notifyIcon.Visible = false;
                            this.notifyIcon.BalloonTipTitle = strArrays[4];
                            this.notifyIcon.BalloonTipText = string.Format("{0} = {1}", strArrays[5].Trim(), strArrays[6].Trim()).PadRight(150, ' ');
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
                Monitor.Exit(obj);
            }
            Thread.Sleep(2000);
            this.owner.RunOnUiThread(delegate { this.notifyIcon.Visible = false; });
        }
    }

    public void Enqueue(string[] az)
    {
        object obj = this.queue;
        Monitor.Enter(obj);
        try
        {
            this.queue.Enqueue(az);
        }
        finally
        {
            Monitor.Exit(obj);
        }
    }
}
