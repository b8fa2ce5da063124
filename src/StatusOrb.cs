using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed class StatusOrb : ToolStripItem
{
    private Color baseColor;
    private Color darkColor;
    private Color darkDarkColor;
    private bool bordered = true;
    private Color highlightColor = Color.FromArgb(180, 255, 255, 255);
    private Color[] highlightSurroundColors = new Color[] { Color.FromArgb(0, 255, 255, 255) };
    private Timer blinkTimer = new Timer();

    public StatusOrb() : base() { blinkTimer.Tick += (sender, e) => SetBordered(!IsBordered()); }

    //S: public support properties
    public Color GetBaseColor()
    {
        return baseColor;
    }

    public void SetBaseColor(Color value)
    {
        baseColor = value;
        SetDarkColor(ControlPaint.Dark(baseColor));
        SetDarkDarkColor(ControlPaint.DarkDark(baseColor));
        Invalidate();
    }

    public Color GetDarkColor()
    {
        return darkColor;
    }
    //S: protected support properties

    protected void SetDarkColor(Color value)
    {
        darkColor = value;
    }
    public Color GetDarkDarkColor()
    {
        return darkDarkColor;
    }

    protected void SetDarkDarkColor(Color value)
    {
        darkDarkColor = value;
    }

    public bool IsBordered()
    {
        return bordered;
    }

    public void SetBordered(bool value)
    {
        bordered = value;
        Invalidate();
    }


    #region OVERRIDE METHODS
    protected override void OnPaint(PaintEventArgs e)
    {
        using (Bitmap bmp = new Bitmap(Width, Height))
        using (Graphics G = Graphics.FromImage(bmp))
        {
            G.SmoothingMode = SmoothingMode.HighQuality;
            DrawOrb(G, IsBordered());
            e.Graphics.DrawImageUnscaled(bmp, 0, 0);
        }
    }
    #endregion

    //S: private drawin functions
    private void DrawOrb(Graphics G, bool forPaint)
    {
        Color penColor = (forPaint ? GetBaseColor() : Color.FromArgb(150, GetDarkColor()));
        Color brushColor = (forPaint ? GetDarkColor() : GetDarkDarkColor());

        int BMPWidth = Width - (Padding.Left + Padding.Right);
        int BMPHeight = Height - (Padding.Top + Padding.Bottom);
        int d = Math.Min(BMPWidth, BMPHeight);
        d = Math.Max(d - 1, 1);
        Rectangle R = new Rectangle(Padding.Left, Padding.Top, d, d);

        using (SolidBrush brush = new SolidBrush(brushColor)) G.FillEllipse(brush, R);

        GraphicsPath Gp = new GraphicsPath();
        Gp.AddEllipse(R);
        PathGradientBrush Pgb = new PathGradientBrush(Gp);

        Pgb.CenterColor = penColor;
        Pgb.SurroundColors = new Color[] { Color.FromArgb(0, penColor) };
        G.FillEllipse(Pgb, R);

        int m = Convert.ToInt32(d * 0.15F);
        int s = Convert.ToInt32(R.Width * 0.8F);
        Rectangle r = new Rectangle(R.X - m, R.Y - m, s, s);
        GraphicsPath p = new GraphicsPath();
        p.AddEllipse(r);
        PathGradientBrush Hb = new PathGradientBrush(p);
        Hb.CenterColor = highlightColor;
        Hb.SurroundColors = highlightSurroundColors;
        G.FillEllipse(Hb, r);
        Hb.Dispose(); p.Dispose(); Pgb.Dispose(); Gp.Dispose();

        G.SetClip(new Rectangle(Point.Empty, Size));

        if (IsBordered())
        {
            using (Pen pen = new Pen(Color.FromArgb(85, Color.Black), 1)) G.DrawEllipse(pen, R);
        }
    }

    public void StartBlink(int timerInterval)
    {
        if (timerInterval > 0)
        {
            SetBordered(true);
            blinkTimer.Interval = timerInterval;
            blinkTimer.Enabled = true;
        }
        else
        {
            blinkTimer.Enabled = false;
            SetBordered(false);
        }
    }
}
