/*
 * Disabled is zero and so the default; Enabled is 1.
 */
namespace ojdnq;
public enum OnOffMode
{
	Disabled = 0,
	Enabled = 1,
}
