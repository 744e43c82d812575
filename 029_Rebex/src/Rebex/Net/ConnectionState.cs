/*
 * Three connection states numbered from zero, so an uninitialized value reads as Idle.
 */
using System.Runtime.CompilerServices;

namespace Rebex.Net
{
	internal enum ConnectionState : int
	{
		Idle,
		Active,
		Closed
	}
}
