/*
 * Maps qeihj paths to yomvp nodes, singly or in bulk, with generic TNode variants limited to class
 * yomvp types, plus bool tests and a truhk from ulnkn.
 */
using System.Collections.Generic;

namespace egurq;

internal interface ejboh
{
	IEnumerable<yomvp> mlqtk(IEnumerable<qeihj> paths);

	IEnumerable<TNode> iffnp<TNode>(IEnumerable<qeihj> paths) where TNode : class, yomvp;

	yomvp llwjj(qeihj path);

	TNode znncl<TNode>(qeihj path) where TNode : class, yomvp;

	bool bhvfm(qeihj path);

	bool iklft(yomvp node);

	truhk ulnkn();
}
