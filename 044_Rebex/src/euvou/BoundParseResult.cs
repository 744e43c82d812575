/*
 * An nvrfd result that also carries its BindingResult; the parameterless form passes null to the
 * base and leaves Binding null.
 */
using Rebex.CmdParse;

namespace euvou
{
    public class BoundParseResult : nvrfd
    {
        private readonly BindingResult binding;

        public BoundParseResult() : base(null)
        {
        }

        public BoundParseResult(BindingResult bindingResult, object instance) : base(instance)
        {
            this.binding = bindingResult;
        }

        public BindingResult Binding => this.binding;
    }
}
