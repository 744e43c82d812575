/*
 * Declares a single void method that takes a qyydu value.
 */
namespace qkgxu;

internal interface icwif
{
	void lylnm(qyydu value);
}
