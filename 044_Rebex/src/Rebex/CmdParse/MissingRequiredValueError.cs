/*
 * Parse error for a required positional value that was not supplied, identified by its value
 * attribute.
 */
using System;

namespace Rebex.CmdParse;
public class MissingRequiredValueError : ParseError {
    private readonly ValueAttribute _attribute;

    public MissingRequiredValueError(ValueAttribute attr) {
        _attribute = attr ?? throw new ArgumentNullException(nameof(attr));
    }

    public ValueAttribute Attribute {
        get {
            return _attribute;
        }
    }

    public override string ToString() {
        return "Required value <" + Attribute.Name + "> is missing";
    }
}
