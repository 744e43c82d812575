/*
 * Result of a revocation check: a bare status, or, when built from a revoked entry, the Revoked
 * status plus that entry's date and reason. For a status-only result wpvne and zaiyt return null,
 * because there is no entry to read them from.
 */
using System;

namespace tzguv;

public class nmued
{
    private Rebex.Security.Cryptography.Pkcs.RevocationCheckStatus checkStatus;

    private rbrup revokedCertificate;

    public Rebex.Security.Cryptography.Pkcs.RevocationCheckStatus fkdqw
    {
        get
        {
            return checkStatus;
        }
        private set
        {
            checkStatus = value;
        }
    }

    public DateTime? wpvne
    {
        get
        {
            return revokedCertificate?.ainkk;
        }
    }

    public mqamz? zaiyt
    {
        get
        {
            return revokedCertificate?.sqtok();
        }
    }

    internal nmued(Rebex.Security.Cryptography.Pkcs.RevocationCheckStatus status)
    {
        fkdqw = status;
    }

    internal nmued(rbrup entry)
    {
        fkdqw = Rebex.Security.Cryptography.Pkcs.RevocationCheckStatus.Revoked;
        revokedCertificate = entry;
    }
}
