/*
 * Name-keyed contract: uihxk returns an object for a name, and tmmca takes a name and a value.
 */
namespace egurq;

internal interface dirzx
{
	object uihxk(string name);

	void tmmca(string name, object value);
}
