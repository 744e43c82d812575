/*
 * Flags enum of four power-of-two options, combinable with bitwise OR.
 */
using System;

namespace xaaom {
	[Flags]
	internal enum CredentialCheckOptions {
		None = 0,
		Option1 = 1,
		Option2 = 2,
		Option4 = 4,
		Option8 = 8
	}
}
