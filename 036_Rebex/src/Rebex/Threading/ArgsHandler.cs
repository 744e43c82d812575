/*
 * Callback taking one argument whose type derives from EventArgs.
 */
using System;

namespace Rebex.Threading
{
	internal delegate void ArgsHandler<T>(T arg) where T : EventArgs;
}
