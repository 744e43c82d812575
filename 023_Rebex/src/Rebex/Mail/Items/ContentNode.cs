/*
 * Abstract node type; subclasses supply Content, which the GetContent override returns.
 */
namespace Rebex.Mail.Items;
internal abstract class ContentNode : NodeBase
{
    public ContentNode(NodeContainer parent, NodeProperties properties) : base(parent, properties) { }
    public abstract NodeContent Content { get; }
    /// <summary>
    /// GetContent simply returns Content.
    /// </summary>
    public override NodeContent GetContent() => Content;
}
