/*
 * Builds, signs, encodes, decodes and checks a CMS signed-data message, and parses and verifies an
 * SPKAC public key and challenge. xxxoq keeps the signed-data parts in fields, with
 * digestAlgorithms and digests as index-aligned parallel lists. The tsujt decoder fills those
 * fields through the xlbgj callbacks: ecuha hands out a target per element index, and hkgcg then
 * derives content, digests and signer bindings. wgofq picks the version and writes the parts back.
 * The usual order is to set content, sign with rsvfc or okqva, then encode with picml or kbpcd; or
 * to load with nnfub or tjnis and then validate. yqswp and azpou decode the two SPKAC layers, and
 * wbdsi checks the signature before it compares the challenge.
 */
namespace tzguv;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;
using System.IO;

/// <summary>
/// Every field below is marked NonSerialized, so serialization keeps none of this class's own
/// state.
/// </summary>
[Serializable]
public class xxxoq : whgme, xlbgj
{
	[NonSerialized]
	qrpxo version;

	[NonSerialized]
	ydkun digestAlgorithms;

	/// <summary>
	/// Holds the hash for digestAlgorithms[i] at index i; zabqj, hkgcg, picml and the tnxku setter
	/// all add or remove in both lists together to keep them aligned.
	/// </summary>
	[NonSerialized]
	ArrayList digests;

	[NonSerialized]
	xlhnp contentInfo;

	internal wizuq eegtq
	{
		get { return contentInfo.nqdfo.tjnat; }
	}

	[NonSerialized]
	oiubl certificates;

	[NonSerialized]
	vvoph includeOption;

	public vvoph bbyrk
	{
		get { return includeOption; }
		set { includeOption = value; }
	}

	[NonSerialized]
	qrvno crls;

	[NonSerialized]
	xzplx signers;

	[NonSerialized]
	hzyww content;

	[NonSerialized]
	bool detached;

	[NonSerialized]
	ghshs outerContentInfo;

	[NonSerialized]
	opmxf certificateFinder;

	public opmxf iyyky
	{
		get { return certificateFinder; }
		// Rebinds every signer's certificate through a store built from the current certificates;
		// assigning the same finder returns early and skips that work.
		set
		{
			if (certificateFinder == value)
				return;
			certificateFinder = value;
			using (vskma store = vskma.hmugg(certificates))
			{
				using (IEnumerator<nqkky> signerEnumerator = signers.ssvkn())
				{
					while (signerEnumerator.MoveNext())
					{
						signerEnumerator.Current.mtqqo(store, certificateFinder);
					}
				}
			}
		}
	}

	[NonSerialized]
	bool extraOption;

	public bool nzhdw
	{
		get { return extraOption; }
		set { extraOption = value; }
	}

	[NonSerialized]
	bool indefiniteLength;

	public bool xupxj
	{
		get { return indefiniteLength; }
		set { indefiniteLength = value; }
	}

	[NonSerialized]
	bool decoderOption;

	public bool hwnkj
	{
		get { return decoderOption; }
		set { decoderOption = value; }
	}

	public oiubl ybvkw
	{
		get { return certificates; }
	}

	public qrvno peuyj
	{
		get { return crls; }
	}

	public xzplx weltm
	{
		get { return signers; }
	}

	public hzyww tnxku
	{
		get { return content; }
		set
		{
			// Throws as soon as any signer reports gpgrq, so content cannot change under a
			// completed signature.
			for (int i = 0; i < signers.Count; i++)
			{
				if (signers[i].gpgrq)
					throw new CryptographicException("Cannot change content of a message that was already signed.");
			}
			// The content info is rebuilt with the detached flag as it is now; changing smoar
			// later does not rebuild it, but wgofq reads detached again when writing.
			contentInfo = new xlhnp(value, detached);
			content = value;
			// Both lists are cleared so zabqj hashes the new content instead of returning digests
			// of the old one.
			digestAlgorithms.pnlnd.Clear();
			digests.Clear();
		}
	}

	public bool smoar
	{
		get { return detached; }
		set { detached = value; }
	}

	/// <summary>
	/// Returns the cached digest when an entry with the same rgmcf.xtwrs exists. Otherwise it
	/// hashes with a new qnbce built from that rgmcf and records it only when store is true. Two
	/// signers using the same algorithm therefore share one entry, and hashing runs once.
	/// </summary>
	internal byte[] zabqj(qnbce algorithm, bool store)
	{
		byte[] hash;
		for (int i = 0; i < digestAlgorithms.Count; i++)
		{
			if (algorithm.rgmcf.xtwrs == digestAlgorithms[i].rgmcf.xtwrs)
				return (byte[])digests[i];
		}
		// The new instance carries only the caller's rgmcf, so the stored entry does not keep the
		// caller's other settings.
		algorithm = new qnbce(algorithm.rgmcf, new cknxa().bbhma());
		hash = ComputeDigest(algorithm);
		if (store)
		{
			digestAlgorithms.Add(algorithm);
			digests.Add(hash);
		}
		return hash;
	}

