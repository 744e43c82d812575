/*
 * Wraps a held value and records whether it has been marked as an error.
 */
namespace Rebex.FileSystem;

internal class ErrorTrackingHolder<T> : ValueHolder<T>
{
	public ErrorTrackingHolder(T value) : base(value)
	{
		ErrorSet = false;
	}

	public bool ErrorSet { get; private set; }

	public void MakeError()
	{
		ErrorSet = true;
	}
}
