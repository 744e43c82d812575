/*
 * Caches, once per input type, a default accept predicate that returns true for every input and
 * context.
 */
using System;
using Rebex.Networking.DataflowNodes;
using Rebex.Networking.DataflowNodes.Internal;

namespace Rebex.Networking.DataflowNodes.Internal.Utilities
{
	internal static class NodeUtilities
	{
		public static class Handlers<TInput>
		{
			public static readonly Func<TInput, InputNodeContext, bool> DefaultCanAcceptInputHandler = (input, context) => true;
		}
	}
}
