/*
 * Generic single-argument callback whose argument must derive from EventArgs.
 */
using System;
namespace Rebex.Zip
{
	internal delegate void EventCallback<T>(T arg) where T : EventArgs;
}
