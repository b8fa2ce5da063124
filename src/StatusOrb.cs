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

    public StatusOrb() { blinkTimer.Tick += (sender, e) => SetBordered(!IsBordered()); }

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


    protected override void OnPaint(PaintEventArgs e)
    {
        using (Bitmap bmp = new Bitmap(Width, Height))
        using (Graphics graphics = Graphics.FromImage(bmp))
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            DrawOrb(graphics, IsBordered());
            e.Graphics.DrawImageUnscaled(bmp, 0, 0);
        }
    }

    private void DrawOrb(Graphics graphics, bool forPaint)
    {
        Color penColor = (forPaint ? GetBaseColor() : Color.FromArgb(150, GetDarkColor()));
        Color brushColor = (forPaint ? GetDarkColor() : GetDarkDarkColor());

        int width = Width - (Padding.Left + Padding.Right);
        int height = Height - (Padding.Top + Padding.Bottom);
        int diameter = Math.Min(width, height);
        diameter = Math.Max(diameter - 1, 1);
        Rectangle bounds = new Rectangle(Padding.Left, Padding.Top, diameter, diameter);

        using (SolidBrush brush = new SolidBrush(brushColor)) graphics.FillEllipse(brush, bounds);

        GraphicsPath orbPath = new GraphicsPath();
        orbPath.AddEllipse(bounds);
        PathGradientBrush orbBrush = new PathGradientBrush(orbPath);

        orbBrush.CenterColor = penColor;
        orbBrush.SurroundColors = new Color[] { Color.FromArgb(0, penColor) };
        graphics.FillEllipse(orbBrush, bounds);

        int offset = Convert.ToInt32(diameter * 0.15F);
        int size = Convert.ToInt32(bounds.Width * 0.8F);
        Rectangle highlightBounds = new Rectangle(bounds.X - offset, bounds.Y - offset, size, size);
        GraphicsPath highlightPath = new GraphicsPath();
        highlightPath.AddEllipse(highlightBounds);
        PathGradientBrush highlightBrush = new PathGradientBrush(highlightPath);
        highlightBrush.CenterColor = highlightColor;
        highlightBrush.SurroundColors = highlightSurroundColors;
        graphics.FillEllipse(highlightBrush, highlightBounds);
        highlightBrush.Dispose(); highlightPath.Dispose(); orbBrush.Dispose(); orbPath.Dispose();

        graphics.SetClip(new Rectangle(Point.Empty, Size));

        if (IsBordered())
        {
            using (Pen pen = new Pen(Color.FromArgb(85, Color.Black), 1)) graphics.DrawEllipse(pen, bounds);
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
