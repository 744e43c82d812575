/*
 * Contract whose single method takes an IObservableFileSystemProvider to observe.
 */
namespace draralor
{
	internal interface IProviderObserver
	{
		void Observe(IObservableFileSystemProvider provider);
	}
}
