/*
 * Six negotiation states numbered from 0 to 5 in order.
 */
namespace bovsh
{
	public enum NegotiationState
	{
		State0,
		State1,
		State2,
		State3,
		State4,
		State5
	}
}
