/*
 * Parse error for an option that needed a value but got none; the message uses the option
 * attribute's declared name.
 */
using System;

namespace Rebex.CmdParse;

public class MissingOptionValueError : ParseError {

    private readonly OptionInfo _option;

    public MissingOptionValueError(OptionInfo option) {
        _option = option ?? throw new ArgumentNullException(nameof(option));
    }

    public OptionInfo Option {
        get {
            return _option;
        }
    }

    public override string ToString() {
        return "Value of option '" + Option.Attribute.Name + "' is missing";
    }


}
