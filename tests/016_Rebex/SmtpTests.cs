using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;
using Rebex.Security.Certificates;
using Xunit;

namespace Tests.Part016;

// The SMTP client's licence check (the tests of its jobs against postfix are not in yet: see the README's "Not yet").
public class SmtpTests
{
	// Smtp's constructor checks the SMTP product's licence first; none is given here, so it refuses.
	[Fact]
	public void ConstructingIsRefusedWithoutLicence()
	{
		var ex = Assert.ThrowsAny<Exception>(() => new Smtp());
		Assert.Equal(przdo.syofb.fcmdz("Smtp").Message, ex.Message);
	}
}
