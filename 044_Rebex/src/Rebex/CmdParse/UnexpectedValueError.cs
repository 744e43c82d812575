/*
 * Parse error for an unexpected value token, which the message shows in quotes; the constructor
 * throws on null.
 */
using System;

namespace Rebex.CmdParse;
public class UnexpectedValueError : ParseError {
    private readonly string _value;

    public UnexpectedValueError(string value) {
        _value = value ?? throw new ArgumentNullException(nameof(value));
    }

    public string Value {
        get {
            return _value;
        }
    }

    public override string ToString() {
        return "Unexpected value '" + Value + "'";
    }
}
