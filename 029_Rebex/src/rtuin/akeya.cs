using System;
using System.Resources;
using System.Runtime.CompilerServices;

namespace rtuin
{
	/// <summary>
	/// Converts an argument of type <typeparamref name="T0"/> to a result of type <typeparamref name="T1"/>.
	/// </summary>
	/// <returns>Object</returns>
	/// <param name="arg">argument</param>
	internal delegate T1 akeya<T0, T1>(T0 arg);
}
