/*
 * Represents the AppLayerProtocolNegotiation extension, either as a client offer list or as a
 * single server selection. It is built either from a list of protocol names plus a message type,
 * or by parsing raw bytes, and nqscu.gpckf selects the list form on both paths. To serialize,
 * nnwlm must run before yioia, because nnwlm fills encodedProtocols, listLength and dataLength,
 * which yioia then writes. Each name must encode to 1–255 bytes, and a list length outside 2–65535
 * is routed to vdehw. Equality and hashing use the two mode flags and the protocols.
 */
#nullable disable
#pragma warning disable CS1591
using System;
using System.Linq;

namespace przdo;

internal class docru : uucuq, IEquatable<docru>
{
    private const int MinListLength = 2;

    private const int MaxListLength = 65535;

    private const int MinNameLength = 1;

    private const int MaxNameLength = 255;

    private const string InvalidNameLengthMessage = "AppLayerProtocolNegotiation extension - invalid length of the utf8 encoded protocol name.";

    private const string SingleProtocolMessage = "AppLayerProtocolNegotiation extension - only one selected application protocol is allowed.";

    [xueel]
    private vtjyj<string> protocols;

    [xueel]
    private bool isOfferList;

    [xueel]
    private bool isSelection;

    private vtjyj<grzng<byte>> encodedProtocols;

    private int listLength;

    private ushort dataLength;

    public docru(vtjyj<string> protocols, nqscu messageType)
        : base(rwvrz.ykuho, messageType)
    {
        // A protocols value whose wxjwy flag is set is rejected before any state is stored.
        if (protocols.wxjwy)
        {
            throw new ArgumentException(global::gp.he(39282));
        }

        this.protocols = protocols;
        // Only nqscu.gpckf produces an offer list; every other message type is treated as a
        // selection.
        isOfferList = messageType == nqscu.gpckf;
        isSelection = !isOfferList;
    }

    public docru(grzng<byte> data, nqscu messageType)
        : base(rwvrz.ykuho, data, messageType)
    {
        parse();
    }

    public vtjyj<string> vimqp => protocols;

    public bool nalvp => isOfferList;

    public bool eayho => isSelection;

    public string rssbc => protocols.xuzjr;

    private void parse()
    {
        if (qelvu == nqscu.gpckf)
        {
            readProtocolList();
            return;
        }

        readSelectedProtocol();
    }

    public bool Equals(docru other)
    {
        // Both flags are compared before the lists, so an offer and a selection holding the same
        // names are unequal.
        if (isOfferList != other.isOfferList)
        {
            return false;
        }

        if (isSelection != other.isSelection)
        {
            return false;
        }

        return protocols.Equals(other.protocols);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is docru)
        {
            return Equals((docru)obj);
        }

