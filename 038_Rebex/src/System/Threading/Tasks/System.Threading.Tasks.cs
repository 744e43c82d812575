#if NETFRAMEWORK
using System.Runtime.CompilerServices;
#endif
// ReSharper disable ArrangeThisQualifier


namespace System.Threading.Tasks
{
	internal enum TaskStatus : int
	{
		Created = 0,
		WaitingForActivation = 1,
		WaitingToRun = 2,
		Running = 3,
		RanToCompletion = 5,
		Canceled = 6,
		Faulted = 7,
	}
}
