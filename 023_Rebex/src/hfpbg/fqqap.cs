/*
 * Makes wyxiw return whatever the abstract eliof property yields, so each subclass supplies that
 * xgubj value.
 */
using Rebex.Mail;

namespace hfpbg
{
    internal abstract class fqqap : sqtid
    {
        public abstract xgubj eliof { get; }

        public fqqap(qhajy owner, rgbwa context)
            : base(owner, context)
        {
        }

        public override xgubj wyxiw()
        {
            return eliof;
        }
    }
}
