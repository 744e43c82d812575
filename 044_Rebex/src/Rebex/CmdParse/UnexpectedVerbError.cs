/*
 * Parse error naming an unexpected verb; the constructor stores its parameter as Verb without a
 * null check.
 */
namespace Rebex.CmdParse;

public class UnexpectedVerbError : ParseError {
    private readonly string _verb;

    public UnexpectedVerbError(string value) {
        _verb = value;
    }

    public string Verb {
        get {
            return _verb;
        }
    }

    public override string ToString() {
        return "Unexpected verb '" + Verb + "'";
    }
}