	byte[] ComputeDigest(qnbce algorithm)
	{
		// Returns null instead of throwing when the algorithm id has no mapping or innwl.htlez
		// rejects it.
		HashingAlgorithmId algorithmId = algorithm.httdf(false);
		if (algorithmId == default(HashingAlgorithmId) || !innwl.htlez(algorithmId))
			return null;
		if (content == null)
			throw new InvalidOperationException("No content was associated yet.");
		innwl hashAlgorithm = new innwl(algorithmId);
		byte[] hash;
		using (exfwz hasher = hashAlgorithm.rtmzx())
		{
			// Content is streamed chunk by chunk through the bceny callback, so only count bytes
			// of each buffer are hashed.
			content.bceny(delegate(byte[] buffer, int count)
			{
				hasher.dilaq(buffer, 0, count);
			});
			hash = hasher.rjgpl();
		}
		return hash;
	}

	public void rsvfc()
	{
		cxvrv(default(uvilx), zhtxp.sseff);
	}

	public void okqva(uvilx options)
	{
		cxvrv(options, zhtxp.sseff);
	}

	/// <summary>
	/// Skips signers that already report gpgrq, so repeated calls only sign newly added signers.
	/// </summary>
	internal void cxvrv(uvilx options, zhtxp mode)
	{
		for (int i = 0; i < signers.Count; i++)
		{
			if (signers[i].gpgrq)
				continue;
			signers[i].bmuxu(options, mode);
		}
	}

	public zzdud jiamx()
	{
		return dpgxq(false, llzbb.wdgcc, druvl.alqlw, zhtxp.sseff);
	}

	public zzdud cisrq(bool verifySignatureOnly, llzbb validationOptions)
	{
		return dpgxq(verifySignatureOnly, validationOptions, druvl.alqlw, zhtxp.sseff);
	}

	public zzdud mzvrb(bool verifySignatureOnly, llzbb validationOptions, druvl revocationOptions)
	{
		return dpgxq(verifySignatureOnly, validationOptions, revocationOptions, zhtxp.sseff);
	}

	internal zzdud dpgxq(bool verifySignatureOnly, llzbb validationOptions, druvl revocationOptions, zhtxp mode)
	{
		// An unsigned message cannot be validated; it throws rather than reporting Valid.
		if (signers.Count == 0)
			throw new CryptographicException("The message is not signed by any signers.");
		// Starts from Valid and folds every signer's result in with hocwa, so every signer is
		// checked even after one has failed.
		zzdud result = new zzdud(SignatureValidationStatus.Valid);
		using (IEnumerator<nqkky> signerEnumerator = signers.ssvkn())
		{
			while (signerEnumerator.MoveNext())
			{
				zzdud signerResult = signerEnumerator.Current.bobdg(verifySignatureOnly, validationOptions, revocationOptions, mode);
				result.hocwa(signerResult);
			}
		}
		return result;
	}

	void xlbgj.nilog(xkjxt tag, bool constructed, int index)
	{
		// Passes the expected fcdgo tag and the tag actually read to tsujt.xjvyx.
		tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
	}

	xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
	{
		// Indices 0 to 3 are the fixed elements; the two indices above 0xFFFF are the optional
		// certificates and CRLs, wrapped in dltpa with 0 and 1 just as wgofq writes them.
		switch (index)
		{
			case 0x00000000:
				return version;
			case 0x00000001:
				return digestAlgorithms;
			case 0x00000002:
				// A fresh content info is made per decode, while version, digestAlgorithms,
				// certificates and signers fill the objects created by Reset.
				contentInfo = new xlhnp();
				return contentInfo;
			case 0x00010000:
				return new dltpa(certificates, 0, xkjxt.thsgm);
			case 0x00010001:
				crls = new qrvno();
				return new dltpa(crls, 1, xkjxt.thsgm);
			case 0x00000003:
				return signers;
		}
		return null;
	}

	void xlbgj.bgiyw(byte[] buffer, int offset, int count)
	{
	}

