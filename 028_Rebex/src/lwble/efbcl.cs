/*
 * Names two modes, laetc 0 and jvphs 1, which kufnp.fbhxe takes.
 */
namespace lwble
{
	internal enum efbcl {
		laetc,
		
		jvphs,
	}
}
