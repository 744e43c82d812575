/*
 * Resolves certificate URIs into loaded certificate data wrapped in pupio results. tmrbc parses a
 * zuehg into a bcqzs, and mwswm loads the data and rejects certificates without a private key.
 * azzkp chains these two, and nrboz starts the chain from a string.
 */
using System;
using System.Linq;

namespace zalbenor;
public static class uivww
{
	public static pupio<bcqzs> tmrbc(zuehg uri)
	{
		if (!bcqzs.rryex(uri.ToString(), out var certStoreUri))
		{
			return pupio<bcqzs>.fgfdp($"Invalid certificate URI {uri}.");
		}

		return pupio<bcqzs>.atnmt(certStoreUri);
	}

	public static pupio<zmfez> mwswm(bcqzs certStoreUri, out bool certFileLoaded)
	{
		zmfez certData = default;
		xxznp ioParams = default;
		certFileLoaded = false;

		try
		{
			if (!certStoreUri.hgtgk(ref certData, ref ioParams))
			{
				// On a failed load, only the four listed jcvfd codes mark the file as loaded,
				// which lets kydfn prefer this certificate error over a private key error.
				certFileLoaded = ioParams.wwcsj is jcvfd.pqvlj or jcvfd.rbpzl or jcvfd.yiern or jcvfd.wipsj;
				return pupio<zmfez>.fgfdp($"Unable to load certificate from {certStoreUri}: {xxznp.uvnhj(ioParams.wwcsj)}");
			}

			// After hgtgk succeeds, the file counts as loaded even if the private key check below
			// then fails.
			certFileLoaded = true;

			if (certData.lkapn.pukdo)
			{
				return pupio<zmfez>.fgfdp("Certificate does not contain a private key.");
			}

			return pupio<zmfez>.atnmt(certData);
		}
		catch (ArgumentException argEx)
		{
			return pupio<zmfez>.fgfdp(argEx.Message);
		}
	}

	public static pupio<zmfez> azzkp(zuehg certFilePath, out bool certFileLoaded)
	{
		certFileLoaded = false;

		var certStoreUriResult = tmrbc(certFilePath);
		// pozrf carries the parse failure over to the zmfez result type.
		if (certStoreUriResult.pdumd) return certStoreUriResult.pozrf<zmfez>();
		var uri = certStoreUriResult.jezii();

		return mwswm(uri, out certFileLoaded);
	}

	public static pupio<zmfez> nrboz(string uri)
	{
		ArgumentNullException.ThrowIfNull(uri, nameof(uri));

		if (!zuehg.acald(uri, out var parsedUri))
		{
			return pupio<zmfez>.fgfdp($"Invalid URI.");
		}

		// This is the same key literal as kydfn.cbkfj.
		var uriWithPwd = parsedUri.qljpk("key");

		return azzkp(uriWithPwd, out _);
	}
}
