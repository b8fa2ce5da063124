#region

using System.Drawing;

#endregion

internal sealed class SplashSkin
{
    public string Name, Caption;
    public Bitmap ThumbnailImage, BackgroundImage, BottomImage;
    public bool IsLocked, IsPreview, IsDefault;
    public Color AccentColor, BorderColor, BackColor;
    public bool IsActive = true, CollapseTop;

    public SplashSkin(string name, string path, bool bh, bool vertical, Color color0, Color color1, Color color2, bool b7, Bitmap b1, Bitmap b2, Bitmap p, bool skin2)
    {
        ThumbnailImage = b1;
        BackgroundImage = b2;
        BottomImage = p;
        Name = name;
        Caption = path;
        IsPreview = vertical;
        IsDefault = name == "Alha";
        BackColor = color0;
        IsLocked = bh;
        AccentColor = color1;
        BorderColor = color2;
        IsActive = b7;
        CollapseTop = skin2;
    }
}
