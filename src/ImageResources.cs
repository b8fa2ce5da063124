using System.Drawing;

// The program's images. The original pictures are not in the tree: each is a blank placeholder of its size.
internal static class ImageResources
{
	private static Bitmap Blank(int width, int height)
	{
		return new Bitmap(width, height);
	}

	public static Bitmap ImageDefault() => Blank(507, 239);

	public static Bitmap ImageBlue() => Blank(507, 239);

	public static Bitmap ImageBlueAlt() => Blank(507, 354);

	public static Bitmap ImageGreen() => Blank(507, 239);

	public static Bitmap ImageGreenAlt() => Blank(507, 354);

	public static Bitmap ImageNavy() => Blank(507, 239);

	public static Bitmap ImageNavyAlt() => Blank(507, 354);

	public static Bitmap SplashTopImage() => Blank(507, 239);

	public static Bitmap SplashBottomImage() => Blank(507, 354);

	public static Bitmap SymbolIcon() => Blank(16, 16);

	public static Bitmap FirstChartIcon() => Blank(16, 16);

	public static Bitmap SecondChartIcon() => Blank(16, 16);

	public static Bitmap WebsiteIcon() => Blank(16, 16);

	public static Bitmap GetBrowserIcon() => Blank(16, 16);

	public static Bitmap GetWarningIcon() => Blank(16, 16);

	public static Bitmap GetCriticalIcon() => Blank(16, 16);

	public static Bitmap GetGenuineIcon() => Blank(16, 16);
}
