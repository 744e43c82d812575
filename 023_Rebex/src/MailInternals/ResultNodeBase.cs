/*
 * Abstract mail node that passes its context and options straight to NodeBase and requires
 * subclasses to produce a result.
 */
using NodeBase = Rebex.Mail.Internal.NodeBase;
using NodeContext = Rebex.Mail.Internal.NodeContext;
using NodeOptions = Rebex.Mail.Internal.NodeOptions;

namespace MailInternals
{
    internal abstract class ResultNodeBase : NodeBase
    {
        public ResultNodeBase(NodeContext context, NodeOptions options) : base(context, options)
        {
        }

        /// <summary>
        /// No default exists, so each concrete subclass must build its own NodeResult.
        /// </summary>
        public abstract NodeResult CreateResult();
    }
}
