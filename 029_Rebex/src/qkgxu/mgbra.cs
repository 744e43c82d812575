/*
 * Contract with a bool property, a yyzed property and a method that accepts dvgps.
 */
namespace qkgxu;

internal interface mgbra
{
	bool vqcgu { get; }

	void hcctj(dvgps value);

	yyzed mzviu { get; }
}
