/*
 * Wraps node functions with recursion guards from a VfsRecursionPolicy. Each call of the returned
 * delegate builds a key from the node path, method name and current managed thread id. It then
 * creates a guard for that key and passes the guard, node, arguments and key to the delegate that
 * VfsRecursionPolicyHelper.ApplyPolicy built from the original function.
 */
using System;
using System.Threading;

using Rebex;

namespace Rebex.IO.FileSystem
{
	internal static class VfsNodeRecursionPolicyExtensions
	{
		const string RecursionKeyFormat = "[RecursionKey from VfsNodeRecursionPolicyExtensions] NodePath: {0} - Method: {1} - TID: {2}";

		#region NoArgs

		internal static Func<VfsNode, TR> GuardRecursion<TR>(
		  this Func<VfsNode, TR> fn,
		  string methodName,
		  Func<VfsNode, TR> nonRec,
		  VfsRecursionPolicy recPolicy)
		{
			var fn2 = VfsRecursionPolicyHelper.ApplyPolicy<VfsNode, TR>(fn, recPolicy);
			return (node =>
			{
				// Including the thread id gives the same path and method on two threads different
				// keys.
				var recKey = StringUtil.FormatInvariant(RecursionKeyFormat, node.VfsNodePath, methodName, Thread.CurrentThread.ManagedThreadId);
				var guard = recPolicy.CreateGuard<VfsNode, TR>(recKey, nonRec);
				return fn2(guard, node, recKey);
			});
		}

		internal static Func<VfsNode, TR> GuardRecursion<TR>(
		  this Func<VfsNode, TR> fn,
		  string methodName,
		  VfsRecursionPolicy recPolicy)
		{
			// Passes null as the nonRec fallback to CreateGuard.
			return fn.GuardRecursion<TR>(methodName, null, recPolicy);
		}

		#endregion

		#region SingleArg

		internal static Func<TNode, TA1, TR> GuardRecursion<TNode, TA1, TR>(
		  this Func<TNode, TA1, TR> fn,
		  string methodName,
		  VfsRecursionPolicy recPolicy)
		  where TNode : VfsNode
		{
			var fn2 = VfsRecursionPolicyHelper.ApplyPolicy<TNode, TA1, TR>(fn, recPolicy);
			return (node, arg1) =>
			{
				var recKey = StringUtil.FormatInvariant(RecursionKeyFormat, node.VfsNodePath, methodName, Thread.CurrentThread.ManagedThreadId);
				// Single-argument functions get a simple guard with no fallback function.
				var guard = recPolicy.CreateSimpleGuard<TNode, TR>(recKey);
				return fn2(guard, node, arg1, recKey);
			};
		}

		internal static Func<VfsNode, TA1, TR> GuardRecursion<TA1, TR>(
		  this Func<VfsNode, TA1, TR> fn,
		  string methodName,
		  VfsRecursionPolicy recPolicy)
		{
			return fn.GuardRecursion<VfsNode, TA1, TR>(methodName, recPolicy);
		}

		#endregion
	}
}
