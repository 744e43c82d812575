/*
 * Public contract with one parameterless method that returns trsmr.
 */
namespace qkgxu;

public interface kewcm
{
	trsmr bpkdt();
}
