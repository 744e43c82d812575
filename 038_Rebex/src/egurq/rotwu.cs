/*
 * Public enum of six implicit values, pctkz 0 to sdcky 5.
 */
namespace egurq;

public enum rotwu
{
	pctkz,
	iwrqd,
	vrbwu,
	najgd,
	lgrnr,
	sdcky
}
