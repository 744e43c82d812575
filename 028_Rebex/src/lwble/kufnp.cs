/*
 * Declares two bool flags and a fbhxe call that takes one of the two efbcl modes.
 */
namespace lwble
{
	internal interface kufnp {
		bool uavmq { get; }

		bool ogklt { get; }

		void fbhxe(efbcl mode);
	}
}
