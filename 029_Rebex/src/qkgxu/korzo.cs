/*
 * Disposable contract that accepts byte data through pvfnx. It exposes two xujys properties, a
 * hashing algorithm id and a bxzok, and csejd returns another korzo.
 */
using Rebex.Security.Cryptography;

namespace qkgxu;

internal interface korzo : global::System.IDisposable
{
	xujys qypwe { get; }

	HashingAlgorithmId rusbz { get; }

	bxzok mefln { get; }

	void pvfnx(yycjl<byte> data);

	xujys sazrv { get; }

	korzo csejd();
}
