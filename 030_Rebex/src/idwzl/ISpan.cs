/*
 * A span given by its Start and Length.
 */
namespace idwzl
{
	internal interface ISpan
	{
		int Start { get; }
		int Length { get; }
	}
}
