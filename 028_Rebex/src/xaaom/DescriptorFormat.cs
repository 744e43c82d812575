/*
 * Byte-backed format numbers one to five; zero names no member.
 */
namespace xaaom {
	internal enum DescriptorFormat:byte {
		Format1 = 1,
		Format2 = 2,
		Format3 = 3,
		Format4 = 4,
		Format5 = 5
	}
}
