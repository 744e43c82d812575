/*
 * Builds colour palettes for the web server's theme and renders them as blocks of CSS custom
 * properties. A six-slot initializer of hex strings (background plus five accent colours) starts
 * from literal defaults. It is then overridden field by field from an optional UICustomization
 * palette, or assembled from a legacy palette. Next it is parsed into Color values and expanded by
 * BootstrapPalette.FromInitializer into body, secondary and tertiary colour sets, an emphasis
 * colour, a border colour and five ExtendedColorSets. WebPalette pairs a main and a header
 * palette, and ToCss writes one ":root" block and one ".headerPalette" block from them. The record
 * types are immutable and share one pattern for equality, ordering and hashing over their fields
 * in declaration order.
 */
using System;
using System.Collections;

using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;
using Microsoft.FSharp.Collections;

using prgah;
using syked;
using Rebex.DorviFen.Common.Data;

namespace Rebex.DorviFen.WA.Server.Theming
{
    [AutoOpen]
    [CompilationMapping(SourceConstructFlags.Module)]
    public static partial class Palettes
    {
        /// <summary>
        /// Orders two sets field by field in the order main, textEmphasis, bgSubtle, borderSubtle,
        /// using F#'s generic comparer, and returns the first non-zero result. For example, if the
        /// mains compare equal but the textEmphasis colours differ, that result is returned and
        /// bgSubtle is never looked at. The Unit argument is ignored. second is dereferenced, so
        /// the caller must pass a non-null set; ExtendedColorSet.CompareTo checks this before
        /// calling.
        /// </summary>
        internal static int CompareExtendedColorSets(ExtendedColorSet first, ExtendedColorSet second, Unit unit)
        {
            IComparer comparer = LanguagePrimitives.GenericComparer;
            int result = first.main.CompareTo((object)second.main, comparer);
            if (result != 0)
            {
                return result;
            }
            result = first.textEmphasis.CompareTo((object)second.textEmphasis, comparer);
            if (result != 0)
            {
                return result;
            }
            result = first.bgSubtle.CompareTo((object)second.bgSubtle, comparer);
            if (result != 0)
            {
                return result;
            }
            // The last field's result is returned as is, so 0 here means all four colours compared
            // equal.
            return first.borderSubtle.CompareTo((object)second.borderSubtle, comparer);
        }

        /// <summary>
        /// Does the same four-step comparison as CompareExtendedColorSets, but with the caller's
        /// comparer. other is the uncast argument and second is the same object already cast. The
        /// type test runs on other, so a null argument skips the field comparisons entirely.
        /// </summary>
        internal static int CompareExtendedColorSetsWith(IComparer comparer, ExtendedColorSet first, object other, ExtendedColorSet second, Unit unit)
        {
            if (other is ExtendedColorSet)
            {
                int result = first.main.CompareTo((object)second.main, comparer);
                if (result != 0)
                {
                    return result;
                }
                result = first.textEmphasis.CompareTo((object)second.textEmphasis, comparer);
                if (result != 0)
                {
                    return result;
                }
                result = first.bgSubtle.CompareTo((object)second.bgSubtle, comparer);
                if (result != 0)
                {
                    return result;
                }
                return first.borderSubtle.CompareTo((object)second.borderSubtle, comparer);
            }
            else
            {
                // A null argument makes this instance sort after it, which matches the typed
                // CompareTo overloads in this module.
                return 1;
            }
        }

        /// <summary>
        /// Resolves one palette in three stages. First the selector picks a UIPalette out of the
        /// customization. Then non-blank fields of that palette replace the matching defaults.
        /// Finally every string is parsed by HexColorParser and expanded by
        /// BootstrapPalette.FromInitializer. For example, with a customization whose selected
        /// palette has only Primary set, the result keeps the five other default strings and uses
        /// that Primary. With no customization, or no palette selected, the defaults are parsed
        /// unchanged.
        /// </summary>
        internal static BootstrapPalette CreatePalette(FSharpOption<UICustomization> customization, FSharpFunc<UICustomization, UIPalette> selectPalette, BootstrapPaletteInitializer<string> defaults)
        {
            // Wraps selectPalette so its result goes through Palettes.jxuut and comes back as an
            // option. Any absence decided there then falls through to the defaults below.
            FSharpFunc<UICustomization, FSharpOption<UIPalette>> tryGetPalette = new PaletteSelector(selectPalette);
            FSharpOption<FSharpOption<UIPalette>> nestedPalette;
            if (customization == null)
            {
                nestedPalette = null;
            }
            else
            {
                // Mapping an option through an option-returning function nests them. The next line
                // flattens the result, so "no customization" and "customization without a palette"
                // both end up as null.
                nestedPalette = FSharpOption<FSharpOption<UIPalette>>.Some(tryGetPalette.Invoke(customization.Value));
            }
            FSharpOption<UIPalette> palette = nestedPalette == null ? null : nestedPalette.Value;
            // Only captures defaults. No field is compared or replaced until the returned function
            // is invoked with a palette below.
            FSharpFunc<UIPalette, BootstrapPaletteInitializer<string>> applyOverrides = BootstrapPaletteInitializer<object>.WithOverrides(defaults);
            FSharpOption<BootstrapPaletteInitializer<string>> overridden;
            if (palette == null)
            {
                overridden = null;
            }
            else
            {
                overridden = FSharpOption<BootstrapPaletteInitializer<string>>.Some(applyOverrides.Invoke(palette.Value));
            }
            // Either the overridden initializer or the untouched defaults. In both cases the
            // values are still strings at this point.
            BootstrapPaletteInitializer<string> initializer = overridden == null ? defaults : overridden.Value;
            // Parsing happens only here, after overrides. An override string and a default string
            // therefore go through the same HexColorParser call for each of the six slots before
            // the palette is derived.
            return BootstrapPalette.FromInitializer(BootstrapPaletteInitializer<string>.Map<object, Color>(HexColorParser.Instance).Invoke(initializer));
        }

        /// <summary>
        /// Returns the string in the nddnu field of the legacy colours when both the outer option
        /// and that field are present, and defaultValue otherwise. Unlike PaletteOverrides, there
        /// is no blank-string check here, so an empty or whitespace string in nddnu is returned as
        /// it is.
        /// </summary>
        internal static string LegacyColorOrDefault(FSharpOption<LegacyCustomizationPaletteColors> colors, string defaultValue)
        {
            FSharpOption<FSharpOption<string>> nestedColor;
            if (colors == null)
            {
                nestedColor = null;
            }
            else
            {
                // As in CreatePalette, wrapping the inner option creates a nested option, which
                // the next line flattens so that any missing level yields null.
                nestedColor = FSharpOption<FSharpOption<string>>.Some(colors.Value.nddnu);
            }
            FSharpOption<string> color = nestedColor == null ? null : nestedColor.Value;
            if (color == null)
            {
                return defaultValue;
            }
            else
            {
                return color.Value;
            }
        }

