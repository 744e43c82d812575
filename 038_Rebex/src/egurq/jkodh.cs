/*
 * Mutable struct pairing a string with a bool; its default holds null and false.
 */
namespace egurq;

internal struct jkodh
{
	public string lnirg;

	public bool jjfwf;
}
