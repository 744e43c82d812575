/*
 * Parse error raised when an option is given under a name other than its canonical one; it keeps
 * both names for the message.
 */
using System;

namespace Rebex.CmdParse;

public class NonCanonicalOptionNameError : ParseError {

    private readonly string _canonicalName;

    private readonly string _usedName;

    /// <summary>
    /// Both names must be non-null, otherwise ArgumentNullException is thrown.
    /// </summary>
    public NonCanonicalOptionNameError(string canonicalName, string usedName) {
        _canonicalName = canonicalName ?? throw new ArgumentNullException(nameof(canonicalName));
        _usedName = usedName ?? throw new ArgumentNullException(nameof(usedName));
    }

    public string CanonicalName {
        get { return _canonicalName; }
    }

    public string UsedName {
        get { return _usedName; }
    }

    public override string ToString() {
        // For canonical 'verbose' and used 'Verbose' this gives: Option 'verbose' not in canonical
        // form. Supplied name was 'Verbose'.
        return $"Option '{CanonicalName}' not in canonical form. Supplied name was '{UsedName}'.";
    }


}
