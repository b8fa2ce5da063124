using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Process-wide settings chosen at startup; MainForm and other code read these static fields.
/// </summary>
internal static class AppStartup
{
	public static SplashSkin SelectedTheme;
    public static string SourcePath = string.Empty;
    public static string TargetPath = string.Empty;
	public static string SelectedThemeName = StringTable.Get(587935987);

	[STAThread]
	private static void Main(string[] args)
	{
		Dictionary<string, SplashSkin> skins = new Dictionary<string, SplashSkin>();
		SplashSkin defaultSkin = new SplashSkin(StringTable.Get(587949044), StringTable.Get(587935950), false, false, System.Drawing.Color.LightGray, System.Drawing.Color.Transparent, System.Drawing.Color.Black, true, ImageResources.ImageDefault(), ImageResources.ImageDefault(), ImageResources.ImageDefault(), false);
		SplashSkin blueSkin = new SplashSkin(StringTable.Get(587982016), StringTable.Get(587982026), true, true, System.Drawing.Color.White, System.Drawing.Color.FromArgb(25, 26, 180), System.Drawing.Color.White, false, ImageResources.ImageBlue(), ImageResources.ImageBlue(), ImageResources.ImageBlueAlt(), false);
		SplashSkin greenSkin = new SplashSkin(StringTable.Get(587982048), StringTable.Get(587981974), false, true, System.Drawing.Color.White, System.Drawing.Color.FromArgb(0, 146, 63), System.Drawing.Color.White, false, ImageResources.ImageGreen(), ImageResources.ImageGreen(), ImageResources.ImageGreenAlt(), false);
		SplashSkin navySkin = new SplashSkin(StringTable.Get(587981954), StringTable.Get(587982004), false, true, System.Drawing.Color.White, System.Drawing.Color.FromArgb(4, 38, 84), System.Drawing.Color.White, false, ImageResources.ImageNavy(), ImageResources.ImageNavy(), ImageResources.ImageNavyAlt(), true);

		// The indexer replaces existing entries, so if two keys match, the later skin wins.
		skins[StringTable.Get(587935987)] = defaultSkin;
		skins[StringTable.Get(587981984)] = blueSkin;
		skins[StringTable.Get(587981662)] = greenSkin;
		skins[StringTable.Get(587981685)] = navySkin;
		// This overrides the initializer, so the lookup below always uses this key. If it matches
		// none of the keys above, the default skin is used.
		SelectedThemeName = StringTable.Get(587981685);

        if (skins.ContainsKey(SelectedThemeName))
        {
            SelectedTheme = skins[SelectedThemeName];
        }
        else
        {
            SelectedTheme = defaultSkin;
        }

        // SetCompatibleTextRenderingDefault throws once any window exists, so both calls must come
        // before any form is created.
        Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);

        // This argument is checked before the path arguments. It prints a message and exits with
        // code 1 without showing any window.
        if (args.Length != 0 && args[0] == StringTable.Get(587981676))
        {
            Console.WriteLine(StringTable.Get(587955094));
            Environment.Exit(1);
            return;
        }

        // Both paths are set only when at least two arguments are given. A single argument leaves
        // both empty.
        if (args.Length > 1)
        {
            SourcePath = args[0];
            TargetPath = args[1];
        }


		// An exception escaping the message loop is shown to the user and turns into exit code 1.
		try
		{
            Application.Run(new MainForm());
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Environment.ExitCode = 1;
            Application.Exit();
        }

	}
}
