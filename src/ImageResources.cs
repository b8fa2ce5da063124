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

	public static Bitmap ceu() => Blank(507, 239);

	public static Bitmap cet() => Blank(507, 354);

	public static Bitmap cey() => Blank(16, 16);

	public static Bitmap ceo() => Blank(16, 16);

	public static Bitmap cej() => Blank(16, 16);

	public static Bitmap cek() => Blank(16, 16);

	public static Bitmap GetBrowserIcon() => Blank(16, 16);

	public static Bitmap GetWarningIcon() => Blank(16, 16);

	public static Bitmap GetCriticalIcon() => Blank(16, 16);

	public static Bitmap GetGenuineIcon() => Blank(16, 16);
}
