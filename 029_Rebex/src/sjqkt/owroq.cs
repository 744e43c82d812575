/*
 * Int-backed enum of six consecutive values, queee 0 through lvzrr 5.
 */
namespace sjqkt;

internal enum owroq : int
{
	queee = 0,
	dscnq = 1,
	qfotr = 2,
	cnsdj = 3,
	nexke = 4,
	lvzrr = 5
}
