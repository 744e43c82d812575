/*
 * Declares how edewi paths are evaluated against xhjzx nodes: a sequence of steps yields many
 * results and a single step yields one, with generic overloads that narrow results to a class type
 * TNode.
 */
using System.Collections.Generic;

namespace orajx
{
	internal interface INodePathEvaluator
	{
		IEnumerable<xhjzx> Evaluate(IEnumerable<edewi> path);

		IEnumerable<TNode> Evaluate<TNode>(IEnumerable<edewi> path) where TNode : class, xhjzx;

		xhjzx EvaluateFirst(edewi path);

		TNode EvaluateFirst<TNode>(edewi path) where TNode : class, xhjzx;

		bool IsValid(edewi path);

		bool Matches(xhjzx node);

		timyv GetRelativeEvaluator();
	}
}
