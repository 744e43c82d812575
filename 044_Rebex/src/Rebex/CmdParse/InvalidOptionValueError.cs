/*
 * Parse error for an option whose supplied value was rejected; it keeps the option, the token that
 * named it and the raw value text.
 */
using System;

namespace Rebex.CmdParse;

public class InvalidOptionValueError : ParseError {

    private readonly OptionInfo _option;

    private readonly Token _token;

    private readonly string _value;

    /// <summary>
    /// The option and the token must be non-null, but the value may be null, in which case the
    /// message ends with nothing after the colon.
    /// </summary>
    public InvalidOptionValueError(Token token, OptionInfo option, string value) {
        _option = option ?? throw new ArgumentNullException(nameof(option));
        _token = token ?? throw new ArgumentNullException(nameof(token));
        _value = value;
    }

    public OptionInfo Option {
        get { return _option; }
    }

    public Token Token {
        get {
            return _token;
        }
    }

    public string Value {
        get {
            return _value;
        }
    }
    public override string ToString() {
        // Uses the token text, so the name appears as the user typed it.
        return "Unexpected value for option " + Token.Text + ": " + Value;
    }

}
