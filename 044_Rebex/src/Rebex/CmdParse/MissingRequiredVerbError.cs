/*
 * Parse error for an absent required verb, which the message names in angle brackets.
 */
namespace Rebex.CmdParse;

public class MissingRequiredVerbError : ParseError {
    private readonly string _verb;

    public MissingRequiredVerbError(string verb) {
        // No null check, so a null verb leaves the brackets empty in the message.
        _verb = verb;
    }

    public string Verb {
        get {
            return _verb;
        }
    }

    public override string ToString() {
        return "Required verb <" + Verb + "> is missing";
    }
}
