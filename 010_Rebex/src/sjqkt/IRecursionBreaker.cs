/*
 * Disposable contract for tracking nesting through Enter and Leave, reporting depth, and checking
 * or throwing on recursion.
 */
using System;
using Rebex.IO.FileSystem;
using Rebex.IO.FileSystem.Notifications;

namespace sjqkt
{
	internal interface IRecursionBreaker : IDisposable
	{
		void Leave();

		void ThrowIfRecursive(string value);

		bool IsRecursive();

		int GetDepth();

		void Enter();

		void ThrowIfRecursive();
	}
}
