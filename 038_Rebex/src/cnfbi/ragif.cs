/*
 * Marker struct; converting it to any arnqg yields the empty instance.
 */
namespace cnfbi;

[System.Diagnostics.DebuggerStepThrough]
struct ragif {
	public static readonly ragif hbswq = new ragif();
}
