/*
 * Parse error for an option name that matches no known option; the name is kept as given and must
 * be non-null.
 */
using System;

namespace Rebex.CmdParse;

public class UnknownOptionError : ParseError {
    private readonly string _option;

    public UnknownOptionError(string option) {
        _option = option ?? throw new ArgumentNullException(nameof(option));
    }

    public string Option {
        get {
            return _option;
        }
    }

    public override string ToString() {
        return "Option '" + Option + "' is not known";
    }
}
