/*
 * Place of a node in the tree; Root is 0 and is the default.
 */
namespace ollck;

internal enum NodeKind
{
	Root,

	Branch,

	Leaf
}
