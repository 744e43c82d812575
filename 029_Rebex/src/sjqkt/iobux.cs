/*
 * Read-write properties of several types, including a nullable int gmxkh and a read-only pecot of
 * dnfsv, plus two parameterless bool methods.
 */
using Rebex.Net;

namespace sjqkt;

internal interface iobux
{
	ogsvz<ndfbd> ytgvu { get; set; }

	ogsvz<TlsCipher> inisz { get; set; }

	pecot<dnfsv> rholw { get; }

	dnfsv vlpfo { get; set; }

	bool tdzhx { get; }

	string xmfxo { get; set; }

	cwyql<byte> qsuzu { get; set; }

	int tyfoe { get; set; }

	int? gmxkh { get; set; }

	bool wzfws();

	bool sjjlh();
}
