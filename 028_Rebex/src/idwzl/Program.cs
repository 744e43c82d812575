/*
 * Declares gpjnw. It extends the jktmd file-system contract with riszo, which opens a path with an
 * eeazz mode and rtchs access and returns a yxezf. ppmwp.nkijj returns this type, and cmkdc
 * implements it.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
#pragma warning disable CS0169 // Field is never used
#pragma warning disable CS0414 // Field is assigned but its value never used
#pragma warning disable CS0649 // Field is never assigned
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.

namespace idwzl {
    using Rebex.IO;
    using AM = Rebex.Net.Servers.AuthenticationMethods;

	internal interface gpjnw : jktmd
	{
		yxezf riszo(string path, eeazz mode, rtchs access);
	}
}
