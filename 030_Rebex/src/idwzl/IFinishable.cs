/*
 * Lets a caller ask whether an object's work has finished.
 */
namespace idwzl
{
	internal interface IFinishable
	{
		bool IsFinished { get; }
	}
}
