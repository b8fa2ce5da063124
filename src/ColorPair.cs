using System.Drawing;

public sealed class ColorPair
{
	public Color Background = Color.LightGray;
	public Color Foreground = Color.Black;
	public ColorPair()
	{
	}
	public ColorPair(Color background, Color foreground)
	{
		this.SetColors(background, foreground);
	}
	public void SetColors(Color background, Color foreground)
	{
		this.Background = background;
		this.Foreground = foreground;
	}
	public string ToConfigString()
	{
		return string.Format(StringTable.Get(587934159), this.Background.ToArgb(), this.Foreground.ToArgb());
	}
}
