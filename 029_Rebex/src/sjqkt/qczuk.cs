/*
 * Disposable certificate operations: wqbtp and wmniz map a CertificateChain to cwyql<hedfk>, while
 * xolen, maxjj and fyfva return ogsvz<CertificateChain>, alongside rakle-based bool checks and a
 * TlsCertificateAcceptance result.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace sjqkt;

internal interface qczuk : IDisposable
{
	cwyql<hedfk> wqbtp(CertificateChain p0, psuof p1);

	cwyql<hedfk> wmniz(CertificateChain p0);

	hvlht eyjaf(Certificate p0, IEnumerable<rakle> p1, cwyql<byte> p2, jlxcr p3);

	ogsvz<CertificateChain> xolen(cwyql<hedfk> p0);

	/// <summary>
	/// bcqxv takes a certificate, two byte buffers, a rakle and a jlxcr; eyjaf takes the same jlxcr
	/// type.
	/// </summary>
	bool bcqxv(Certificate p0, cwyql<byte> p1, rakle p2, cwyql<byte> p3, jlxcr p4);

	ogsvz<CertificateChain> maxjj(cwyql<DistinguishedName> p0);

	ogsvz<CertificateChain> fyfva(cwyql<CertificateChain> p0, cwyql<rakle> p1, cwyql<rakle> p2);

	TlsCertificateAcceptance wftrw(CertificateChain p0, lqjkj p1);

	bool sxxor(rakle p0);

	bool hkzme(CertificateChain p0, rakle p1);
}
