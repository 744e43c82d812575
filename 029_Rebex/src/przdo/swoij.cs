/*
 * Holds reader/writer pairs for TLS 1.3 handshake bodies. Each ofjqa subclass overrides fmfsv to
 * read fields from an lkhtd in wire order, usually ending with emwic for the extension block. The
 * matching nhejy subclass overrides nhmkp to write the same layout to an snwfy, ending with edndy
 * where there are extensions. Length prefixes are one, two or three bytes wide, as the position
 * arithmetic shows. xczcs carries an optional extension together with its context and a binder.
 */
using System;
using Rebex.IO;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex;
using static gp;

namespace przdo;

internal class uyhtf : ofjqa<qnfas>
{
	private const string invalidEntryLengthMessage = "Deserializer - invalid length of the certificate entry.";

	public uyhtf(cmnwb deserializationContext, gbtnd algorithmFactory)
		: base(deserializationContext, algorithmFactory)
	{
	}

	/// <summary>
	/// Reads a one-byte context length and the context, then the entry list length. Each entry is a
	/// three-byte data length, the data and a two-byte extension length, and position checks the
	/// running total against the list length.
	/// </summary>
	protected override qnfas fmfsv(lkhtd reader, sagkz extensionContext)
	{
		byte contextLength = reader.douit();
		ArrayView<byte> requestContext = reader.ontuv(contextLength);
		int listLength = (int)bxosv.qcysh(reader);
		int position = 0;
		ybaet<pxjfb, xeabe<pxjfb>> entries = iqqoe.osecn<pxjfb>(8);
		while (position < listLength)
		{
			// Worked example: with a list length of 10 and a first entry of 4 data bytes and no
			// extensions, position goes 3, 7, 9. A second entry reaches 12, which is over 10, and
			// throws.
			position += 3;
			if (position > listLength)
			{
				throw new Tls13SyntaxException(he(39841));
			}
			fenzl dataLength = bxosv.qcysh(reader);
			position += (int)dataLength;
			if (position > listLength)
			{
				throw new Tls13SyntaxException(he(39841));
			}
			ArrayView<byte> data = reader.ontuv((int)dataLength);
			position += 2;
			ushort extensionsLength = reader.xhwzi();
			position += extensionsLength;
			if (position > listLength)
			{
				throw new Tls13SyntaxException(he(39841));
			}
			// Moves the reader back over the two-byte extension length just read, so emwic reads
			// the extension block including its own prefix.
			reader.lmsgk -= 2;
			fdayw external = emwic(reader, extensionContext);
			entries.gzcdp(new pxjfb(ecunz.giwdj, ArrayView<byte>.Empty, data, external));
		}
		// ovcec.nyrfv chooses whether the array is taken with imnua or gjqiz.
		pxjfb[] items = ((!ovcec.nyrfv) ? entries.gjqiz() : entries.imnua());
		return new qnfas(extensionContext, requestContext, (ArrayView<pxjfb>)items);
	}
}
internal class odbgy : ofjqa<vjzbd>
{
	public odbgy(cmnwb deserializationContext, gbtnd algorithmFactory)
		: base(deserializationContext, algorithmFactory)
	{
	}

	protected override vjzbd fmfsv(lkhtd reader, sagkz extensionContext)
	{
		byte length = reader.douit();
		ArrayView<byte> data = reader.ontuv(length);
		fdayw external = emwic(reader, extensionContext);
		return new vjzbd(extensionContext, data, external);
	}
}
internal class jthdi : nhejy<vjzbd>
{
	/// <summary>
	/// Writes the length as a single byte, mirroring the one-byte prefix odbgy reads.
	/// </summary>
	protected override void nhmkp(snwfy writer, vjzbd extension)
	{
		writer.olsyd((byte)extension.irkqi.Length);
		xuplt.bknpl(writer, extension.irkqi);
		edndy(writer, extension);
	}
}
internal class sftzd : nhejy<qnfas>
{
	protected override void nhmkp(snwfy writer, qnfas extension)
	{
		writer.olsyd((byte)extension.ssizz.Length);
		xuplt.bknpl(writer, extension.ssizz);
		// The list length comes from hvtez.tkrwb over all entries and must match the per-entry
		// bytes written below, or the reader's position checks fail.
		xuplt.ldszm(writer, (fenzl)hvtez.tkrwb(extension.lwysv));
		ArrayView<pxjfb>.Enumerator enumerator = extension.lwysv.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				pxjfb entry = enumerator.Current;
				ArrayView<byte> data = entry.louvt();
				xuplt.ldszm(writer, (fenzl)data.Length);
				xuplt.bknpl(writer, data);
				edndy(writer, entry.pvcyh);
			}
		}
		finally
		{
			enumerator.Dispose();
		}
	}
}
internal class lmbcm : ofjqa<fyzko>
{
	public lmbcm(cmnwb deserializationContext, gbtnd algorithmFactory)
		: base(deserializationContext, algorithmFactory)
	{
	}

	/// <summary>
	/// Layout: two-byte group code, two-byte key length, key bytes.
	/// </summary>
	protected override fyzko fmfsv(lkhtd reader, sagkz extensionContext)
	{
		ushort groupValue = reader.xhwzi();
		xdidz group = (xdidz)groupValue;
		ushort length = reader.xhwzi();
		ArrayView<byte> keyExchange = reader.ontuv(length);
		return new fyzko(extensionContext, group, keyExchange);
	}
}
internal class vcnuh : nhejy<fyzko>
{
	protected override void nhmkp(snwfy writer, fyzko extension)
	{
		writer.xaadq((ushort)extension.azxfq);
		writer.xaadq((ushort)extension.bppen.Length);
		xuplt.bknpl(writer, extension.bppen);
	}
}
internal class zrtvo : ofjqa<hevyd>
{
	/// <summary>
	/// Cached once, so every call to bxosv.wbqqn reuses the same delegate.
	/// </summary>
	private static readonly Func<lkhtd, ushort> readUInt16;

