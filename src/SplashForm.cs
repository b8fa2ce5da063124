/*
 * Shows a borderless, centered splash screen in the selected theme's colors and images, then
 * closes itself after a fixed number of timer ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class SplashForm : Form
{
    /// <summary>
    /// The counter is static and shared by every instance; timer_Tick adds one on each 500 ms tick.
    /// </summary>
    public static int TickCount;
    private System.ComponentModel.IContainer components;
    private Timer timer;
    private Panel topPanel, bottomPanel;

    public SplashForm()
    {
        InitializeComponent();
        if (AppStartup.SelectedTheme != null)
        {
            BackColor = AppStartup.SelectedTheme.BackColor;
            topPanel.BackgroundImage = AppStartup.SelectedTheme.BackgroundImage;
            bottomPanel.BackgroundImage = AppStartup.SelectedTheme.BottomImage;
            // CollapseTop hides the top panel and lets the bottom panel fill the whole form.
            if (AppStartup.SelectedTheme.CollapseTop)
            {
                topPanel.Dock = DockStyle.None;
                topPanel.Visible = false;
                bottomPanel.Dock = DockStyle.Fill;
            }
        }
    }

    private void timer_Tick(object sender, EventArgs e)
    {
        TickCount++;
        // Starting from zero, the form closes on the eleventh tick, about 5.5 seconds after the
        // timer starts.
        if (TickCount > 10)
        {
            timer.Enabled = false;
            Close();
        }
    }

    private void SplashForm_Load(object sender, EventArgs e)
    {
        if (AppStartup.SelectedTheme != null)
        {
            BackgroundImage = AppStartup.SelectedTheme.BackgroundImage;
        }
        // The timer starts only here, so the countdown begins once the form has loaded.
        timer.Enabled = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        timer = new Timer(components);
        topPanel = new Panel();
        bottomPanel = new Panel();
        SuspendLayout();
        //
        // timer
        //
        timer.Interval = 500;
        timer.Tick += timer_Tick;
        //
        // topPanel
        //
        topPanel.BackColor = Color.White;
        topPanel.BackgroundImage = ImageResources.SplashTopImage();
        topPanel.BackgroundImageLayout = ImageLayout.Center;
        topPanel.Dock = DockStyle.Fill;
        topPanel.Location = new Point(0, 0);
        topPanel.Name = "topPanel";
        topPanel.Size = new Size(507, 239);
        topPanel.TabIndex = 0;
        //
        // bottomPanel
        //
        bottomPanel.BackColor = Color.White;
        bottomPanel.BackgroundImage = ImageResources.SplashBottomImage();
        bottomPanel.BackgroundImageLayout = ImageLayout.Center;
        bottomPanel.Dock = DockStyle.Bottom;
        bottomPanel.Location = new Point(0, 239);
        bottomPanel.Name = "bottomPanel";
        bottomPanel.Size = new Size(507, 354);
        bottomPanel.TabIndex = 0;
        //
        // SplashForm
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(507, 593);
        Controls.Add(topPanel);
        Controls.Add(bottomPanel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "SplashForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "FormSplash";
        Load += SplashForm_Load;
        ResumeLayout(false);
    }

    #endregion
}