        return false;
    }

    public override int GetHashCode()
    {
        // Mixes the description's hash with the two flags, using 397 as the multiplier at each
        // step.
        return (describeProtocols().GetHashCode() * 397 ^ isOfferList.GetHashCode()) * 397 ^ isSelection.GetHashCode();
    }

    protected override ushort nnwlm()
    {
        // Resets the running total, because encodeAndCount adds to listLength on each call.
        listLength = 0;
        // When knqxd is false, only protocols.xuzjr is encoded, as a single entry; otherwise every
        // element is encoded in order.
        if (!protocols.knqxd)
        {
            encodedProtocols = new vtjyj<grzng<byte>>(encodeAndCount(protocols.xuzjr));
        }
        else
        {
            grzng<byte>[] encoded = new grzng<byte>[protocols.kigir];
            for (int i = 0; i < protocols.kigir; i++)
            {
                string protocol = protocols[i];
                encoded[i] = encodeAndCount(protocol);
            }

            encodedProtocols = encoded;
        }

        // Example: names encoding to 2 and 8 bytes give listLength (2+1)+(8+1)=12 and dataLength
        // 14, which passes the 2–65535 check.
        dataLength = (ushort)(listLength + 2);
        checkListLength(dataLength);
        return dataLength;
    }

    private byte[] encodeAndCount(string protocol)
    {
        byte[] bytes = encodeName(protocol);
        checkNameLength(bytes.Length);
        // Each name adds its byte count plus one byte for its length prefix.
        listLength += bytes.Length + 1;
        return bytes;
    }

    protected override void yioia(snwfy writer)
    {
        // Output is dataLength, then listLength, then each name preceded by a single length byte.
        writer.xaadq(dataLength);
        writer.xaadq((ushort)listLength);
        using vtjyj<grzng<byte>>.myypv enumerator = encodedProtocols.pljqq();
        while (enumerator.MoveNext())
        {
            grzng<byte> name = enumerator.Current;
            // The cast to byte cannot truncate, because checkNameLength already limited every name
            // to 255 bytes.
            writer.olsyd((byte)name.jccfr);
            xuplt.bknpl(writer, name);
        }
    }

    public override string ToString()
    {
        string description = describeProtocols();
        if (!eayho)
        {
            return roihn.ihwnc(global::gp.he(39235), description);
        }

        return roihn.ihwnc(global::gp.he(39250), rssbc);
    }

    [xueel]
    private static Func<lkhtd, string> nameReader = readName;

    private void readSelectedProtocol()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        // Both lengths are read as ushort, so the upper bound in checkListLength cannot be
        // exceeded here and only values below 2 are flagged.
        ushort extensionLength = reader.xhwzi();
        checkListLength(extensionLength);
        ushort namesLength = reader.xhwzi();
        grzng<string> names = readNames(reader, namesLength);
        // A selection must carry exactly one name; zero or several raise Tls13SemanticException.
        if (names.jccfr != 1)
        {
            throw new Rebex.Net.Tls13.Tls13SemanticException(global::gp.he(40632));
        }

        protocols = names.pzxct();
        isOfferList = false;
        isSelection = true;
        // If bxosv.dleed reports false once the names are read, vdehw is called.
        if (!bxosv.dleed(reader))
        {
            vdehw(null, null);
        }
    }

    private static string decodeName(byte[] bytes)
    {
        return qhzro.cnqpz.GetString(bytes);
    }

    private void readProtocolList()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        ushort extensionLength = reader.xhwzi();
        checkListLength(extensionLength);
        ushort namesLength = reader.xhwzi();
        // Unlike the selection path, any number of names is accepted here.
        protocols = readNames(reader, namesLength).ahfhb();
        isOfferList = true;
        isSelection = false;
        if (!bxosv.dleed(reader))
        {
            vdehw(null, null);
        }
    }

    private static grzng<string> readNames(lkhtd reader, int length)
    {
        return bxosv.nfial(reader, nameReader, length);
    }

    private static string readName(lkhtd reader)
    {
        // The one-byte prefix means a length above 255 cannot occur, so on this path
        // checkNameLength only rejects 0.
        byte length = reader.douit();
        checkNameLength(length);
        return decodeName(reader.naoop(length));
    }

    private string describeProtocols()
    {
        if (!eayho)
        {
            // For an offer list, each protocol goes on its own line via AppendLine; a selection
            // uses its single name.
            return Enumerable.Aggregate(vimqp, new System.Text.StringBuilder(), (System.Text.StringBuilder builder, string protocol) => builder.AppendLine(protocol)).ToString();
        }

        return rssbc;
    }

    private void checkListLength(int length)
    {
        if (length < MinListLength || length > MaxListLength)
        {
            vdehw(null, null);
        }
    }

    private static byte[] encodeName(string name)
    {
        return qhzro.cnqpz.GetBytes(name);
    }

    /// <summary>
    /// Throws Tls13SyntaxException, whereas checkListLength reports through vdehw instead.
    /// </summary>
    private static void checkNameLength(int length)
    {
        if (length < MinNameLength || length > MaxNameLength)
        {
            throw new Rebex.Net.Tls13.Tls13SyntaxException(global::gp.he(40643));
        }
    }
}
