/*
 * Abstract base that passes its context and session to the base class.
 */
namespace vpgeh
{
    internal abstract class SessionOperation : dvmdh
    {

        /// <summary>
        /// Each concrete subclass supplies its own result object.
        /// </summary>
        public abstract pxrcj CreateResult();


        public SessionOperation(oevzi ctx, ertdy session) : base(ctx, session)
        {

        }


    }
}
