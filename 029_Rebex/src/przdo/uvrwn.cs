/*
 * Represents the certificate-authorities extension as a list of xdiuk distinguished names. It is
 * built either from names plus a message type or by parsing raw bytes. nnwlm must run before
 * yioia, because nnwlm encodes each name and sets the two length fields that yioia writes first.
 * Equality and hashing go through a single joined description string, so two lists compare equal
 * when their names render the same text in the same order.
 */
#nullable disable
#pragma warning disable CS1591
using System;

namespace przdo;

internal class uvrwn : uucuq, IEquatable<uvrwn>
{
    [xueel]
    private static Func<lkhtd, xdiuk> nameReader = readName;

    public const string xerjb = "CertificateAuthoritiesExtension - invalid distinguished name length.";

    public const int fygty = 5;

    public const int wqyah = 65535;

    public const int zhfkd = 3;

    public const int uwukw = 65535;

    public const int ykzno = 1;

    public const int hngps = 65535;

    [xueel]
    private grzng<xdiuk> names;

    private byte[][] encodedNames;

    private ushort listLength;

    private ushort dataLength;

    public uvrwn(grzng<byte> data, nqscu messageType)
        : base(rwvrz.jtqal, data, messageType)
    {
        parse();
    }

    public uvrwn(grzng<xdiuk> names, nqscu messageType)
        : base(rwvrz.jtqal, messageType)
    {
        // A names list whose kmqvk flag is set is rejected.
        if (names.kmqvk)
        {
            throw new ArgumentException(global::gp.he(40549));
        }

        this.names = names;
    }

    public grzng<xdiuk> exrdg => names;

    public bool Equals(uvrwn other)
    {
        return describeNames().Equals(other.describeNames());
    }

    public override string ToString()
    {
        return describeNames();
    }

    protected override ushort nnwlm()
    {
        grzng<xdiuk> authorities = exrdg;
        // The output array is sized by hfhpy, and each element is filled in the loop over jccfr.
        encodedNames = new byte[authorities.hfhpy][];
        int total = 0;
        for (int i = 0; i < names.jccfr; i++)
        {
            byte[] encoded = names[i].gtfkf();
            encodedNames[i] = encoded;
            listLength = 0;
            // Each name costs its encoded length plus a 2-byte length prefix. Example: names of 10
            // and 20 bytes give a list length of 34 and a data length of 36.
            total += encoded.Length + 2;
        }

        listLength = (ushort)total;
        dataLength = (ushort)(listLength + 2);
        return dataLength;
    }

    protected override void yioia(snwfy writer)
    {
        // Writes the data length, then the list length, then each name as a 2-byte length followed
        // by its bytes.
        writer.xaadq(dataLength);
        writer.xaadq(listLength);
        byte[][] encoded = encodedNames;
        for (int i = 0; i < encoded.Length; i++)
        {
            byte[] name = encoded[i];
            writer.xaadq((ushort)name.Length);
            writer.rokfw(name);
        }
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (obj is uvrwn)
        {
            return Equals((uvrwn)obj);
        }

        return false;
    }

    public override int GetHashCode()
    {
        return describeNames().GetHashCode();
    }

    private void parse()
    {
        using lkhtd reader = sevtm.uswwk.fnqns(ftpfr);
        ushort extensionLength = reader.xhwzi();
        // The extension length must be at least 5 and the names length at least 3, otherwise vdehw
        // is called. Both values are ushort, so the 65535 bounds cannot be exceeded.
        if (extensionLength < 5 || extensionLength > 65535)
        {
            vdehw(null, null);
        }

        ushort namesLength = reader.xhwzi();
        if (namesLength < 3 || extensionLength > 65535)
        {
            vdehw(null, null);
        }

        names = bxosv.nfial(reader, nameReader, namesLength);
        // If bxosv.dleed reports false after the names are read, vdehw is called.
        if (!bxosv.dleed(reader))
        {
            vdehw(null, null);
        }
    }

    private static xdiuk readName(lkhtd reader)
    {
        ushort length = reader.xhwzi();
        // Because the length is a ushort, only 0 fails here, and it raises Tls13SyntaxException.
        if (length < 1 || length > 65535)
        {
            throw new Rebex.Net.Tls13.Tls13SyntaxException(global::gp.he(40569));
        }

        return new xdiuk(reader.naoop(length));
    }

    private string describeNames()
    {
        string result = string.Empty;
        grzng<xdiuk>.npyvc enumerator = exrdg.bvsot();
        try
        {
            while (enumerator.MoveNext())
            {
                xdiuk name = enumerator.Current;
                // Names are joined with the separator from gp.he(40886), with none before the
                // first. An empty list yields an empty string, which is also what Equals and
                // GetHashCode then compare.
                result = result.Equals(string.Empty) ? name.ToString() : (result + global::gp.he(40886) + name);
            }
        }
        finally
        {
            enumerator.Dispose();
        }

        return result;
    }
}
