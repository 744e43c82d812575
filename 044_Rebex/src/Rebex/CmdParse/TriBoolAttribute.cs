namespace Rebex.CmdParse;

/// <summary>
/// Attribute for custom mapping for optional properties that are <see cref="TriBool"/> or
/// <see cref="OptionalArg{T}"/> with <see cref="OptionalArg{T}.HasValue"/> equal
/// to <c>false</c> for property of tri-state boolean type.
///
/// <para>This custom mapping interprets following strings as:
///     <list type="bullet">
///         <item><description><c>true</c>, <c>yes</c>, <c>on</c> - as <c>true</c> value.</description></item>
///         <item><description><c>false</c>, <c>no</c>, <c>off</c> - as <c>false</c> value.</description></item>
///     </list>
/// </para>
///
/// <para>
/// And takes list of strings that should be considered as default value for given property.
/// </para>
/// </summary>
#pragma warning disable CA1812
public class TriBoolAttribute : ExplicitBoolAttribute
#pragma warning restore CA1812
{
    readonly string[] _defaultNames;

    public TriBoolAttribute(params string[] defaultNames)
    {
        // At least one default name is required, otherwise Third could never be produced.
        ArgumentNullException.ThrowIfNull(defaultNames, nameof(defaultNames));

        if (defaultNames.Length == 0)
            throw new ArgumentException("At least one default name must be specified.", nameof(defaultNames));

        _defaultNames = defaultNames;
    }

    public override ConversionResult TryConvert(string s)
    {
        // True and false names are checked before the default names, so a default name matching
        // "yes" or "off" is never reached as Third. Matching ignores case in all three lists,
        // ordinally.
        if (TrueNames.Contains(s, StringComparer.OrdinalIgnoreCase))
            return new ConversionResultOk(TriBool.True);
        else if (FalseNames.Contains(s, StringComparer.OrdinalIgnoreCase))
            return new ConversionResultOk(TriBool.False);
        else if (_defaultNames.Contains(s, StringComparer.OrdinalIgnoreCase))
            return new ConversionResultOk(TriBool.Third);
        else
            return new ConversionResultFailed($"Invalid tri-state boolean value '{s}'.");
    }
}