	void xlbgj.hkgcg()
	{
		wfylh encapsulatedContent = contentInfo.fywnk();
		// No encapsulated content means a detached message. Content must already be set, or an
		// empty hzyww stands in, and its type must match the declared type.
		if (encapsulatedContent == null)
		{
			if (content == null)
				content = new hzyww();
			if (content.igcwg.xtwrs != contentInfo.nqdfo.tjnat.xtwrs)
				throw new CryptographicException("Detached content type does not correspond to encapsulated content type.");
			detached = true;
		}
		else
		{
			detached = false;
			content = new hzyww(contentInfo.nqdfo.tjnat, encapsulatedContent);
		}
		// Digests are computed in algorithm order so digests lines up with digestAlgorithms by
		// index.
		for (int i = 0; i < digestAlgorithms.Count; i++)
		{
			qnbce algorithm = digestAlgorithms[i];
			byte[] hash = ComputeDigest(algorithm);
			digests.Add(hash);
		}
		using (vskma store = vskma.hmugg(certificates))
		{
			using (IEnumerator<nqkky> signerEnumerator = signers.ssvkn())
			{
				while (signerEnumerator.MoveNext())
				{
					nqkky signer = signerEnumerator.Current;
					// Each signer is bound to this message first, then resolves its certificate
					// from the decoded certificates through certificateFinder.
					signer.xnnes(this);
					signer.mtqqo(store, certificateFinder);
				}
			}
		}
	}

	void xlbgj.wgofq(nlmwj writer)
	{
		int level;
		// The version is 3 when the content type is not the id-data type, or when any signer's
		// woruu is 3; otherwise it is 1.
		if (contentInfo.nqdfo.tjnat.xtwrs != "1.2.840.113549.1.7.1")
		{
			level = 3;
		}
		else
		{
			level = 1;
			using (IEnumerator<nqkky> signerEnumerator = signers.ssvkn())
			{
				while (signerEnumerator.MoveNext())
				{
					if (signerEnumerator.Current.woruu == 3)
					{
						level = 3;
						break;
					}
				}
			}
		}
		version = new qrpxo(level);
		// Detached or absent content is left out of the encoded content info.
		if (detached || content == null)
		{
			contentInfo.zoqzf(null);
		}
		else
		{
			contentInfo.zoqzf(content.wfrmc());
		}
		ArrayList values = new ArrayList();
		values.Add(version);
		values.Add(new sbvwq(digestAlgorithms));
		values.Add(contentInfo);
		// Empty certificate and CRL sets are omitted entirely rather than written as empty.
		if (certificates != null && certificates.Count > 0)
			values.Add(new dltpa(certificates, 0, xkjxt.thsgm));
		if (crls != null && crls.Count > 0)
			values.Add(new dltpa(crls, 1, xkjxt.thsgm));
		values.Add(new sbvwq(signers));
		writer.obqao(xkjxt.fcdgo, values);
	}

	System.IO.Stream CreateDecoder()
	{
		// Reset unbinds and discards earlier signers and collections; content and detached
		// survive, which lets detached content set beforehand be matched in hkgcg.
		Reset(null);
		tsujt decoder = new tsujt(outerContentInfo);
		decoder.kqzib = true;
		decoder.ahzsp = decoderOption;
		return decoder;
	}

	public void nnfub(byte[] encodedMessage)
	{
		if (encodedMessage == null)
			throw new ArgumentNullException("encodedMessage");
		System.IO.Stream decoder = CreateDecoder();
		// Bytes are pushed into the decoder stream, and Close completes the decoding.
		decoder.Write(encodedMessage, 0, encodedMessage.Length);
		decoder.Close();
	}

	public byte[] kbpcd()
	{
		zxqzi output = new zxqzi();
		picml(output);
		return output.xxqss();
	}

	public static bool cpaij(byte[] data, int offset, int count)
	{
		// Parses only the outer content info and reports whether its type is the signed-data type,
		// without decoding the rest.
		if (!tsujt.cieis(data, offset, count))
			return false;
		ghshs info = new ghshs(true);
		tsujt.mufbx(info, data, offset, count);
		return info.dkisp.xtwrs == "1.2.840.113549.1.7.2";
	}

	public void tjnis(System.IO.Stream input)
	{
		if (input == null)
			throw new ArgumentNullException("input");
		System.IO.Stream decoder = CreateDecoder();
		// The decoder may be wrapped by whgme.jllzh with the "CMS" label before copying; the
		// caller's input stream is closed afterwards.
		decoder = whgme.jllzh(input, decoder, "CMS");
		input.CopyTo(decoder);
		decoder.Close();
		input.Close();
	}

