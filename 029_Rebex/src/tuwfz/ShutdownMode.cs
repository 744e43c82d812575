/*
 * Shutdown directions; Both is 3, numerically Receive (1) combined with Send (2).
 */
using System.Runtime.CompilerServices;

namespace tuwfz
{
	internal enum ShutdownMode
	{
		None,
		Receive,
		Send,
		Both
	}
}
