/*
 * Produces and checks key shares for key exchange groups. vjyud asks iagck for the group's
 * description and builds a hybrid share (classic plus KEM), a KEM-only share or a classic key
 * agreement share, then wraps the result with its group in a vteiq. ntaui validates a peer's share
 * for its group. Both public methods start with the disposal check in mkics.
 */
using System;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;

namespace tvxml;

internal class evbsh : skhli, IDisposable
{
    private bool disposed;

    public evbsh()
    {
        disposed = false;
    }

    public vteiq vjyud(slhje role, cglzb namedGroup)
    {
        mkics();

        avpkw groupInfo = iagck.jmcsc(namedGroup);
        // The hybrid flag pqeaf is tested first, and only groups without it reach the ugsvk and
        // classic branches.
        if (groupInfo.pqeaf)
        {
            return new vteiq(CreateHybridKeys(namedGroup, groupInfo, role), namedGroup);
        }

        if (groupInfo.ugsvk)
        {
            return new vteiq(CreateKemKeys(namedGroup, groupInfo, role), namedGroup);
        }

        return new vteiq(CreateKeyAgreementKeys(namedGroup, groupInfo), namedGroup);
    }

    public bool ntaui(slhje role, cglzb namedGroup, mepqk<byte> keyShare)
    {
        mkics();

        // Groups 256 through 260 are checked against the parameters named by iagck.zpclo, and the
        // check fails when vbvfd has none. The three hybrid groups defer to rkmtj. Any other group
        // is accepted without a check.
        switch (namedGroup)
        {
            case (cglzb)256:
            case (cglzb)257:
            case (cglzb)258:
            case (cglzb)259:
            case (cglzb)260:
            {
                if (!vbvfd.qnxnp(iagck.zpclo(namedGroup), out rbgev parameters))
                {
                    return false;
                }

                return vbvfd.pwezl(parameters, keyShare);
            }
            case cglzb.rewzd:
            {
                return rkmtj.pkbpw(role, keyShare);
            }
            case cglzb.amfsm:
            {
                return rkmtj.ebuwf(role, keyShare);
            }
            case cglzb.odyom:
            {
                return rkmtj.gkltj(role, keyShare);
            }
            default:
            {
                return true;
            }
        }
    }

    public void Dispose()
    {
        if (disposed)
        {
            return;
        }

        axiwg(true);
        disposed = true;
    }

    protected void axiwg(bool disposing)
    {
    }

    protected virtual void mkics()
    {
        if (disposed)
        {
            gyktu.hrgrr(GetType());
        }
    }

    private static djnwx CreateKeyAgreementKeys(cglzb namedGroup, avpkw groupInfo)
    {
        AsymmetricKeyAlgorithmId? algorithm = groupInfo.eoagc;

        nclcf keyAgreement = new nclcf();

        byte[] publicKey;
        // The DH branch loads the group's fixed parameters and generates a key pair. A public key
        // shorter than azgxc is passed to auwxi.kprot with that length, so the share is never
        // shorter than azgxc.
        if (algorithm == AsymmetricKeyAlgorithmId.DH && groupInfo.xuzhi)
        {
            if (!vbvfd.qnxnp(iagck.zpclo(namedGroup), out rbgev parameters))
            {
                throw new Tls13HandshakeException("Unsupported FFDHE group.");
            }

            keyAgreement.dcmbb(parameters);

            publicKey = keyAgreement.dsvag();
            int length = parameters.azgxc.Length;
            if (publicKey.Length < length)
            {
                publicKey = auwxi.kprot(publicKey, length);
            }
        }
        else if (groupInfo.iieeq)
        {
            keyAgreement.pmsbs(algorithm.Value, (string)groupInfo.kxxgn);
            publicKey = keyAgreement.dsvag();
        }
        else
        {
            throw new Tls13HandshakeException("Unsupported group.");
        }

        // When fckaw is set, an empty holder is stored instead of the agreement object; otherwise
        // the object travels with its public key.
        return new djnwx(keyAgreement.jtabk, keyAgreement.fckaw ? uhxue<nclcf>.dygwr : (uhxue<nclcf>)keyAgreement, (mepqk<byte>)publicKey);
    }

    private static rkmtj CreateHybridKeys(cglzb namedGroup, avpkw groupInfo, slhje role)
    {
        djnwx classic = CreateKeyAgreementKeys(namedGroup, groupInfo);
        epqzj kem = CreateKemKeys(namedGroup, groupInfo, role);

        // The concatenation order depends on the group. rewzd puts the KEM share before the
        // classic one, while amfsm and odyom put the classic share first. Any other group cannot
        // be combined and throws.
        mepqk<byte> keyShare = namedGroup switch
        {
            cglzb.rewzd => kem.hgkee.wwsug(classic.hgkee),
            cglzb.amfsm or cglzb.odyom => classic.hgkee.wwsug(kem.hgkee),
            _ => throw new ArgumentOutOfRangeException("namedGroup", namedGroup, null),
        };
        return new rkmtj(keyShare, classic, kem);
    }

    private static epqzj CreateKemKeys(cglzb namedGroup, avpkw groupInfo, slhje role)
    {
        aqiic kem = groupInfo.nsptb;
        if ((object)kem == null)
        {
            throw new Tls13HandshakeException("Unsupported group.");
        }

        uhxue<axpnl> kemKeys = euumt.gkohy<axpnl>();
        // Only the apnww role generates a KEM key pair. For the other role the holder stays empty
        // and so does the share, and both trailing epqzj values start empty either way.
        if (role == slhje.apnww)
        {
            kemKeys = (uhxue<axpnl>)bhqsl.gszxu(kem.wfstx);
        }

        mepqk<byte> keyShare = (kemKeys.pdpna ? ((mepqk<byte>)kemKeys.woppo().oyotb()) : mepqk<byte>.vgorb);
        return new epqzj(kem, kemKeys, keyShare, mepqk<byte>.vgorb, mepqk<byte>.vgorb);
    }
}
