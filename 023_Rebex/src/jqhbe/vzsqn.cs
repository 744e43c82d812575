/*
 * Abstract layer over bgjuy whose kkhci override returns the feknh each subclass exposes through
 * aomff.
 */
#pragma warning disable 1591
#pragma warning disable 419 // Cannot resolve ambiguous reference, for documentation

namespace jqhbe
{
    internal abstract class vzsqn : bgjuy
    {
        public vzsqn(
            cypif owner,
            qqkbf settings)
            : base(owner, settings)
        {
        }

        public override feknh kkhci()
        {
            // The property is read each time this runs, so a computing getter is evaluated again
            // per call.
            return this.aomff;
        }

        public abstract feknh aomff { get; }
    }
}
