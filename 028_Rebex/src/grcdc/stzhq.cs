/*
 * Interface with two bool properties and bscbb, which takes a psqll value.
 */
namespace grcdc
{
	internal interface stzhq
	{
		bool ijpst { get; }

		bool iabie { get; }

		void bscbb(psqll mode);
	}
}
