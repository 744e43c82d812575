/*
 * File system extension reporting support and enablement, and switching its AccessMode.
 */
namespace xaaom {
	internal interface IExtendedFileSystem {
		bool IsSupported { get; }
		bool IsEnabled { get; }
		void SetAccessMode(xaaom.AccessMode mode);
	}
}