	public void picml(System.IO.Stream output)
	{
		if (output == null)
			throw new ArgumentNullException("output");
		// Every signer must hold a signature before encoding.
		for (int i = 0; i < signers.Count; i++)
		{
			if (!signers[i].gpgrq)
				throw new CryptographicException("Some of the signers don't have a signature. Please call the Sign method prior to encoding the data.");
		}
		// The certificate set is rebuilt from the signers unless the option is uaorv or there are
		// no signers; with ftqnd it is left empty.
		if (includeOption != vvoph.uaorv && signers.Count > 0)
		{
			certificates.Clear();
			if (includeOption != vvoph.ftqnd)
			{
				for (int i = 0; i < signers.Count; i++)
				{
					signers[i].qwvog(certificates, includeOption);
				}
			}
		}
		// Drops digest algorithms no signer uses. Example: with [A, B] and only B used, i=0
		// removes A from both lists, i-- makes -1, and the next pass checks B at index 0.
		for (int i = 0; i < digestAlgorithms.Count; i++)
		{
			qnbce algorithm = digestAlgorithms[i];
			bool used = false;
			for (int j = 0; j < signers.Count; j++)
			{
				if (signers[j].nkxdt(algorithm))
				{
					used = true;
					break;
				}
			}
			if (!used)
			{
				digestAlgorithms.RemoveAt(i);
				digests.RemoveAt(i);
				i--;
			}
		}
		bool indefinite = indefiniteLength;
		nlmwj writer = new nlmwj(output);
		// With indefinite length, sujts and foapr bracket the outer content info.
		if (indefinite)
			writer.sujts();
		writer.dlaah(outerContentInfo);
		if (indefinite)
			writer.foapr();
		writer.xioev();
	}

	void Reset(ghshs info)
	{
		if (info == null)
			info = new ghshs(this, iusyi.tbztz, (wizuq)"1.2.840.113549.1.7.2");

		// Old signers are unbound before the list is replaced.
		if (signers != null)
		{
			for (int i = 0; i < signers.Count; i++)
				signers[i].xnnes(null);
		}
		version = new qrpxo(0);
		signers = new xzplx(this);
		digestAlgorithms = new ydkun();
		digests = new ArrayList();
		crls = new qrvno();
		certificates = new oiubl();
		outerContentInfo = info;
	}

	/// <summary>
	/// Certificates and digest byte arrays are added by reference, while CRLs, the content info and
	/// signers get their own copies, with each signer rebound to the copy through iwpsb.
	/// </summary>
	public xxxoq fmswk()
	{
		xxxoq copy = new xxxoq();
		using (IEnumerator<nlvws> certificateEnumerator = certificates.ssvkn())
		{
			while (certificateEnumerator.MoveNext())
			{
				copy.certificates.Add(certificateEnumerator.Current);
			}
		}
		copy.includeOption = includeOption;
		copy.crls = crls.vqxkd();
		copy.contentInfo = contentInfo.tvvrw();
		if (content != null)
		{
			// Content is rebuilt from the copy's encapsulated content when it has one, otherwise
			// from the original content's wfrmc.
			wfylh encapsulatedContent = copy.contentInfo.fywnk();
			if (encapsulatedContent != null)
			{
				copy.content = new hzyww(content.igcwg, encapsulatedContent);
			}
			else
			{
				copy.content = new hzyww(content.igcwg, content.wfrmc());
			}
		}
		using (IEnumerator<nqkky> signerEnumerator = signers.ssvkn())
		{
			while (signerEnumerator.MoveNext())
			{
				copy.signers.pnlnd.Add(signerEnumerator.Current.iwpsb(copy));
			}
		}
		copy.detached = detached;
		copy.certificateFinder = certificateFinder;
		copy.extraOption = extraOption;
		copy.indefiniteLength = indefiniteLength;
		using (IEnumerator<qnbce> algorithmEnumerator = digestAlgorithms.ssvkn())
		{
			while (algorithmEnumerator.MoveNext())
			{
				copy.digestAlgorithms.Add(algorithmEnumerator.Current);
			}
		}
		foreach (byte[] hash in digests)
		{
			copy.digests.Add(hash);
		}
		return copy;
	}

	public xxxoq() : this((hzyww)null, false)
	{
	}

	public xxxoq(hzyww content)
		: this(content, false)
	{

	}

	public xxxoq(hzyww content, bool detached)
	{
		// These two defaults are set before Reset, which never touches them.
		includeOption = vvoph.teyrq;
		certificateFinder = sjxpy.pdlwk;
		Reset(null);
		this.content = content;
		contentInfo = new xlhnp(this.content, detached);
		this.detached = detached;
	}

