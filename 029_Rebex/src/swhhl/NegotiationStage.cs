/*
 * Negotiation stages; value 3 is unused, with Completed at 4.
 */
namespace swhhl {
internal enum NegotiationStage {
	None = 0,
	Started = 1,
	InProgress = 2,
	Completed = 4,
	Failed = 5,
	Aborted = 6,
}
}
