/*
 * Parse error for a missing verb; it holds the same data as MissingRequiredVerbError, but its
 * message wraps the name in single quotes.
 */
namespace Rebex.CmdParse;

public class MissingVerbError : ParseError {
    private readonly string _verb;

    public MissingVerbError(string verb) {
        _verb = verb;
    }

    public string Verb {
        get {
            return _verb;
        }
    }

    public override string ToString() {
        return "Required verb '" + Verb + "' is missing";
    }

}