        /// <summary>
        /// Performs only the tail of CreatePalette: parse each of the six strings with
        /// LegacyHexColorParser, then derive the full palette. No override step runs, because
        /// FromLegacy has already chosen every string.
        /// </summary>
        internal static BootstrapPalette CreateLegacyPalette(BootstrapPaletteInitializer<string> initializer)
        {
            return BootstrapPalette.FromInitializer(BootstrapPaletteInitializer<string>.Map<object, Color>(LegacyHexColorParser.Instance).Invoke(initializer));
        }

        /// <summary>
        /// Expands one ExtendedColorSet into five CSS variable names and colours, in the order
        /// base, -bg-subtle, -border-subtle, -text-emphasis, -text-contrast; this order becomes the
        /// line order in the CSS. For name "primary" the names are "bs-primary",
        /// "bs-primary-bg-subtle", "bs-primary-border-subtle", "bs-primary-text-emphasis" and
        /// "bs-primary-text-contrast". The contrast colour is not stored in the set; it is computed
        /// here on each call as syked.Color.vqzvk of main. Each %P() placeholder in the format
        /// strings is filled with name.
        /// </summary>
        internal static FSharpList<Tuple<string, Color>> ExtendedColorVariables<TName>(TName name, ExtendedColorSet colors)
        {
            return FSharpList<Tuple<string, Color>>.Cons(new Tuple<string, Color>(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, TName>("bs-%P()", new object[] { name }, null)), colors.main), FSharpList<Tuple<string, Color>>.Cons(new Tuple<string, Color>(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, TName>("bs-%P()-bg-subtle", new object[] { name }, null)), colors.bgSubtle), FSharpList<Tuple<string, Color>>.Cons(new Tuple<string, Color>(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, TName>("bs-%P()-border-subtle", new object[] { name }, null)), colors.borderSubtle), FSharpList<Tuple<string, Color>>.Cons(new Tuple<string, Color>(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, TName>("bs-%P()-text-emphasis", new object[] { name }, null)), colors.textEmphasis), FSharpList<Tuple<string, Color>>.Cons(new Tuple<string, Color>(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, TName>("bs-%P()-text-contrast", new object[] { name }, null)), syked.Color.vqzvk(colors.main)), FSharpList<Tuple<string, Color>>.Empty)))));
        }

        /// <summary>
        /// Lists every CSS variable of one palette as name and colour pairs. There are nine fixed
        /// entries for body, secondary, tertiary, emphasis, border and link, then the link hover
        /// colour, then five entries for each of primary, success, info, warning and danger, so 9 +
        /// 1 + 5 × 5 = 35 pairs in total. PaletteCss turns each pair into two CSS lines, in this
        /// order.
        /// </summary>
        internal static FSharpList<Tuple<string, Color>> PaletteVariables(BootstrapPalette palette)
        {
            // The collector is a default-initialised struct that builds the list as items are
            // appended. AddManyAndClose at the end returns the finished list, so nothing may be
            // added after that call.
            ListCollector<Tuple<string, Color>> c = default;
            c.Add(new Tuple<string, Color>("bs-body-color", palette.body.foreground));
            c.Add(new Tuple<string, Color>("bs-body-bg", palette.body.background));
            c.Add(new Tuple<string, Color>("bs-secondary-color", palette.secondary.foreground));
            c.Add(new Tuple<string, Color>("bs-secondary-bg", palette.secondary.background));
            c.Add(new Tuple<string, Color>("bs-tertiary-color", palette.tertiary.foreground));
            c.Add(new Tuple<string, Color>("bs-tertiary-bg", palette.tertiary.background));
            c.Add(new Tuple<string, Color>("bs-emphasis-color", palette.emphasis));
            c.Add(new Tuple<string, Color>("bs-border-color", palette.border));
            // The link colour is simply the primary set's main colour, so changing the primary
            // accent changes links too.
            c.Add(new Tuple<string, Color>("bs-link-color", palette.primary.main));
            string f;
            f = "bs-link-hover-color";
            Color e;
            e = palette.primary.main;
            // The hover colour is derived from the same primary main colour with
            // syked.Color.wmdpf(0.1), so it follows any primary override automatically.
            c.Add(new Tuple<string, Color>(f, syked.Color.wmdpf(0.1).Invoke(e)));
            c.AddMany(ExtendedColorVariables<string>("primary", palette.primary));
            c.AddMany(ExtendedColorVariables<string>("success", palette.success));
            c.AddMany(ExtendedColorVariables<string>("info", palette.info));
            c.AddMany(ExtendedColorVariables<string>("warning", palette.warning));
            // Danger is appended last and the collector is closed in the same call, producing the
            // returned list.
            return c.AddManyAndClose(ExtendedColorVariables<string>("danger", palette.danger));
        }

        /// <summary>
        /// Returns the shared formatter instance for key type T. The formatter holds no state, so
        /// one instance per T serves every call.
        /// </summary>
        internal static FSharpFunc<Tuple<T, Color>, string> GetVariableFormatter<T>()
        {
            return VariableFormatter<T>.Instance;
        }

        /// <summary>
        /// Renders one palette as a CSS rule. The lines are: "selector {", the formatted variables,
        /// the form-switch background line, "}", and an empty string, all joined with CRLF. Each
        /// formatted variable already ends in CRLF, so joining adds another and leaves an empty
        /// line after every variable pair. The final empty element makes the text end in "}" plus
        /// CRLF. For selector ":root" the first line is ":root {".
        /// </summary>
        internal static string PaletteCss(string selector, BootstrapPalette palette)
        {
            FSharpList<string> c;
            ListCollector<string> e = default;
            e.Add(selector + " {");
            // Maps the 35 pairs from PaletteVariables through VariableFormatter. Each pair yields
            // the colour line and its -rgb line as a single string.
            e.AddMany(ListModule.Map<Tuple<string, Color>, string>(GetVariableFormatter<string>(), PaletteVariables(palette)));
            string g;
            // The form-switch background is an inline SVG data URI with percent-escaped markup.
            // Its circle fill is built from the body foreground, so the literal is split in two
            // and the RGB text is inserted between the pieces on the line below.
            g = "  --bs-form-switch-bg-url: url(\"data:image/svg+xml,%3csvg xmlns='http://www.w3.org/2000/svg' viewBox='-4 -4 8 8'%3e%3ccircle r='3' fill='rgba%28";
            Color f;
            f = palette.body.foreground;
            // Inserts the text syked.RGB.jikrs makes from syked.Color.nkruz of the body
            // foreground, followed by an alpha of 1.0 and the closing part of the URI.
            e.Add(g + syked.RGB.jikrs(syked.Color.nkruz(f)) + ", 1.0%29'/%3e%3c/svg%3e\");");
            e.Add("}");
            e.Add("");
            c = e.Close();
            // Joins with CRLF as the separator only, so no separator is added after the final
            // empty element.
            return StringModule.Concat("\r\n", c);
        }

        /// <summary>
        /// Produces the whole stylesheet fragment: the main palette under ":root", followed
        /// directly by the header palette under ".headerPalette". Because each PaletteCss result
        /// ends with a line break, the second block starts on its own line without an extra
        /// separator.
        /// </summary>
        public static string ToCss(WebPalette palette)
        {
            return PaletteCss(":root", palette.main) + PaletteCss(".headerPalette", palette.header);
        }

        /// <summary>
        /// Immutable pair of a foreground and a background colour. Ordering, equality and hashing
        /// all look at foreground first and background second, except the hash, which mixes them in
        /// reverse order.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ColorSet : IEquatable<ColorSet>, IStructuralEquatable, IComparable<ColorSet>, IComparable, IStructuralComparable
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color foreground;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color background;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Color Foreground
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.foreground;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Color Background
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.background;
                }
            }

            [System.Diagnostics.CodeAnalysis.DynamicDependency(
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(ColorSet))]
            public ColorSet(Color p0, Color p1)
            {
                this.foreground = p0;
                this.background = p1;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ColorSet, string>>(new PrintfFormat<FSharpFunc<ColorSet, string>, Unit, string, string, ColorSet>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares foreground first and background only when the foregrounds tie. A null
            /// argument yields 1, so any set sorts after null.
            /// </summary>
            public int CompareTo(ColorSet obj)
            {
                if (obj != null)
                {
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    int result = this.foreground.CompareTo((object)obj.foreground, comparer);
                    if (result != 0)
                    {
                        return result;
                    }
                    return this.background.CompareTo((object)obj.background, comparer);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// The cast lets a null argument reach the typed overload, which returns 1. An argument
            /// of any other type throws InvalidCastException at the cast.
            /// </summary>
            public int CompareTo(object obj)
            {
                return CompareTo((ColorSet)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                // The cast runs before the null test, so a non-ColorSet argument throws here and a
                // null argument gets 1 below.
                var other = (ColorSet)obj;
                if (other != null)
                {
                    int result = this.foreground.CompareTo((object)other.foreground, comp);
                    if (result != 0)
                    {
                        return result;
                    }
                    return this.background.CompareTo((object)other.background, comp);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Mixes the field hashes starting from 0. Each step is c = -1640531527 + (fieldHash +
            /// (c &lt;&lt; 6) + (c &gt;&gt; 2)), so the first step gives -1640531527 +
            /// hash(background), and that value is shifted and mixed into the foreground step. The
            /// additions wrap around in the default unchecked context, and &gt;&gt; on a negative
            /// int is an arithmetic shift.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int c = 0;
                c = -1640531527 + (this.background.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.foreground.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                return c;
            }

            public sealed override int GetHashCode()
            {
                // Uses F#'s generic equality comparer so the hash agrees with the comparer used by
                // Equals(object, IEqualityComparer) in the default case.
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Compares both colours with Color.fthdk and the supplied comparer. It stops at the
            /// first mismatch and returns false for null.
            /// </summary>
            public bool StructuralEquals(ColorSet p0, IEqualityComparer p1)
            {
                if (p0 != null)
                {
                    Color c;
                    Color e;
                    c = this.foreground;
                    e = p0.foreground;
                    if (c.fthdk(e, p1))
                    {
                        c = this.background;
                        e = p0.background;
                        return c.fthdk(e, p1);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// A null argument or one of another type gives false rather than an exception, unlike
            /// CompareTo(object).
            /// </summary>
            public bool Equals(object obj, IEqualityComparer comp)
            {
                var matchValue = obj as ColorSet;
                if (matchValue != null)
                {
                    return this.StructuralEquals(matchValue, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Builds a set from its background. When no foreground is given, one is derived by
            /// applying syked.Color.vqzvk to the background and then syked.Color.ffbqo(0.1) to that
            /// result. A supplied foreground is used as it is. BootstrapPalette.FromInitializer
            /// always passes null, so in palettes built there every foreground is derived.
            /// </summary>
            public static ColorSet FromBackground(Color background, [OptionalArgument] FSharpOption<Color> foreground)
            {
                Color e;
                if (foreground == null)
                {
                    Color c = syked.Color.vqzvk(background);
                    e = syked.Color.ffbqo(0.1).Invoke(c);
                }
                else
                {
                    e = foreground.Value;
                }
                return new ColorSet(e, background);
            }

            /// <summary>
            /// Uses Color.Equals directly instead of an IEqualityComparer, so this is the plain
            /// IEquatable path. Both fields must match.
            /// </summary>
            public bool Equals(ColorSet obj)
            {
                if (obj != null)
                {
                    if (this.foreground.Equals(obj.foreground))
                    {
                        return this.background.Equals(obj.background);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                var matchValue = obj as ColorSet;
                if (matchValue != null)
                {
                    return Equals(matchValue);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Immutable group of four colours for one accent: the main colour, a text emphasis colour,
        /// a subtle background and a subtle border. ExtendedColorVariables turns them into four CSS
        /// variables and adds a fifth, computed contrast variable.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class ExtendedColorSet : IEquatable<ExtendedColorSet>, IStructuralEquatable, IComparable<ExtendedColorSet>, IComparable, IStructuralComparable
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color main;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color textEmphasis;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color bgSubtle;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color borderSubtle;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public Color Main
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.main;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public Color TextEmphasis
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.textEmphasis;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public Color BgSubtle
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.bgSubtle;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public Color BorderSubtle
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.borderSubtle;
                }
            }

            [System.Diagnostics.CodeAnalysis.DynamicDependency(
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(ExtendedColorSet))]
            public ExtendedColorSet(Color p0, Color p1, Color p2, Color p3)
            {
                this.main = p0;
                this.textEmphasis = p1;
                this.bgSubtle = p2;
                this.borderSubtle = p3;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<ExtendedColorSet, string>>(new PrintfFormat<FSharpFunc<ExtendedColorSet, string>, Unit, string, string, ExtendedColorSet>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Null yields 1. Otherwise the four-field ordering in
            /// Palettes.CompareExtendedColorSets decides.
            /// </summary>
            public int CompareTo(ExtendedColorSet obj)
            {
                if (obj != null)
                {
                    return Palettes.CompareExtendedColorSets(this, obj, null);
                }
                else
                {
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                return CompareTo((ExtendedColorSet)obj);
            }

            /// <summary>
            /// The cast throws for a non-ExtendedColorSet. A null argument passes through and, via
            /// the type test in CompareExtendedColorSetsWith, gives 1.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                ExtendedColorSet matchValue = (ExtendedColorSet)obj;
                return Palettes.CompareExtendedColorSetsWith(comp, this, obj, matchValue, null);
            }

            /// <summary>
            /// Same mixing step as ColorSet, applied from borderSubtle back to main, so main is
            /// folded in last.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int c = 0;
                c = -1640531527 + (this.borderSubtle.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.bgSubtle.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.textEmphasis.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.main.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                return c;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            /// <summary>
            /// Field-by-field structural equality in declaration order, main through borderSubtle,
            /// with each pair compared by Color.fthdk and the supplied comparer. Any mismatch or a
            /// null argument gives false.
            /// </summary>
            public bool StructuralEquals(ExtendedColorSet p0, IEqualityComparer p1)
            {
                if (p0 != null)
                {
                    Color c;
                    Color e;
                    c = this.main;
                    e = p0.main;
                    if (c.fthdk(e, p1))
                    {
                        c = this.textEmphasis;
                        e = p0.textEmphasis;
                        if (c.fthdk(e, p1))
                        {
                            c = this.bgSubtle;
                            e = p0.bgSubtle;
                            if (c.fthdk(e, p1))
                            {
                                c = this.borderSubtle;
                                e = p0.borderSubtle;
                                return c.fthdk(e, p1);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var matchValue = obj as ExtendedColorSet;
                if (matchValue != null)
                {
                    return this.StructuralEquals(matchValue, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Derives a full accent set from the page background and the accent colour. isDark is
            /// true when the kdxnl component of the background's HSL is below 0.7. When true, the
            /// subtle background uses 0.1 as its third HSL component and the emphasis uses 0.9;
            /// otherwise the values are 0.9 and 0.1. For example, a background with kdxnl 0.5 makes
            /// isDark true, so bgSubtle is the accent's mhisd and cfgti components with 0.1 as the
            /// third. Optional arguments replace only bgSubtle and borderSubtle; the emphasis
            /// colour is always computed.
            /// </summary>
            public static ExtendedColorSet Create(Color background, Color color, [OptionalArgument] FSharpOption<Color> subtleBackground, [OptionalArgument] FSharpOption<Color> subtleBorder)
            {
                HSL hsl = syked.Color.jkeeg(background);
                // The threshold is strict: exactly 0.7 counts as not dark and takes the 0.9 and
                // 0.1 branches.
                bool isDark = hsl.kdxnl < 0.7;
                // hsl is reused. From here on it holds the accent colour's components, not the
                // background's, and only isDark still reflects the background.
                hsl = syked.Color.jkeeg(color);
                Color bgSubtleColor;
                if (subtleBackground == null)
                {
                    // Keeps the accent's first two HSL components and replaces only the third, so
                    // the subtle background stays related to the accent colour.
                    bgSubtleColor = syked.Color.tehtb(new HSL(hsl.mhisd, hsl.cfgti, isDark ? 0.1 : 0.9));
                }
                else
                {
                    bgSubtleColor = subtleBackground.Value;
                }
                Color borderSubtleColor;
                if (subtleBorder == null)
                {
                    // The border is derived from the accent colour with syked.Color.ibicx(0.5)
                    // when isDark is true, and with syked.Color.wmdpf(0.5) otherwise.
                    if (isDark)
                    {
                        borderSubtleColor = syked.Color.ibicx(0.5).Invoke(color);
                    }
                    else
                    {
                        borderSubtleColor = syked.Color.wmdpf(0.5).Invoke(color);
                    }
                }
                else
                {
                    borderSubtleColor = subtleBorder.Value;
                }
                // The second component is fixed at 1.0 and the third depends only on isDark, so
                // two accents with the same mhisd component get the same emphasis colour.
                Color emphasisColor = syked.Color.tehtb(new HSL(hsl.mhisd, 1.0, isDark ? 0.9 : 0.1));
                return new ExtendedColorSet(color, emphasisColor, bgSubtleColor, borderSubtleColor);
            }

            /// <summary>
            /// Plain Color.Equals on all four fields in order. A null argument is false.
            /// </summary>
            public bool Equals(ExtendedColorSet obj)
            {
                if (obj != null)
                {
                    if (this.main.Equals(obj.main))
                    {
                        if (this.textEmphasis.Equals(obj.textEmphasis))
                        {
                            if (this.bgSubtle.Equals(obj.bgSubtle))
                            {
                                return this.borderSubtle.Equals(obj.borderSubtle);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                var matchValue = obj as ExtendedColorSet;
                if (matchValue != null)
                {
                    return Equals(matchValue);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Six values of one type in the fixed slot order background, primary, danger, success,
        /// warning, info. The constructor takes them positionally in that order, so argument order
        /// matters at every call site. This order differs from the accent order in
        /// BootstrapPalette, which is success, info, warning, danger. T is string while colours are
        /// still hex text and Color after mapping.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class BootstrapPaletteInitializer<T> : IEquatable<BootstrapPaletteInitializer<T>>, IStructuralEquatable, IComparable<BootstrapPaletteInitializer<T>>, IComparable, IStructuralComparable
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal T background;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal T primary;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal T danger;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal T success;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal T warning;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal T info;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public T Background
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.background;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public T Primary
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.primary;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public T Danger
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.danger;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public T Success
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.success;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public T Warning
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.warning;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public T Info
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.info;
                }
            }

            [System.Diagnostics.CodeAnalysis.DynamicDependency(
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(BootstrapPaletteInitializer<>))]
            public BootstrapPaletteInitializer(T p0, T p1, T p2, T p3, T p4, T p5)
            {
                this.background = p0;
                this.primary = p1;
                this.danger = p2;
                this.success = p3;
                this.warning = p4;
                this.info = p5;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BootstrapPaletteInitializer<T>, string>>(new PrintfFormat<FSharpFunc<BootstrapPaletteInitializer<T>, string>, Unit, string, string, BootstrapPaletteInitializer<T>>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Compares background with F#'s generic comparison first. When the backgrounds tie,
            /// the rest of the result comes from Palettes.hgskt. Null yields 1.
            /// </summary>
            public int CompareTo(BootstrapPaletteInitializer<T> obj)
            {
                if (obj != null)
                {
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(comparer, this.background, obj.background);
                    if (result != 0)
                    {
                        return result;
                    }
                    return Palettes.hgskt<T>(this, obj, null);
                }
                else
                {
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                return CompareTo((BootstrapPaletteInitializer<T>)obj);
            }

            /// <summary>
            /// Same as the typed overload but with the supplied comparer. The tie-break goes to
            /// Palettes.vqlwo. The cast throws for a non-initializer argument.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                BootstrapPaletteInitializer<T> c = (BootstrapPaletteInitializer<T>)obj;
                if (c != null)
                {
                    int result = LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<T>(comp, this.background, c.background);
                    if (result != 0)
                    {
                        return result;
                    }
                    return Palettes.vqlwo<T>(comp, this, c, null);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Hashes each slot through F#'s generic hash with the supplied comparer, mixing from
            /// info back to background with the same step used by the other records here.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int c = 0;
                c = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, this.info) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, this.warning) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, this.success) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, this.danger) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, this.primary) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<T>(comp, this.background) + ((c << 6) + (c >> 2)));
                return c;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var matchValue = obj as BootstrapPaletteInitializer<T>;
                if (matchValue != null)
                {
                    return this.StructuralEquals(matchValue, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Compares the six slots in declaration order using the supplied comparer and stops at
            /// the first difference.
            /// </summary>
            public bool StructuralEquals(BootstrapPaletteInitializer<T> p0, IEqualityComparer p1)
            {
                if (p0 != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(p1, this.background, p0.background))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(p1, this.primary, p0.primary))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(p1, this.danger, p0.danger))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(p1, this.success, p0.success))
                                {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(p1, this.warning, p0.warning))
                                    {
                                        return LanguagePrimitives.HashCompare.GenericEqualityWithComparerIntrinsic<T>(p1, this.info, p0.info);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Returns a function that applies mapping to all six slots and builds a new
            /// initializer. CreatePalette and CreateLegacyPalette use it with a hex parser to turn
            /// the strings into Colors.
            /// </summary>
            public static FSharpFunc<BootstrapPaletteInitializer<T>, BootstrapPaletteInitializer<U>> Map<T0, U>(FSharpFunc<T, U> mapping)
            {
                return new InitializerMapper<T, U>(mapping);
            }

            /// <summary>
            /// Returns a function that fills an initializer from a UIPalette, taking each slot from
            /// defaults wherever the palette's string is blank.
            /// </summary>
            public static FSharpFunc<UIPalette, BootstrapPaletteInitializer<string>> WithOverrides(BootstrapPaletteInitializer<string> defaults)
            {
                return new PaletteOverrides(defaults);
            }

            /// <summary>
            /// Uses F#'s equivalence-relation equality for each slot. For floating-point T this
            /// treats NaN as equal to NaN, which the comparer-based StructuralEquals path does not
            /// do with the default comparer.
            /// </summary>
            public bool Equals(BootstrapPaletteInitializer<T> obj)
            {
                if (obj != null)
                {
                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(this.background, obj.background))
                    {
                        if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(this.primary, obj.primary))
                        {
                            if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(this.danger, obj.danger))
                            {
                                if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(this.success, obj.success))
                                {
                                    if (LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(this.warning, obj.warning))
                                    {
                                        return LanguagePrimitives.HashCompare.GenericEqualityERIntrinsic<T>(this.info, obj.info);
                                    }
                                    else
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                var matchValue = obj as BootstrapPaletteInitializer<T>;
                if (matchValue != null)
                {
                    return this.Equals(matchValue);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Function object behind BootstrapPaletteInitializer.Map. It holds the element mapping and
        /// applies it slot by slot.
        /// </summary>
        [Serializable]
        internal sealed class InitializerMapper<T0, T1> : FSharpFunc<BootstrapPaletteInitializer<T0>, BootstrapPaletteInitializer<T1>>
        {
            public FSharpFunc<T0, T1> mapping;

            [System.Diagnostics.DebuggerNonUserCode]
            internal InitializerMapper(FSharpFunc<T0, T1> p0)
            {
                this.mapping = p0;
            }

            /// <summary>
            /// C# evaluates constructor arguments left to right, so mapping runs on background,
            /// primary, danger, success, warning, info in that order. If one call throws, for
            /// example while parsing a string, the later slots are not mapped and no initializer is
            /// returned.
            /// </summary>
            public override BootstrapPaletteInitializer<T1> Invoke(BootstrapPaletteInitializer<T0> x)
            {
                return new BootstrapPaletteInitializer<T1>(this.mapping.Invoke(x.background), this.mapping.Invoke(x.primary), this.mapping.Invoke(x.danger), this.mapping.Invoke(x.success), this.mapping.Invoke(x.warning), this.mapping.Invoke(x.info));
            }
        }

        /// <summary>
        /// Function object behind WithOverrides. It keeps the defaults and merges a UIPalette over
        /// them when invoked.
        /// </summary>
        [Serializable]
        internal sealed class PaletteOverrides : FSharpFunc<UIPalette, BootstrapPaletteInitializer<string>>
        {
            public BootstrapPaletteInitializer<string> defaults;

            [System.Diagnostics.DebuggerNonUserCode]
            internal PaletteOverrides(BootstrapPaletteInitializer<string> p0)
            {
                this.defaults = p0;
            }

            /// <summary>
            /// Each slot takes the palette's string unless it is null, empty or whitespace only, in
            /// which case the default is kept. For example, Background "  " with Primary "#123456"
            /// keeps the default background and uses "#123456" as primary. Non-blank strings are
            /// passed on without trimming or validation; parsing happens later in CreatePalette. p
            /// itself is dereferenced and must not be null.
            /// </summary>
            public override BootstrapPaletteInitializer<string> Invoke(UIPalette p)
            {
                string background = string.IsNullOrWhiteSpace(p.Background) ? this.defaults.background : p.Background;
                string primary = string.IsNullOrWhiteSpace(p.Primary) ? this.defaults.primary : p.Primary;
                string danger = string.IsNullOrWhiteSpace(p.Danger) ? this.defaults.danger : p.Danger;
                string success = string.IsNullOrWhiteSpace(p.Success) ? this.defaults.success : p.Success;
                string warning = string.IsNullOrWhiteSpace(p.Warning) ? this.defaults.warning : p.Warning;
                string info = string.IsNullOrWhiteSpace(p.Info) ? this.defaults.info : p.Info;
                return new BootstrapPaletteInitializer<string>(background, primary, danger, success, warning, info);
            }
        }

        /// <summary>
        /// Full derived palette: three foreground and background sets, emphasis and border colours,
        /// and five accent sets. FromInitializer is the way it is built from six base colours in
        /// this module, and PaletteVariables reads every field when writing CSS.
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class BootstrapPalette : IEquatable<BootstrapPalette>, IStructuralEquatable, IComparable<BootstrapPalette>, IComparable, IStructuralComparable
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ColorSet body;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ColorSet secondary;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ColorSet tertiary;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color emphasis;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal Color border;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExtendedColorSet primary;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExtendedColorSet success;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExtendedColorSet info;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExtendedColorSet warning;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal ExtendedColorSet danger;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public ColorSet Body
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.body;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public ColorSet Secondary
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.secondary;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 2)]
            public ColorSet Tertiary
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.tertiary;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 3)]
            public Color Emphasis
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.emphasis;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 4)]
            public Color Border
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.border;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 5)]
            public ExtendedColorSet Primary
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.primary;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 6)]
            public ExtendedColorSet Success
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.success;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 7)]
            public ExtendedColorSet Info
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.info;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 8)]
            public ExtendedColorSet Warning
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.warning;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 9)]
            public ExtendedColorSet Danger
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.danger;
                }
            }

            [System.Diagnostics.CodeAnalysis.DynamicDependency(
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(BootstrapPalette))]
            public BootstrapPalette(ColorSet p0, ColorSet p1, ColorSet p2, Color p3, Color p4, ExtendedColorSet p5, ExtendedColorSet p6, ExtendedColorSet p7, ExtendedColorSet p8, ExtendedColorSet p9)
            {
                this.body = p0;
                this.secondary = p1;
                this.tertiary = p2;
                this.emphasis = p3;
                this.border = p4;
                this.primary = p5;
                this.success = p6;
                this.info = p7;
                this.warning = p8;
                this.danger = p9;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<BootstrapPalette, string>>(new PrintfFormat<FSharpFunc<BootstrapPalette, string>, Unit, string, string, BootstrapPalette>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Delegates to the private overload with F#'s generic comparer. Null yields 1.
            /// </summary>
            public int CompareTo(BootstrapPalette obj)
            {
                if (obj != null)
                {
                    return this.CompareTo(obj, LanguagePrimitives.GenericComparer);
                }
                else
                {
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                return CompareTo((BootstrapPalette)obj);
            }

            /// <summary>
            /// The cast throws for a non-BootstrapPalette and lets null through to the 1 result.
            /// </summary>
            public int CompareTo(object obj, IComparer comp)
            {
                BootstrapPalette c = (BootstrapPalette)obj;
                if (c != null)
                {
                    return this.CompareTo(c, comp);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Lexicographic ordering over all ten fields in declaration order: body, secondary,
            /// tertiary, emphasis, border, then primary, success, info, warning, danger. Each
            /// field's own CompareTo(object, IComparer) is used, and the first non-zero result is
            /// returned. other must be non-null; both public overloads check that before calling.
            /// </summary>
            private int CompareTo(BootstrapPalette other, IComparer comp)
            {
                int result = this.body.CompareTo((object)other.body, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.secondary.CompareTo((object)other.secondary, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.tertiary.CompareTo((object)other.tertiary, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.emphasis.CompareTo((object)other.emphasis, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.border.CompareTo((object)other.border, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.primary.CompareTo((object)other.primary, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.success.CompareTo((object)other.success, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.info.CompareTo((object)other.info, comp);
                if (result != 0)
                {
                    return result;
                }
                result = this.warning.CompareTo((object)other.warning, comp);
                if (result != 0)
                {
                    return result;
                }
                return this.danger.CompareTo((object)other.danger, comp);
            }

            /// <summary>
            /// Mixes the ten field hashes from danger back to body with the same step as the other
            /// records, so body contributes last.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int c = 0;
                c = -1640531527 + (this.danger.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.warning.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.info.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.success.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.primary.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.border.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.emphasis.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.tertiary.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.secondary.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.body.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                return c;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var matchValue = obj as BootstrapPalette;
                if (matchValue != null)
                {
                    return this.StructuralEquals(matchValue, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Structural equality over all ten fields in declaration order, with &amp;&amp;
            /// stopping at the first mismatch. The sets use their own StructuralEquals and the two
            /// single colours use Color.fthdk. Any null field in this instance would throw here.
            /// </summary>
            public bool StructuralEquals(BootstrapPalette p0, IEqualityComparer p1)
            {
                if (p0 == null)
                {
                    return false;
                }
                return this.body.StructuralEquals(p0.body, p1)
                    && this.secondary.StructuralEquals(p0.secondary, p1)
                    && this.tertiary.StructuralEquals(p0.tertiary, p1)
                    && this.emphasis.fthdk(p0.emphasis, p1)
                    && this.border.fthdk(p0.border, p1)
                    && this.primary.StructuralEquals(p0.primary, p1)
                    && this.success.StructuralEquals(p0.success, p1)
                    && this.info.StructuralEquals(p0.info, p1)
                    && this.warning.StructuralEquals(p0.warning, p1)
                    && this.danger.StructuralEquals(p0.danger, p1);
            }

            /// <summary>
            /// Derives every palette colour from the six base colours. body comes from the
            /// background. secondary and tertiary come from the background after
            /// syked.Color.ffbqo(0.2) and ffbqo(0.4). emphasis is syked.Color.vqzvk of the
            /// background, and border is syked.Color.fmhap(0.15) of emphasis. The five accent sets
            /// all get body.background as their reference, so they share the same isDark decision
            /// in ExtendedColorSet.Create. Since FromBackground keeps the background it is given,
            /// body.background is exactly colors.background.
            /// </summary>
            public static BootstrapPalette FromInitializer(BootstrapPaletteInitializer<Color> colors)
            {
                ColorSet body = ColorSet.FromBackground(colors.background, null);
                ColorSet secondaryColors = ColorSet.FromBackground(syked.Color.ffbqo(0.2).Invoke(colors.background), null);
                ColorSet tertiaryColors = ColorSet.FromBackground(syked.Color.ffbqo(0.4).Invoke(colors.background), null);
                Color emphasisColor = syked.Color.vqzvk(colors.background);
                // Note the argument order: primary, success, info, warning, danger, matching the
                // constructor's fields rather than the initializer's slot order.
                return new BootstrapPalette(body, secondaryColors, tertiaryColors, emphasisColor, syked.Color.fmhap(0.15).Invoke(emphasisColor), ExtendedColorSet.Create(body.background, colors.primary, null, null), ExtendedColorSet.Create(body.background, colors.success, null, null), ExtendedColorSet.Create(body.background, colors.info, null, null), ExtendedColorSet.Create(body.background, colors.warning, null, null), ExtendedColorSet.Create(body.background, colors.danger, null, null));
            }

            /// <summary>
            /// Plain typed equality over all ten fields in declaration order. Null gives false.
            /// </summary>
            public bool Equals(BootstrapPalette obj)
            {
                if (obj == null)
                {
                    return false;
                }
                return this.body.Equals(obj.body)
                    && this.secondary.Equals(obj.secondary)
                    && this.tertiary.Equals(obj.tertiary)
                    && this.emphasis.Equals(obj.emphasis)
                    && this.border.Equals(obj.border)
                    && this.primary.Equals(obj.primary)
                    && this.success.Equals(obj.success)
                    && this.info.Equals(obj.info)
                    && this.warning.Equals(obj.warning)
                    && this.danger.Equals(obj.danger);
            }

            public sealed override bool Equals(object obj)
            {
                var matchValue = obj as BootstrapPalette;
                if (matchValue != null)
                {
                    return Equals(matchValue);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Pairs the palette for the page body (main) with the one for the header. ToCss renders
        /// main under ":root" and header under ".headerPalette".
        /// </summary>
        [Serializable]
        [CompilationMapping(SourceConstructFlags.RecordType)]
        public sealed class WebPalette : IEquatable<WebPalette>, IStructuralEquatable, IComparable<WebPalette>, IComparable, IStructuralComparable
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal BootstrapPalette main;
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            internal BootstrapPalette header;

            [CompilationMapping(SourceConstructFlags.Field, 0)]
            public BootstrapPalette Main
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.main;
                }
            }

            [CompilationMapping(SourceConstructFlags.Field, 1)]
            public BootstrapPalette Header
            {
                [System.Diagnostics.DebuggerNonUserCode]
                get
                {
                    return this.header;
                }
            }

            [System.Diagnostics.CodeAnalysis.DynamicDependency(
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicFields |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicProperties |
                System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicFields, typeof(WebPalette))]
            public WebPalette(BootstrapPalette p0, BootstrapPalette p1)
            {
                this.main = p0;
                this.header = p1;
            }

            public override string ToString()
            {
                return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<WebPalette, string>>(new PrintfFormat<FSharpFunc<WebPalette, string>, Unit, string, string, WebPalette>("%+A")).Invoke(this);
            }

            /// <summary>
            /// Orders by main first and by header only when the mains tie. Null yields 1.
            /// </summary>
            public int CompareTo(WebPalette obj)
            {
                if (obj != null)
                {
                    IComparer comparer = LanguagePrimitives.GenericComparer;
                    int result = this.main.CompareTo((object)obj.main, comparer);
                    if (result != 0)
                    {
                        return result;
                    }
                    return this.header.CompareTo((object)obj.header, comparer);
                }
                else
                {
                    return 1;
                }
            }

            public int CompareTo(object obj)
            {
                return CompareTo((WebPalette)obj);
            }

            public int CompareTo(object obj, IComparer comp)
            {
                WebPalette c = (WebPalette)obj;
                if (c != null)
                {
                    int result = this.main.CompareTo((object)c.main, comp);
                    if (result != 0)
                    {
                        return result;
                    }
                    return this.header.CompareTo((object)c.header, comp);
                }
                else
                {
                    return 1;
                }
            }

            /// <summary>
            /// Mixes header then main with the shared step, so main is folded in last.
            /// </summary>
            public int GetHashCode(IEqualityComparer comp)
            {
                int c = 0;
                c = -1640531527 + (this.header.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                c = -1640531527 + (this.main.GetHashCode(comp) + ((c << 6) + (c >> 2)));
                return c;
            }

            public sealed override int GetHashCode()
            {
                return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
            }

            public bool Equals(object obj, IEqualityComparer comp)
            {
                var matchValue = obj as WebPalette;
                if (matchValue != null)
                {
                    return this.StructuralEquals(matchValue, comp);
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Both palettes must be structurally equal under the supplied comparer. Null gives
            /// false.
            /// </summary>
            public bool StructuralEquals(WebPalette p0, IEqualityComparer p1)
            {
                if (p0 != null)
                {
                    if (this.main.StructuralEquals(p0.main, p1))
                    {
                        return this.header.StructuralEquals(p0.header, p1);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Builds a new initializer on every get, so callers can't share or alter a cached
            /// instance. FromCustomization and FromLegacy spell out the same literals instead of
            /// reading this property, so a change here does not reach them.
            /// </summary>
            public static BootstrapPaletteInitializer<string> DefaultMain
            {
                get
                {
                    return new BootstrapPaletteInitializer<string>("#f8f8f8", "#1365c0", "#e22e2f", "#2c7d32", "#f27a19", "#1693d5");
                }
            }

            /// <summary>
            /// Header defaults. They share the danger, success, warning and info strings with
            /// DefaultMain and differ in background and primary. Each get returns a fresh instance.
            /// </summary>
            public static BootstrapPaletteInitializer<string> DefaultHeader
            {
                get
                {
                    return new BootstrapPaletteInitializer<string>("#333333", "#fafafa", "#e22e2f", "#2c7d32", "#f27a19", "#1693d5");
                }
            }

            public static WebPalette Create(BootstrapPalette mainPalette, BootstrapPalette headerPalette)
            {
                return new WebPalette(mainPalette, headerPalette);
            }

            /// <summary>
            /// Resolves the main and header palettes independently from the same optional
            /// customization. MainPaletteSelector picks the MainPalette and HeaderPaletteSelector
            /// picks the HeaderPalette. Each falls back to its own literal defaults, the same
            /// strings as DefaultMain and DefaultHeader. A customization that sets only the header
            /// therefore leaves the main palette entirely at defaults.
            /// </summary>
            public static WebPalette FromCustomization(FSharpOption<UICustomization> customization)
            {
                return new WebPalette(Palettes.CreatePalette(customization, MainPaletteSelector.Instance, new BootstrapPaletteInitializer<string>("#f8f8f8", "#1365c0", "#e22e2f", "#2c7d32", "#f27a19", "#1693d5")), Palettes.CreatePalette(customization, HeaderPaletteSelector.Instance, new BootstrapPaletteInitializer<string>("#333333", "#fafafa", "#e22e2f", "#2c7d32", "#f27a19", "#1693d5")));
            }

            /// <summary>
            /// Maps a legacy palette onto the same structure. The ebori field chooses one of two
            /// literal main backgrounds. Only two more values come from the legacy data: eesxa
            /// gives the main primary colour, and wchol gives the header background. Every other
            /// slot is a literal. For example, ebori "Dark" is lowered to "dark", so the main
            /// background becomes "#333333"; if eesxa is absent the main primary falls back to
            /// "#1365c0".
            /// </summary>
            public static WebPalette FromLegacy(LegacyCustomizationPalette legacy)
            {
                FSharpOption<string> paletteType = legacy.ebori;
                FSharpOption<string> lowered;
                if (paletteType == null)
                {
                    lowered = null;
                }
                else
                {
                    // Lowercasing with invariant culture makes the match below case-insensitive
                    // and independent of the current culture.
                    lowered = FSharpOption<string>.Some(paletteType.Value.ToLowerInvariant());
                }
                bool isDark;
                if (lowered == null)
                {
                    // A missing type is treated the same as "light".
                    isDark = false;
                }
                else if (string.Equals(lowered.Value, "dark"))
                {
                    isDark = true;
                }
                else if (string.Equals(lowered.Value, "light"))
                {
                    isDark = false;
                }
                else
                {
                    string h = lowered.Value;
                    // Any other value raises an exception through F#'s failwithf-style helper,
                    // with the offending text in the message. No palette is produced and the bool
                    // result is never used.
                    isDark = PrintfModule.PrintFormatToStringThenFail<bool, bool>(new PrintfFormat<bool, Unit, string, bool, string>("Unknown palette type: %P(). Supported values are \'light\' or \'dark\'", new object[] { h }, null));
                }
                string m;
                if (isDark)
                {
                    m = "#333333";
                }
                else
                {
                    m = "#f8f8f8";
                }
                // Main initializer: the chosen background, the legacy primary or its default, then
                // the four fixed accent literals in slot order danger, success, warning, info.
                var i = new BootstrapPaletteInitializer<string>(m, Palettes.LegacyColorOrDefault(legacy.eesxa, "#1365c0"), "#e22e2f", "#2c7d32", "#f27a19", "#1693d5");
                // Header initializer: the legacy header colour or its default as background, then
                // fixed literals for the other five slots.
                var j = new BootstrapPaletteInitializer<string>(Palettes.LegacyColorOrDefault(legacy.wchol, "#333333"), "#fafafa", "#e22e2f", "#2c7d32", "#f27a19", "#1693d5");
                // Both palettes go through CreateLegacyPalette, so no blank-string override step
                // applies. LegacyColorOrDefault above only falls back when a value is absent.
                return new WebPalette(Palettes.CreateLegacyPalette(i), Palettes.CreateLegacyPalette(j));
            }

            /// <summary>
            /// Typed equality: main, then header, with null giving false.
            /// </summary>
            public bool Equals(WebPalette obj)
            {
                if (obj != null)
                {
                    if (this.main.Equals(obj.main))
                    {
                        return this.header.Equals(obj.header);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            public sealed override bool Equals(object obj)
            {
                var matchValue = obj as WebPalette;
                if (matchValue != null)
                {
                    return Equals(matchValue);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Function object used by CreatePalette. It applies the captured selector to the
        /// customization and passes the picked UIPalette to Palettes.jxuut, whose option result
        /// decides whether overrides apply.
        /// </summary>
        [Serializable]
        internal sealed class PaletteSelector : FSharpFunc<UICustomization, FSharpOption<UIPalette>>
        {
            public FSharpFunc<UICustomization, UIPalette> select;

            [System.Diagnostics.DebuggerNonUserCode]
            internal PaletteSelector(FSharpFunc<UICustomization, UIPalette> p0)
            {
                this.select = p0;
            }

            public override FSharpOption<UIPalette> Invoke(UICustomization x)
            {
                return Palettes.jxuut(this.select.Invoke(x));
            }
        }

        /// <summary>
        /// Stateless parser from a colour string to Color. It runs syked.RGB.wtlbe on the string
        /// and passes the result to syked.Color.tpgmt. CreatePalette uses the shared Instance.
        /// </summary>
        [Serializable]
        internal sealed class HexColorParser : FSharpFunc<string, Color>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal HexColorParser() { }

            public override Color Invoke(string c)
            {
                return syked.Color.tpgmt(syked.RGB.wtlbe(c));
            }

            internal static readonly HexColorParser Instance = new HexColorParser();
        }

        /// <summary>
        /// Picks the MainPalette of a customization. The customization is dereferenced, so it must
        /// be non-null; CreatePalette only calls this when the option holds a value.
        /// </summary>
        [Serializable]
        internal sealed class MainPaletteSelector : FSharpFunc<UICustomization, UIPalette>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal MainPaletteSelector() { }

            public override UIPalette Invoke(UICustomization customization)
            {
                return customization.MainPalette;
            }

            internal static readonly MainPaletteSelector Instance = new MainPaletteSelector();
        }

        /// <summary>
        /// Picks the HeaderPalette of a customization, under the same non-null requirement as
        /// MainPaletteSelector.
        /// </summary>
        [Serializable]
        internal sealed class HeaderPaletteSelector : FSharpFunc<UICustomization, UIPalette>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal HeaderPaletteSelector() { }

            public override UIPalette Invoke(UICustomization customization)
            {
                return customization.HeaderPalette;
            }

            internal static readonly HeaderPaletteSelector Instance = new HeaderPaletteSelector();
        }

        /// <summary>
        /// Makes the same two calls as HexColorParser. Within this module its Instance is used only
        /// by CreateLegacyPalette.
        /// </summary>
        [Serializable]
        internal sealed class LegacyHexColorParser : FSharpFunc<string, Color>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal LegacyHexColorParser() { }

            public override Color Invoke(string c)
            {
                return syked.Color.tpgmt(syked.RGB.wtlbe(c));
            }

            internal static readonly LegacyHexColorParser Instance = new LegacyHexColorParser();
        }

        /// <summary>
        /// Turns one name and colour pair into two CSS custom-property lines, each ending in CRLF.
        /// PaletteCss maps every pair from PaletteVariables through the shared Instance.
        /// </summary>
        [Serializable]
        internal sealed class VariableFormatter<T0> : FSharpFunc<Tuple<T0, Color>, string>
        {
            [System.Diagnostics.DebuggerNonUserCode]
            internal VariableFormatter() { }

            /// <summary>
            /// The first line is "  --name: value;", where the value is syked.Color.bgpwo of the
            /// colour. The second line is "  --name-rgb: rgb;", where rgb is syked.RGB.jikrs of
            /// syked.Color.nkruz of the colour. For the pair ("bs-body-bg", c) this gives "
            /// --bs-body-bg: …;" and "  --bs-body-bg-rgb: …;". The second line is formatted with
            /// FormattableString.Invariant, so any numbers in it ignore the current culture.
            /// </summary>
            public override string Invoke(Tuple<T0, Color> tupledArg)
            {
                T0 c;
                Color e;
                c = tupledArg.Item1;
                e = tupledArg.Item2;
                return PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, Tuple<T0, string>>("  --%P(): %P();", new object[] { c, syked.Color.bgpwo(e) }, null)) + "\r\n" + FormattableString.Invariant(System.Runtime.CompilerServices.FormattableStringFactory.Create("  --{0}-rgb: {1};", new object[] { c, syked.RGB.jikrs(syked.Color.nkruz(e)) })) + "\r\n";
            }

            internal static readonly VariableFormatter<T0> Instance = new VariableFormatter<T0>();
        }
    }
}
