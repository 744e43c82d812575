/*
 * Reads a JSON customization file into nested immutable records, each field wrapped in an F#
 * option. LegacyCustomization.Parse is the entry point: it parses the whole file, then hands the
 * "header" and "palette" objects to their FromJson factories. The palette in turn hands its
 * "header", "primary" and "secondary" objects to the colors factory. String fields come from
 * TryGetValueAsString, while object fields are looked up with TryGetProperty and stay absent when
 * the property is missing.
 */
using System.IO;
using FSharp.Data;
using Microsoft.FSharp.Core;

namespace Rebex.DorviFen.WA.Server
{
    public static partial class LegacyCustomizationModule
    {
        public sealed record LegacyCustomizationHeader(
            FSharpOption<string> title,
            FSharpOption<string> logoUrl,
            FSharpOption<string> logoAltText)
        {
            /// <summary>
            /// Each of the three fields is taken as-is from TryGetValueAsString, so this record
            /// holds whatever that helper returns for its key, with no further checks here.
            /// </summary>
            public static LegacyCustomizationHeader FromJson(JsonValue header)
            {
                return new LegacyCustomizationHeader(
                    TryGetValueAsString("title", header),
                    TryGetValueAsString("logoUrl", header),
                    TryGetValueAsString("logoAltText", header));
            }
        }

        public sealed record LegacyCustomizationPaletteColors(
            FSharpOption<string> main)
        {
            public static LegacyCustomizationPaletteColors FromJson(JsonValue colors)
            {
                return new LegacyCustomizationPaletteColors(
                    TryGetValueAsString("main", colors));
            }
        }

        public sealed record LegacyCustomizationPalette(
            FSharpOption<string> type,
            FSharpOption<LegacyCustomizationPaletteColors> header,
            FSharpOption<LegacyCustomizationPaletteColors> primary,
            FSharpOption<LegacyCustomizationPaletteColors> secondary)
        {
            public static LegacyCustomizationPalette FromJson(JsonValue palette)
            {
                FSharpOption<string> type = TryGetValueAsString("type", palette);

                FSharpOption<JsonValue> headerJson = JsonExtensions.TryGetProperty(palette, "header");
                // An F# None option is null at runtime, so a null result means the "header"
                // property is missing and the nested record stays None; otherwise the found JSON
                // value is parsed into colors. Primary and secondary below follow the same
                // pattern.
                FSharpOption<LegacyCustomizationPaletteColors> header =
                    headerJson != null
                        ? FSharpOption<LegacyCustomizationPaletteColors>.Some(LegacyCustomizationPaletteColors.FromJson(headerJson.Value))
                        : null;

                FSharpOption<JsonValue> primaryJson = JsonExtensions.TryGetProperty(palette, "primary");
                FSharpOption<LegacyCustomizationPaletteColors> primary =
                    primaryJson != null
                        ? FSharpOption<LegacyCustomizationPaletteColors>.Some(LegacyCustomizationPaletteColors.FromJson(primaryJson.Value))
                        : null;

                FSharpOption<JsonValue> secondaryJson = JsonExtensions.TryGetProperty(palette, "secondary");
                FSharpOption<LegacyCustomizationPaletteColors> secondary =
                    secondaryJson != null
                        ? FSharpOption<LegacyCustomizationPaletteColors>.Some(LegacyCustomizationPaletteColors.FromJson(secondaryJson.Value))
                        : null;

                return new LegacyCustomizationPalette(type, header, primary, secondary);
            }
        }

        public sealed record LegacyCustomization(
            FSharpOption<LegacyCustomizationHeader> header,
            FSharpOption<LegacyCustomizationPalette> palette)
        {
            /// <summary>
            /// Errors from reading the file or from malformed JSON are not caught here and reach
            /// the caller.
            /// </summary>
            public static LegacyCustomization Parse(string filePath)
            {
                string content = File.ReadAllText(filePath);
                JsonValue json = JsonValue.Parse(content);

                FSharpOption<JsonValue> headerJson = JsonExtensions.TryGetProperty(json, "header");
                // For example, a file holding only {"palette":{"type":"dark"}} yields header None
                // and a palette whose header, primary and secondary are all None.
                FSharpOption<LegacyCustomizationHeader> header =
                    headerJson != null
                        ? FSharpOption<LegacyCustomizationHeader>.Some(LegacyCustomizationHeader.FromJson(headerJson.Value))
                        : null;

                FSharpOption<JsonValue> paletteJson = JsonExtensions.TryGetProperty(json, "palette");
                FSharpOption<LegacyCustomizationPalette> palette =
                    paletteJson != null
                        ? FSharpOption<LegacyCustomizationPalette>.Some(LegacyCustomizationPalette.FromJson(paletteJson.Value))
                        : null;

                return new LegacyCustomization(header, palette);
            }
        }
    }
}
