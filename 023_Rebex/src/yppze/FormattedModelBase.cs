/*
 * Abstract base that hands its model and formatting to cmpes and leaves building the gjgwk result
 * to subclasses.
 */
using estxi;
using sdqig;
using kpdox;
using jeyta;
using maobf;
using hbeed;
using yylsp;
namespace yppze
{
    internal abstract class FormattedModelBase : cmpes
    {
        /// <summary>
        /// Each concrete subclass decides how its result is produced.
        /// </summary>
        public abstract gjgwk CreateResult();
        public FormattedModelBase(lfggb model, pucwc formatting) : base(model, formatting)
        {
        }
    }
}
