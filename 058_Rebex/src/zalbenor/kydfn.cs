/*
 * Turns a path string into an ujlse key source and reports failures as quggc values instead of
 * throwing. huygl parses the path, rewrites it with qljpk, and classifies it. A cert: prefix or a
 * certificate extension goes through uivww, and a .key extension loads a private key. A directory
 * is loaded file by file through huygl again, and anything else is tried first as a private key
 * and then as a certificate.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

using Serilog;

namespace zalbenor;

public static class kydfn
{
	public const string addrx = "cert:";
	private const string PasswordKey = "password";
	internal const string cbkfj = "key";

	public static ujlse huygl(string path)
	{
		ArgumentNullException.ThrowIfNull(path, nameof(path));

		if (!zuehg.acald(path, out var uri)) return new quggc("Invalid path.");
		var uriWithData = uri.qljpk(cbkfj);

		var sourceHint = DetectSourceHint(uriWithData);
		return LoadFromSource(uriWithData, sourceHint);
	}

	private static ujlse LoadCertificate(zuehg uriWithData, out bool externalFileLoaded)
	{
		// This is assigned before the try block so that a failure before mwswm runs reports that
		// no file was loaded.
		externalFileLoaded = false;

		try
		{
			// get certificate data
			var certStoreUriResult = uivww.tmrbc(uriWithData);
			if (certStoreUriResult.pdumd) return new quggc(certStoreUriResult.pruck());
			var certStoreUri = certStoreUriResult.jezii();

			var loadCertFileResult = uivww.mwswm(certStoreUri, out var certFileLoaded);
			externalFileLoaded = certFileLoaded;

			if (loadCertFileResult.pdumd) return new quggc(loadCertFileResult.pruck());
			var certData = loadCertFileResult.jezii();

			var hashAlgorithm = new vibmo(loadCertFileResult.jezii());

			// eaajf selects the result: cevqg builds elmqp from the path and zfgcp, and acmqd
			// builds aiqgt holding the loaded data.
			switch (certStoreUri.eaajf)
			{
			case jagwi.cevqg:
				return new elmqp(uriWithData.xryca, certStoreUri.zfgcp, hashAlgorithm);
			case jagwi.acmqd:
				return new aiqgt(certStoreUri, certData, hashAlgorithm);
			default:
				// shouldn't happen, provided we updated code appropriately
				throw new NotSupportedException($"Location type {certStoreUri.eaajf} is not supported.");
			}
		}
		catch (ArgumentException argEx)
		{
			// Only ArgumentException becomes a quggc here; other exceptions propagate to the
			// caller.
			return new quggc(argEx.Message);
		}
	}

	private static ujlse LoadPrivateKey(zuehg uriWithData)
	{
		string[] allowedPrivateKeyMarks = { PasswordKey };
		// The only query key allowed is password, and the message names the first key that is not
		// allowed.
		if (uriWithData.Keys.Except(allowedPrivateKeyMarks).Any()) return new quggc($"Invalid key '{uriWithData.Keys.Except(allowedPrivateKeyMarks).First()}'.");

		if (!File.Exists(uriWithData.xryca)) return new quggc($"Could not find key file '{uriWithData.xryca}'.");

		try
		{
			var info = new FileInfo(uriWithData.xryca);

			// The size is checked before the file is read, so files over ujlse.MaxPemFileSize are
			// rejected without parsing.
			if (info.Length > ujlse.MaxPemFileSize)
			{
				return new quggc($"Key file '{uriWithData.xryca}' is too large.");
			}

			var password = uriWithData.GetValueOrDefault(PasswordKey);
			// A missing password is passed as an empty string, and cixyi is told whether a
			// non-empty password was supplied.
			var hashAlgorithm = new vibmo(uriWithData.xryca, password ?? string.Empty);

			return new cixyi(uriWithData.xryca, !string.IsNullOrEmpty(password), hashAlgorithm);
		}
		catch (CryptographicException ex)
		{
			return new quggc($"Could not read private key from '{uriWithData.xryca}': " + ex.Message);
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
		{
			return new quggc(ex.Message);
		}
		catch (Exception ex)
		{
			// Errors other than crypto and IO errors are also logged before being returned as a
			// quggc.
			Log.Error(ex, "Unexpected error while loading private key.");
			return new quggc(ex.Message);
		}
	}

	enum SourceHint
	{
		Folder,
		KeyFile,
		Certificate,
		Unknown,
	}

	private static SourceHint DetectSourceHint(zuehg uriWithData)
	{
		// The cert: prefix is matched case-insensitively and takes priority over the directory and
		// extension checks.
		if (uriWithData.xryca.StartsWith(addrx, StringComparison.OrdinalIgnoreCase))
		{
			return SourceHint.Certificate;
		}

		// A trailing separator counts as a folder even if the folder does not exist, and
		// LoadFromSource then reports the missing directory.
		if (Path.EndsInDirectorySeparator(uriWithData.xryca) || Directory.Exists(uriWithData.xryca))
		{
			return SourceHint.Folder;
		}

		// The extension is lower-cased first, so .PFX matches as well.
		return Path.GetExtension(uriWithData.xryca).ToLowerInvariant() switch
		{
			".p12" => SourceHint.Certificate,
			".pfx" => SourceHint.Certificate,
			".crt" => SourceHint.Certificate,
			".cer" => SourceHint.Certificate,
			".key" => SourceHint.KeyFile,
			_ => SourceHint.Unknown,
		};
	}

	private static ujlse LoadFromSource(zuehg uriWithData, SourceHint sourceHint)
	{
		switch (sourceHint)
		{
		case SourceHint.Folder:
			if (!Directory.Exists(uriWithData.xryca)) return new quggc($"Directory '{uriWithData.xryca}' does not exist.");
			// Each file goes back through huygl; failed or non-dfyvs results are dropped without a
			// message, and only files directly in the folder are listed.
			var objects = Directory
				.GetFiles(uriWithData.xryca)
				.Select(huygl)
				.OfType<dfyvs>()
				.ToArray();
			return new mmawa(uriWithData.xryca, objects);
		case SourceHint.KeyFile:
			return LoadPrivateKey(uriWithData);
		case SourceHint.Certificate:
			return LoadCertificate(uriWithData, out _);
		case SourceHint.Unknown:
			var privKey = LoadPrivateKey(uriWithData);
			if (privKey is dfyvs) return privKey; // dfyvs wins over quggc

			var certUri = LoadCertificate(uriWithData, out var privKeyFileLoaded);
			if (certUri is dfyvs) return certUri; // dfyvs wins over quggc

			// If both attempts fail, the certificate error is returned only when mwswm reported
			// the file as loaded; otherwise the private key error is returned.
			return privKeyFileLoaded ? certUri : privKey;
		default:
			throw new NotSupportedException();
		}
	}
}
