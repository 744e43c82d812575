/*
 * Node kinds numbered one to three, with Unknown as the zero default.
 */
namespace xaaom {
	internal enum NodeType : int {
		Unknown = 0,
		Primary = 1,
		Secondary = 2,
		Tertiary = 3
	}
}
