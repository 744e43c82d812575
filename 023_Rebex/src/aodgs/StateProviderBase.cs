/*
 * Abstract base that passes constructor arguments unchanged to its parent; subclasses must
 * implement GetState.
 */
namespace aodgs
{
	internal abstract class StateProviderBase : icaec
    {
		public StateProviderBase(chuzt source, ghxsa options) : base(source, options)
		{

        }

        public abstract arhbv GetState();
    }
}
