/*
 * Extends phxok with an rdvch state, an mfmob<int>, and calls that return a Task, void or qfjtk.
 */
namespace ipksn
{
	internal interface gicym : phxok
	{
		rdvch jipbh { get; }
		mfmob<int> ctjca { get; }
		System.Threading.Tasks.Task htdmh();
		void bxfqi();
		qfjtk jzqix();
	}
}
