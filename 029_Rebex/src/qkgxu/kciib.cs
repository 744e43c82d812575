/*
 * Extends csbaz and jtdoy with one method that takes a znxmx value.
 */
namespace qkgxu;

internal interface kciib : csbaz, jtdoy, global::System.IDisposable
{
	void itatj(znxmx value);
}
