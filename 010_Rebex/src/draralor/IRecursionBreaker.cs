/*
 * Disposable contract for recursion breakers; WithBreaker calls Enter and IsNested on its typed
 * form.
 */
using System;

namespace draralor
{
	internal interface IRecursionBreaker : IDisposable
	{
		void Enter();

		void Leave();

		int GetDepth();

		void Reset();

		void Fail(string message);

		bool IsNested();
	}
}
