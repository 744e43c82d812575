/*
 * Single-method interface; citpo accepts one qeeuq argument and returns nothing.
 */
namespace sjqkt;

internal interface budvb
{
	void citpo(qeeuq p0);
}
