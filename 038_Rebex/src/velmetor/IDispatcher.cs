/*
 * Runs an Action through Invoke.
 */
using System;

namespace velmetor
{
	internal interface IDispatcher
	{
		void Invoke(Action action);
	}
}