	internal xxxoq(ghshs outerContentInfo)
	{
		// The outer content info must exist and declare a content type; the inner content info is
		// assigned only when decoding reaches index 2.
		if (outerContentInfo == null)
			throw new ArgumentNullException("outerContentInfo");
		if (outerContentInfo.dkisp == null)
			throw new ArgumentException("Content type not specified.", "outerContentInfo");
		includeOption = vvoph.teyrq;
		certificateFinder = sjxpy.pdlwk;
		Reset(outerContentInfo);
	}
}

/// <summary>
/// Holds the public key and challenge decoded from the SPKAC inner structure; hkgcg requires both
/// parts to be present.
/// </summary>
internal class yqswp : xlbgj
{
	atias publicKeyInfo;
	nhjnz challenge;

	internal yqswp()
	{
	}

	public string srypp
	{
		get { return challenge.ToString(); }
	}

	public RSAParameters hlijc()
	{
		return publicKeyInfo.paanj();
	}

	public atias dfbat
	{
		get { return publicKeyInfo; }
	}

	void xlbgj.nilog(xkjxt tag, bool constructed, int index)
	{
		tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
	}

	xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
	{
		switch (index)
		{
			case 0x00000000:
				publicKeyInfo = new atias();
				return publicKeyInfo;
			case 0x00000001:
				challenge = new nhjnz();
				return challenge;
		}
		return null;
	}

	void xlbgj.bgiyw(byte[] buffer, int offset, int count)
	{
	}

	void xlbgj.hkgcg()
	{
		if (publicKeyInfo == null)
			throw new CryptographicException("Public key info not found in public key and challenge.");
		if (challenge == null)
			throw new CryptographicException("Challenge not found in public key and challenge.");
	}

	void xlbgj.wgofq(nlmwj writer)
	{
		writer.bybgd(publicKeyInfo, challenge);
	}
}

// https://en.wikipedia.org/wiki/Signed_Public_Key_and_Challenge
public class azpou : xlbgj
{
	/// <summary>
	/// Raw inner structure; its qnrnb bytes are both what the signature is checked over and what
	/// yqswp is parsed from.
	/// </summary>
	jqlpp publicKeyAndChallengeData;
	qnbce signatureAlgorithm;
	xhvib signature;
	yqswp publicKeyAndChallenge;

	public azpou(byte[] data)
	{
		// Decoding runs in the constructor, and hkgcg then parses the inner public key and
		// challenge.
		tsujt.oofeq(this, data);
	}

	/// <summary>
	/// Verifies the signature with the embedded public key first, then compares the challenge by
	/// ordinal, case-sensitive string equality; either failure returns false rather than throwing.
	/// </summary>
	public bool wbdsi(string challenge)
	{
		using (var alg = new Rebex.Security.Cryptography.AsymmetricKeyAlgorithm())
		{
			alg.ImportKey(publicKeyAndChallenge.dfbat);
			var opts = new yebvh();
			opts.tnbrx = signatureAlgorithm.httdf(true);
			byte[] data = publicKeyAndChallengeData.qnrnb;
			if (!alg.VerifyMessage(data, signature.wqkeq, opts))
				return false;
		}

		if (publicKeyAndChallenge.srypp != challenge)
			return false;

		return true;
	}

	public atias njezj
	{
		get { return publicKeyAndChallenge.dfbat; }
	}

	void xlbgj.nilog(xkjxt tag, bool constructed, int index)
	{
		tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
	}

	xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
	{
		switch (index)
		{
			case 0x00000000:
				publicKeyAndChallengeData = new jqlpp();
				return publicKeyAndChallengeData;
			case 0x00000001:
				signatureAlgorithm = new qnbce();
				return signatureAlgorithm;
			case 0x00000002:
				signature = new xhvib();
				return signature;
		}

		return null;
	}

	void xlbgj.bgiyw(byte[] buffer, int offset, int count)
	{
	}

	void xlbgj.hkgcg()
	{
		if (publicKeyAndChallengeData == null)
			throw new CryptographicException("Public key and challenge not found in SPKAC.");
		if (signatureAlgorithm == null)
			throw new CryptographicException("Signature algorithm not found in SPKAC.");
		if (signature == null)
			throw new CryptographicException("Signature not found in SPKAC.");

		// The inner structure is decoded from the same bytes the signature covers, so a successful
		// verification also covers the key and challenge that were read.
		publicKeyAndChallenge = new yqswp();
		tsujt.oofeq(publicKeyAndChallenge, publicKeyAndChallengeData.qnrnb);
	}

	void xlbgj.wgofq(nlmwj writer)
	{
		writer.bybgd(publicKeyAndChallengeData, signatureAlgorithm, signature);
	}
}
