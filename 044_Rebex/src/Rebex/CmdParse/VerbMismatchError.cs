/*
 * Parse error holding the expected verb and the verb actually found; expected 'push' with actual
 * 'pull' gives: Unexpected verb 'pull' - expected 'push'.
 */
namespace Rebex.CmdParse;
public class VerbMismatchError : ParseError {
    private readonly string _expected;

    private readonly string _actual;

    public VerbMismatchError(string expected, string actual) {
        _expected = expected;
        _actual = actual;
    }

    public string Expected {
        get {
            return _expected;
        }
    }

    public string Actual {
        get {
            return _actual;
        }
    }

    public override string ToString() {
        return $"Unexpected verb '{Actual}' - expected '{Expected}'";
    }
}
