// Written from its callers (the "svc" and "/?" verb options of Rebex.SftpServer.Cli): no file declared it.
using Rebex.CmdParse;

namespace zalbenor;

/// <summary>
/// One word of a verb, as 044's Verb attribute that the parser reads: [SubCommand("svc")] with
/// [SubCommand("start", Index = 1)] matches the two-word command "svc start".
/// </summary>
public class SubCommandAttribute : VerbAttribute
{
    public SubCommandAttribute(string name) : base(name)
    {
    }
}
