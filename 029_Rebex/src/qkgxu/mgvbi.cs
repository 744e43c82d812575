/*
 * Contract that pairs a parameterless bool method with a trsmr property.
 */
namespace qkgxu;

internal interface mgvbi
{
	bool peyiw();

	trsmr vukzp { get; }
}
