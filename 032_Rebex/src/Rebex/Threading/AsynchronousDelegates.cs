using System.ComponentModel;

namespace Rebex.Threading
{
	/// <summary>
	/// Represents the method that handles an asynchronous operation completion.
	/// </summary>
	/// <typeparam name="T">Event argument type.</typeparam>
	/// <param name="arg">Operation result.</param>
	internal delegate void AsyncCompletedDelegate<in T>(T arg) where T : AsyncCompletedEventArgs;
}
