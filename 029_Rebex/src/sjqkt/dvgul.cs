/*
 * Int-backed three-member enum, values 0 through 2, zmgde being the default.
 */
namespace sjqkt;

internal enum dvgul : int
{
	zmgde = 0,
	bifqu = 1,
	fvhkf = 2
}
