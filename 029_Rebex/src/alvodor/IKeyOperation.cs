/*
 * A disposable two-step contract, Execute then Complete, with a separate IsSupported check for a
 * given qnlnc level.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace alvodor
{
	internal interface IKeyOperation : IDisposable
	{
		xautj Execute(krhrc buffer, qnlnc offset, piitq<AsymmetricKeyAlgorithm> key);

		xautj Complete(krhrc plaintext, rpkdj errors);

		bool IsSupported(qnlnc level);
	}
}
