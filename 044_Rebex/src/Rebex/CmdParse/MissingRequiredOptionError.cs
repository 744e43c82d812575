/*
 * Parse error reporting that a required option is absent from the command line.
 */
namespace Rebex.CmdParse;

public class MissingRequiredOptionError : ParseError {
    private readonly OptionInfo _option;

    public MissingRequiredOptionError(OptionInfo option) {
        _option = option;
    }

    public OptionInfo Option {
        get {
            return _option;
        }
    }

    public override string ToString() {
        // Reads Option.Attribute.Name, so Option must be non-null when the message is built.
        return "Required option '" + Option.Attribute.Name + "' is missing.";
    }
}
