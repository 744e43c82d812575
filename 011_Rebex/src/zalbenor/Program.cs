/*
 * Builds a UICustomization from a legacy JSON customization file. Lookups are chained through
 * FSharpOption: Child yields None when the parent is None or the property is missing, so absence
 * propagates down a path, and MapOrDefault converts only values that are present. LoadLegacy reads
 * the first existing file listed in dswow.sfejy and passes its text through dddpe. It then parses
 * the result, and any failure falls back to the default customization.
 */
namespace zalbenor;

using System;
using System.IO;
using System.Text.Json;
using Microsoft.FSharp.Core;
using Rebex.DorviFen.Common.Data;

public static partial class LegacyCustomization
{
    public static FSharpOption<JsonElement> TryGetProperty(string prop, JsonElement element)
    {
        if (element.TryGetProperty(prop, out var value))
            return FSharpOption<JsonElement>.Some(value);
        return null;
    }

    internal static FSharpOption<JsonElement> Child(FSharpOption<JsonElement> parent, string prop)
    {
        // JsonElement.TryGetProperty throws InvalidOperationException when the parent is not a
        // JSON object; that exception reaches the catch in LoadLegacy.
        return parent is null ? null : TryGetProperty(prop, parent.Value);
    }

    internal static T MapOrDefault<T>(Func<JsonElement, T> map, FSharpOption<JsonElement> element) where T : class
    {
        return element is null ? default : map(element.Value);
    }

    public static UICustomization FromJsonDocument(JsonDocument json)
    {
        var data = new UICustomization();
        var root = FSharpOption<JsonElement>.Some(json.RootElement);
        var header = Child(root, "header");
        // GetString throws for non-string values and returns null for JSON null.
        data.TitleLong = MapOrDefault(e => e.GetString(), Child(header, "title"));
        data.TitleShort = data.TitleLong;
        data.LogoUrl = MapOrDefault(e => e.GetString(), Child(header, "logoUrl"));
        data.LogoAltText = MapOrDefault(e => e.GetString(), Child(header, "logoAltText"));
        var theme = Child(root, "theme");
        var palette = Child(theme, "palette");
        var paletteHeader = Child(palette, "header");
        // HeaderPalette is created only when theme.palette.header exists; otherwise it keeps
        // whatever UICustomization initialises it to.
        if (paletteHeader is not null)
        {
            data.HeaderPalette = new UIPalette();
            data.HeaderPalette.Background = MapOrDefault(e => e.GetString(), Child(paletteHeader, "main"));
        }

        data.MainPalette = new UIPalette();
        var type = MapOrDefault(e => e.GetString(), Child(palette, "type"));
        // Only the exact string "dark" selects black; a missing palette or type, or any other
        // value, gives white.
        if (type == "dark")
            data.MainPalette.Background = "#000000";
        else
            data.MainPalette.Background = "#ffffff";

        var primary = Child(palette, "primary");
        data.MainPalette.Primary = MapOrDefault(e => e.GetString(), Child(primary, "main"));
        return data;
    }

    public static UICustomization FromJson(string json)
    {
        var text = dddpe(json);
        return FromJsonDocument(JsonDocument.Parse(text, default(JsonDocumentOptions)));
    }

    public static UICustomization LoadLegacy()
    {
        // Candidate paths are tried in array order, and the first one that exists wins.
        var file = Array.Find(dswow.sfejy, File.Exists);
        if (file is null)
            return UICustomization.Default;

        // Read, decode and parse errors are all logged and replaced by the default, so a broken
        // file never stops startup.
        try
        {
            return FromJson(File.ReadAllText(file));
        }
        catch (Exception ex)
        {
            Serilog.Log.Error(ex, "Failed to load legacy customization file: {CustomizationFilePath}", file);
            return UICustomization.Default;
        }
    }
}
