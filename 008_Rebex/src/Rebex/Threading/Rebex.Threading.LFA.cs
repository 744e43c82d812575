/*
 * Generic one-argument handler whose argument type must derive from EventArgs.
 */
using System;

namespace Rebex.Threading
{
	internal delegate void LFA<T>(T arg) where T : EventArgs;
}
