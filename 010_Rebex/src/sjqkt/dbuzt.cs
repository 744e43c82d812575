/*
 * Node contract whose qdphk store mnvtl uses to hold the mount-context flag.
 */
namespace sjqkt
{
	internal interface dbuzt
	{
		atzyw aoxen();

		gbwxv qdphk { get; }

		atzyw cryns();

		kpyfk bpakg();
	}
}
