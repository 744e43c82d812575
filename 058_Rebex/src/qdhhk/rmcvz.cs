// Written from its callers (ommjr, ConsolePrompt): what ommjr's scopes can stand in for. zllqn is the password:
// while it is in scope, ConsolePrompt's secret and new-password prompts give ommjr's value without reading keys.
namespace qdhhk;

public enum rmcvz
{
    zllqn,
}
