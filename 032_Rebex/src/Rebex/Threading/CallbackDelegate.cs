using System;

namespace Rebex.Threading
{
	/// <summary>
	/// Represents method used to invoke progress notification in a thread-safe way.
	/// </summary>
	/// <typeparam name="T">Event argument type.</typeparam>
	internal delegate void CallbackDelegate<in T>(T arg) where T : EventArgs;
}