	static zrtvo()
	{
		readUInt16 = ReadUInt16;
	}

	public zrtvo(cmnwb deserializationContext, gbtnd algorithmFactory)
		: base(deserializationContext, algorithmFactory)
	{
	}

	/// <summary>
	/// Reads the version, a 32-byte random, a session ID, the cipher suites, the compression bytes
	/// and then the extensions.
	/// </summary>
	protected override hevyd fmfsv(lkhtd reader, sagkz extensionContext)
	{
		yyybm version = (yyybm)reader.xhwzi();
		byte[] random = reader.naoop(32);
		byte sessionIdLength = reader.douit();
		ArrayView<byte> sessionId = reader.ontuv(sessionIdLength);
		// The prefix counts bytes, so 6 bytes give 3 suites; an odd byte count loses its last byte
		// to integer division.
		int count = reader.xhwzi() / 2;
		ushort[] cipherSuites = bxosv.wbqqn<ushort>(reader, readUInt16, count);
		byte compressionLength = reader.douit();
		ArrayView<byte> compressionMethods = reader.ontuv(compressionLength);
		fdayw external = emwic(reader, extensionContext);
		return new hevyd(extensionContext, version, (ArrayView<byte>)random, sessionId, (ArrayView<ushort>)cipherSuites, compressionMethods, external);
	}

	private static ushort ReadUInt16(lkhtd reader)
	{
		return reader.xhwzi();
	}
}
internal class ejdbi : nhejy<hevyd>
{
	protected override void nhmkp(snwfy writer, hevyd extension)
	{
		writer.xaadq((ushort)extension.zciae);
		xuplt.bknpl(writer, extension.dqavx);
		writer.olsyd((byte)extension.jqcdk.Length);
		xuplt.bknpl(writer, extension.jqcdk);
		// Mirrors the reader, writing the suite list length in bytes, two per suite.
		writer.xaadq((ushort)(extension.rileb.Length * 2));
		ArrayView<ushort>.Enumerator enumerator = extension.rileb.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				ushort current = enumerator.Current;
				writer.xaadq(current);
			}
		}
		finally
		{
			enumerator.Dispose();
		}
		// Writes a fixed count of 1 before the xkprs compression bytes.
		writer.olsyd(1);
		xuplt.bknpl(writer, extension.xkprs);
		edndy(writer, extension);
		krgyz<mdlvj> preSharedKey = extension.xxmtd;
		if (preSharedKey.wopni)
		{
			// When a PSK extension is present, writer.graen is lowered by that extension's nvped()
			// after the whole body is written.
			writer.graen = writer.graen - preSharedKey.zqxrh().nvped();
		}
	}
}
/// <summary>
/// The first constructor takes the context from the extension's rzgvt, or the empty option when
/// there is no extension. The second takes the context directly and leaves the extension empty.
/// </summary>
internal struct xczcs<T0> where T0 : hrwgf
{
	private krgyz<sagkz> extensionContext;

	private krgyz<T0> extensionOption;

	private ArrayView<byte> binder;

	public xczcs(krgyz<T0> extension, ArrayView<byte> binderValue)
	{
		extensionOption = extension;
		extensionContext = extension.wopni ? (krgyz<sagkz>)extension.zqxrh().rzgvt : krgyz<sagkz>.snfsr;
		binder = binderValue;
	}

	public xczcs(krgyz<sagkz> ec, ArrayView<byte> binderValue)
	{
		extensionContext = ec;
		extensionOption = krgyz<T0>.snfsr;
		binder = binderValue;
	}

	public krgyz<sagkz> yzbyc
	{
		get
		{
			return extensionContext;
		}
	}

	public krgyz<T0> romjg
	{
		get
		{
			return extensionOption;
		}
	}

	public ArrayView<byte> gnxkt
	{
		get
		{
			return binder;
		}
	}
}
internal class tvcye : ofjqa<mkudg>
{
	public tvcye(cmnwb deserializationContext, gbtnd algorithmFactory)
		: base(deserializationContext, algorithmFactory)
	{
	}

	protected override mkudg fmfsv(lkhtd reader, sagkz extensionContext)
	{
		fdayw external = emwic(reader, extensionContext);
		return new mkudg(extensionContext, external);
	}
}
internal class wseww : nhejy<mkudg>
{
	protected override void nhmkp(snwfy writer, mkudg extension)
	{
		edndy(writer, extension);
	}
}
internal class lpjiv : ofjqa<tklia>
{
	public lpjiv(cmnwb deserializationContext, gbtnd algorithmFactory)
		: base(deserializationContext, algorithmFactory)
	{
	}

	/// <summary>
	/// The message has no body fields, so nothing is read and ecvac writes nothing.
	/// </summary>
	protected override tklia fmfsv(lkhtd reader, sagkz extensionContext)
	{
		return new tklia(extensionContext);
	}
}
internal class ecvac : nhejy<tklia>
{
	protected override void nhmkp(snwfy writer, tklia extension)
	{
	}
}
