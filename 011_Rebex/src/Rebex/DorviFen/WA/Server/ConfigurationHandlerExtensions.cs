/*
 * Loads a legacy UI customization JSON file and copies selected header, logo and palette values
 * into a UICustomization. tryGetLegacy picks the first existing file, then fromString cleans the
 * text and parses it, and to4 walks the tree. The walk uses child and tryGetProperty, which chain
 * optional elements so that a missing node makes every lookup below it empty. Read or parse
 * failures are logged and replaced by the default customization.
 */
using System;
using System.IO;
using System.Text.Json;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;
using Serilog;

namespace Rebex.DorviFen.WA.Server;

public static partial class ConfigurationHandlerExtensions
{
    /// <summary>
    /// Applies map only when the element is present; an absent element gives null. GetString throws
    /// on non-string JSON values, and that exception reaches tryGetLegacy's catch.
    /// </summary>
    internal static T mapOrNull<T>(Func<JsonElement, T> map, FSharpOption<JsonElement> element) where T : class
    {
        return element != null ? map(element.Value) : null;
    }

    public static FSharpOption<JsonElement> tryGetProperty(string name, JsonElement element)
    {
        if (element.TryGetProperty(name, out JsonElement value))
        {
            return FSharpOption<JsonElement>.Some(value);
        }

        return null;
    }

    /// <summary>
    /// Chaining point for the walk: if "theme" is missing, then theme, palette, headerPalette and
    /// primary are all empty, and each value read from them is null.
    /// </summary>
    internal static FSharpOption<JsonElement> child(FSharpOption<JsonElement> element, string property)
    {
        return element != null ? tryGetProperty(property, element.Value) : null;
    }

    public static UICustomization to4(JsonDocument document)
    {
        var customization = new UICustomization();
        var root = FSharpOption<JsonElement>.Some(document.RootElement);

        var header = child(root, "header");
        customization.TitleLong = mapOrNull(e => e.GetString(), child(header, "title"));              // header title
        customization.TitleShort = customization.TitleLong;                                        // short header title
        customization.LogoUrl = mapOrNull(e => e.GetString(), child(header, "logoUrl"));           // top left logo
        customization.LogoAltText = mapOrNull(e => e.GetString(), child(header, "logoAltText"));   // top left logo alt-text

        var theme = child(root, "theme");
        var palette = child(theme, "palette");
        var headerPalette = child(palette, "header");
        // HeaderPalette is set only when theme.palette.header exists. Otherwise it keeps whatever
        // value the UICustomization constructor gave it.
        if (headerPalette != null)
        {
            customization.HeaderPalette = new UIPalette();
            customization.HeaderPalette.Background = mapOrNull(e => e.GetString(), child(headerPalette, "main"));
        }

        // MainPalette is always created. Only an exact, case-sensitive "dark" selects black; any
        // other value, or a missing type, gives white.
        customization.MainPalette = new UIPalette();
        string type = mapOrNull(e => e.GetString(), child(palette, "type"));
        if (string.Equals(type, "dark"))
        {
            customization.MainPalette.Background = "#000000"; // black
        }
        else
        {
            customization.MainPalette.Background = "#ffffff"; // white
        }

        var primary = child(palette, "primary");
        customization.MainPalette.Primary = mapOrNull(e => e.GetString(), child(primary, "main")); // primary color

        return customization;
    }

    public static UICustomization fromString(string input)
    {
        string clean = cleanInput(input);
        return to4(JsonDocument.Parse(clean));
    }

    public static UICustomization tryGetLegacy()
    {
        // Paths are checked in array order, and the first one that exists wins. If none exists,
        // the default is returned without logging.
        string path = Array.Find(CUsBasePath.uiCustomizationPaths, File.Exists);

        if (path == null) return UICustomization.Default;

        // Errors from reading, cleaning or parsing the file are logged with its path and do not
        // propagate.
        try
        {
            return fromString(File.ReadAllText(path));
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Failed to load legacy customization file: {CustomizationFilePath}", path);
            return UICustomization.Default;
        }
    }
}
