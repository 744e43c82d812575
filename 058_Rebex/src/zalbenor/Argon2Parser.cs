/*
 * Parses, checks and creates Argon2 password hash strings of the form
 * "$type$v=19$m=..,t=..,p=..$salt$tag". TryParse walks the '$'-separated segments in order and
 * returns a failure result with a message instead of throwing, while Parse and Verify throw
 * FormatException on bad input. HashPassword draws a new random salt and passes the work to
 * jalxw.iaaaj. Verify parses first, so a malformed hash throws before any password check runs.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;

namespace zalbenor;

public static class Argon2Parser
{
    /// <summary>
    /// Enum.TryParse also accepts numeric strings such as "9" and returns undefined values for
    /// them, so IsDefined is needed to keep only named Argon2 types; matching ignores case.
    /// </summary>
    public static bool TryParseType(ReadOnlySpan<char> text, out Rebex.Security.Cryptography.Argon2Type type)
      => Enum.TryParse<Rebex.Security.Cryptography.Argon2Type>(text, true, out type) &&
         Enum.IsDefined<Rebex.Security.Cryptography.Argon2Type>(type);

    /// <summary>
    /// A new random salt of parameters.jpfqt bytes is drawn on every call, so hashing the same
    /// password twice gives two different strings.
    /// </summary>
    public static string HashPassword(ArraySegment<byte> password, kdjmg parameters)
    {
        byte[] salt;
        salt = new byte[parameters.jpfqt];
        RandomNumberGenerator.Fill(salt);
        return jalxw.iaaaj(password, new ArraySegment<byte>(salt), parameters.tlacq, parameters.ixjvm);
    }

    /// <summary>
    /// Only the ordinal "$argon2" prefix is checked, so this serves to route a hash to this parser
    /// and says nothing about whether the rest is valid.
    /// </summary>
    public static bool IsArgon2Hash(string hash) => hash.StartsWith("$argon2", StringComparison.Ordinal);

    /// <summary>
    /// The text before '=' must be exactly one character. NumberStyles.None rejects signs, spaces
    /// and separators, so "m=-1" and "m= 5" both fail and the value can never come out negative.
    /// </summary>
    private static bool TryParseParameter(ReadOnlySpan<char> text, out char name, out int value)
    {
        value = 0;
        name = '\0';
        ReadOnlySpan<char> valueText = vooey.grcyh<char>(text, '=', out ReadOnlySpan<char> nameText);
        if (nameText.Length != 1)
            return false;
        name = nameText[0];
        return int.TryParse(valueText, NumberStyles.None, CultureInfo.InvariantCulture, out value);
    }

    public static kdjmg Parse(string hash)
    {
        pupio<kdjmg> result = TryParse(hash);
        return result.lwltj(message => new FormatException(message));
    }

    /// <summary>
    /// Each segment is split off in turn, and the remainder is checked for emptiness before the
    /// next split. For example, "$argon2id$v=19$m=65536,t=3,p=4$salt$tag" gives type argon2id,
    /// memory 65536, iterations 3 and parallelism 4.
    /// </summary>
    public static pupio<kdjmg> TryParse(string hash)
    {
        if (hash.Length == 0 || hash[0] != '$')
            return Invalid(null);
        ReadOnlySpan<char> rest = hash.AsSpan(1);
        if (rest.IsEmpty)
            return Invalid(null);
        rest = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> typeText);
        if (!TryParseType(typeText, out Rebex.Security.Cryptography.Argon2Type type))
            return Invalid($"Invalid algorithm name: {typeText}");
        if (rest.IsEmpty)
            return Invalid(null);
        rest = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> versionText);
        // Only version 19 is accepted. Any other version, such as "v=16", or a name other than 'v'
        // is rejected.
        if (!(TryParseParameter(versionText, out char versionName, out int version) && versionName == 'v' && version == 19))
            return Invalid($"Unsupported version: {versionText}");
        if (rest.IsEmpty)
            return Invalid(null);
        rest = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> parametersText);
        // The fourth slot lets a surplus parameter show up as count 4. With only three slots,
        // SplitAny would fold it into the third range.
        Span<Range> ranges = stackalloc Range[4];
        int count = parametersText.SplitAny(ranges, ",".AsSpan(), StringSplitOptions.None);
        if (count != 3)
            return Invalid("Expected 3 parameters (m, t, p)");
        // Parsed values are never negative, so -1 marks a parameter that was not seen. Because the
        // count must be exactly 3, a duplicate such as "m=1,m=2,t=3" leaves p at -1 and is
        // reported as missing.
        int memory = -1;
        int iterations = -1;
        int parallelism = -1;
        foreach (Range range in ranges.Slice(0, count))
        {
            ReadOnlySpan<char> parameterText = parametersText[range];
            if (!TryParseParameter(parameterText, out char name, out int value))
                return Invalid($"Invalid parameter: {parameterText}");
            switch (name)
            {
                case 'm':
                    memory = value;
                    break;
                case 't':
                    iterations = value;
                    break;
                case 'p':
                    parallelism = value;
                    break;
                default:
                    return Invalid($"Unknown parameter: {name}");
            }
        }
        if (memory < 0 || iterations < 0 || parallelism < 0)
            return Invalid("Missing one of m/t/p parameters");
        if (rest.IsEmpty)
            return Invalid("Missing salt");
        // The text after the last '$' is the tag and the text before it is the salt. Both must
        // give a nonzero length.
        ReadOnlySpan<char> tagText = vooey.grcyh<char>(rest, '$', out ReadOnlySpan<char> saltText);
        if (!tukmp.ffetb(saltText, out int saltLength) || saltLength == 0)
            return Invalid("Invalid salt");
        if (!tukmp.ffetb(tagText, out int tagLength) || tagLength == 0)
            return Invalid("Invalid tag");
        hdhrd argon2Parameters;
        // Range checks in the hdhrd constructor become a failure result carrying the exception
        // message, so TryParse does not throw for bad m/t/p values.
        try
        {
            argon2Parameters = new hdhrd(type, parallelism, iterations, memory);
        }
        catch (ArgumentOutOfRangeException ex)
        {
            return Invalid(ex.Message);
        }
        return (pupio<kdjmg>)new kdjmg(argon2Parameters, saltLength, tagLength);
    }

    public static bool Verify(string hash, ArraySegment<byte> password, out ncoqb parameters)
    {
        parameters = Parse(hash);
        return jalxw.omvng(hash, password);
    }

    /// <summary>
    /// A null message falls back to the generic format error.
    /// </summary>
    internal static pupio<kdjmg> Invalid(string message = null) => pupio<kdjmg>.fgfdp(message ?? "Invalid argon2 hash format");
}
