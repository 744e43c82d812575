/*
 * Public enum with explicit values 1 to 4; zero has no name.
 */
namespace egurq;

public enum mtqfq
{
	nedua = 1,
	nhfza = 2,
	tkzub = 3,
	tlczu = 4
}
