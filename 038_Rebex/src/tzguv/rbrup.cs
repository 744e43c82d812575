/*
 * Represents one revoked entry with serial number, revocation date and optional extensions, where
 * the reason code lives either in reasonCode or as an extension under ReasonCodeOid. After
 * reading, hkgcg moves a lone non-critical reason extension into reasonCode and drops the list.
 * tpahd rebuilds that extension from reasonCode on first access and clears reasonCode. sqtok reads
 * whichever form is present and falls back to mqamz.wdijt.
 */
using System;
using System.Security.Cryptography;

namespace tzguv;

public class rbrup : xlbgj
{
    private qrpxo serialNumber;

    private teyad revocationDate;

    private jlvor extensions;

    private mqamz? reasonCode;

    private const string ReasonCodeOid = "2.5.29.21";

    internal rbrup()
    {
    }

    public rbrup(byte[] serial, DateTime date, mqamz reason)
    {
        serialNumber = new qrpxo(serial);
        revocationDate = new teyad(date);
        extensions = new jlvor();
        // New entries store the reason as an encoded extension at once, so reasonCode stays null
        // for them.
        extensions.Add(new xcjdg(new wizuq(ReasonCodeOid), false, new owqxm((int)reason).bbhma()));
    }

    public rbrup(int serial, DateTime date, mqamz reason)
        : this(new qrpxo(serial).egvkl, date, reason)
    {
    }

    public byte[] rbpee()
    {
        return serialNumber.egvkl;
    }

    public DateTime ainkk => revocationDate.puahu();

    public jlvor tpahd
    {
        get
        {
            if (extensions == null)
            {
                extensions = new jlvor();
                if (reasonCode.HasValue)
                {
                    // Tag 10, length 1, then the code, which is the DER ENUMERATED form
                    // ReadReasonCode accepts; e.g. reason value 1 gives bytes 10, 1, 1.
                    byte[] array = new byte[3]
                    {
                        10,
                        1,
                        (byte)reasonCode.Value
                    };
                    xcjdg value = new xcjdg(ReasonCodeOid, false, array);
                    extensions.Add(value);
                    reasonCode = null;
                }
            }
            return extensions;
        }
    }

    public mqamz sqtok()
    {
        if (reasonCode.HasValue)
        {
            return reasonCode.Value;
        }
        bool critical;
        return ReadReasonCode(out critical) ?? mqamz.wdijt;
    }

    private mqamz? ReadReasonCode(out bool critical)
    {
        critical = false;
        if (extensions == null)
        {
            return null;
        }
        xcjdg extension = extensions[ReasonCodeOid];
        if (extension == null)
        {
            return null;
        }
        byte[] value = extension.bsbdb;
        critical = extension.acrau;
        // Any other shape counts as no reason and reports critical as false.
        if (value == null || value.Length != 3 || value[0] != 10 || value[1] != 1)
        {
            critical = false;
            return null;
        }
        return (mqamz)value[2];
    }

    void xlbgj.nilog(xkjxt tag, bool constructed, int index)
    {
        tsujt.xjvyx(xkjxt.fcdgo, tag, constructed);
        // Clearing the fields keeps an earlier parse's values from leaking into this one.
        serialNumber = null;
        revocationDate = null;
        extensions = null;
    }

    xlbgj xlbgj.ecuha(xkjxt tag, bool constructed, int index)
    {
        return index switch
        {
            0 => serialNumber = new qrpxo(), 
            1 => revocationDate = new teyad(), 
            2 => extensions = new jlvor(), 
            _ => null, 
        };
    }

    void xlbgj.bgiyw(byte[] buffer, int offset, int count)
    {
    }

    void xlbgj.hkgcg()
    {
        if (serialNumber == null)
        {
            throw new CryptographicException("Serial number not found in revoked certificate.");
        }
        if (revocationDate == null)
        {
            throw new CryptographicException("Revocation date not found in revoked certificate.");
        }
        // A reason is folded only when its extension is the sole one. If it is also non-critical,
        // extensions becomes null; a critical one sets reasonCode but keeps the list, and two or
        // more extensions are left untouched.
        if (extensions != null && extensions.Count == 1)
        {
            bool critical;
            reasonCode = ReadReasonCode(out critical);
            if (reasonCode.HasValue && !critical)
            {
                extensions = null;
            }
        }
    }

    void xlbgj.wgofq(nlmwj writer)
    {
        // tpahd is used rather than the field so that a reason held in reasonCode is written back
        // as an extension.
        jlvor list = tpahd;
        if (list.Count == 0)
        {
            writer.bybgd(serialNumber, revocationDate);
        }
        else
        {
            writer.bybgd(serialNumber, revocationDate, list);
        }
    }
}
