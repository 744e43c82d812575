/*
 * Holds optional branding for the user interface, made up of a logo, long and short titles, and
 * two colour palettes. All of these are plain settable properties that start out null.
 */
namespace Rebex.DorviFen.Common.Data {
  [System.Reflection.Obfuscation(Exclude = true)]
  public class UIPalette {
    public string Background { get; set; }
    public string Primary { get; set; }
    public string Danger { get; set; }
    public string Success { get; set; }
    public string Warning { get; set; }
    public string Info { get; set; }
  }

  [System.Reflection.Obfuscation(Exclude = true)]
  public class UICustomization {
    public string LogoAltText { get; set; }

    public string LogoUrl { get; set; }

    public string TitleLong { get; set; }

    public string TitleShort { get; set; }

    public UIPalette MainPalette { get; set; }

    public UIPalette HeaderPalette { get; set; }

    /// <summary>
    /// Default always returns this one shared instance, so setting a property through Default
    /// changes what every later caller of Default sees.
    /// </summary>
    private static readonly UICustomization DefaultInstance = new UICustomization();

    public static UICustomization Default => DefaultInstance;
  }
}
