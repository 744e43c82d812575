/*
 * Extends pctcd, exposing a jembp value and an int, muwow.
 */
namespace sjqkt;

internal interface dqtta : pctcd
{
	jembp dftfy { get; }

	int muwow { get; }
}
