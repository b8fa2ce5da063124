using System.Windows.Forms;
using System.Drawing;

public sealed class GradientPainter
{
    public GradientPainter()
    {
    }

    public static void PaintGradient(object sender, PaintEventArgs e)
    {
        Control panel = ((Control) sender);
        var myBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Point(0, 0),
                                                                       new Point(0, panel.Height),
                                                                       Color.FromArgb(200, 235, 235, 235),
                                                                       Color.FromArgb(100, 175, 175, 175));
        new Pen(myBrush).Dispose();
        e.Graphics.FillRectangle(myBrush, 0, 0, panel.Width, panel.Height);
        myBrush.Dispose();
    }
}
