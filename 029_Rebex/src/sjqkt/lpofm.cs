/*
 * Int-backed enum of three consecutive values, ghcsc 0 through ibnml 2.
 */
namespace sjqkt;

internal enum lpofm : int
{
	ghcsc = 0,
	uvhbq = 1,
	ibnml = 2
}
