/*
 * Members shared by gajtk and mjmau: riwta, fwvnf and mxmjt.
 */
namespace aymjo {
	using System.Net.Sockets;
	using System.Net.Security;

	internal interface owrsx {
		int riwta { get; }
		void fwvnf();
		void mxmjt();
	}
}
