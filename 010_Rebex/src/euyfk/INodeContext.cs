/*
 * Exposes a node's ddedo path, its hbaqk source, and its source and target znfpw nodes.
 */
#nullable disable

namespace euyfk;

internal interface INodeContext
{
    ddedo GetPath();

    hbaqk Source { get; }

    znfpw GetSourceNode();

    znfpw GetTargetNode();
}
