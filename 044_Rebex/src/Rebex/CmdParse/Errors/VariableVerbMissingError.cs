/*
 * Error carrying a required verb's name, which ToString wraps in angle brackets.
 */
namespace Rebex.CmdParse.Errors;

public class VariableVerbMissingError : IError
{
    public VariableVerbMissingError(string verb) => Verb = verb;

    public string Verb { get; }

    public override string ToString() => $"Required verb <{Verb}> is missing";
}
