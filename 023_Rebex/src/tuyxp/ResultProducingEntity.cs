/*
 * Abstract base adding one obligation to znzry: subclasses must build an auest result.
 */
using Rebex;

namespace tuyxp
{
    internal abstract class ResultProducingEntity : znzry
    {
        public ResultProducingEntity(
            yohaf context,
            dlqxp data
        )
            : base(context, data) { }

        public abstract auest CreateResult();
    }
}
