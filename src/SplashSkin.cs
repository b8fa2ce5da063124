/*
 * Holds one theme's name, caption, images, colors and display flags as public fields set by the
 * constructor.
 */
using System.Drawing;

internal sealed class SplashSkin
{
    public string Name, Caption;
    public Bitmap ThumbnailImage, BackgroundImage, BottomImage;
    public bool IsLocked, IsPreview, IsDefault;
    public Color AccentColor, BorderColor, BackColor;
    /// <summary>
    /// IsActive starts as true, but the constructor always overwrites it with its active argument.
    /// </summary>
    public bool IsActive = true, CollapseTop;

    public SplashSkin(string name, string caption, bool locked, bool preview, Color backColor, Color accentColor, Color borderColor, bool active, Bitmap thumbnailImage, Bitmap backgroundImage, Bitmap bottomImage, bool collapseTop)
    {
        ThumbnailImage = thumbnailImage;
        BackgroundImage = backgroundImage;
        BottomImage = bottomImage;
        Name = name;
        Caption = caption;
        IsPreview = preview;
        // IsDefault is derived, not passed in: it is true only when the name equals "Alha",
        // compared case-sensitively.
        IsDefault = name == "Alha";
        BackColor = backColor;
        IsLocked = locked;
        AccentColor = accentColor;
        BorderColor = borderColor;
        IsActive = active;
        CollapseTop = collapseTop;
    }
}
