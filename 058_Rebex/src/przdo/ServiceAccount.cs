/*
 * Describes a Windows account by name and SID and turns it into service credentials. The static
 * constructor builds three shared instances, Default, Service and Current; Current comes from the
 * identity of the running process. TryParse resolves a name to a SID and back to its account name,
 * and marks built-in accounts. It also maps two special names onto Default's name and onto
 * Service. Parse throws where TryParse returns false. GetServiceCredentials chooses the credential
 * form from the SID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;

using DasMulli.Win32.ServiceUtils;

namespace przdo;

public sealed class ServiceAccount
{
    private const string ServiceSidPrefix = "S-1-5-80-";
    public static readonly SecurityIdentifier ServiceSid;
    private static readonly ServiceAccount defaultAccount;
    private static readonly ServiceAccount serviceAccount;
    private readonly string userName;
    private readonly string domain;
    private readonly string fullName;
    private readonly SecurityIdentifier sid;
    private readonly bool isBuiltIn;
    private static readonly ServiceAccount currentAccount;

    static ServiceAccount()
    {
        // ServiceSid is set before Parse runs because parsing reaches IsBuiltInAccount, which
        // compares against it.
        ServiceSid = new SecurityIdentifier(af.av(7491));

        var parsedDefault = Parse(af.av(15290));
        defaultAccount = parsedDefault;

        serviceAccount = new ServiceAccount(af.av(7502), ServiceSid, true);
        var identity = WindowsIdentity.GetCurrent();
        var identitySid = identity.User;

        // A process identity without a user SID stops type initialization, so the first use of the
        // class throws.
        if (identitySid == null)
        {
            throw new InvalidOperationException(af.av(7481));
        }

        currentAccount = new ServiceAccount(identity.Name, identitySid, IsBuiltInAccount(identitySid));
    }

    private ServiceAccount(string name, SecurityIdentifier accountSid, bool builtIn)
    {
        fullName = name;
        sid = accountSid;
        isBuiltIn = builtIn;

        int separator;

        if ((separator = name.IndexOf('\\')) == -1)
        {
            userName = name;
            domain = null;
        }
        else
        {
            domain = name[..separator];
            userName = name[(separator + 1)..];
        }
    }

    public static ServiceAccount Default => defaultAccount;
    public static ServiceAccount Service => serviceAccount;
    public string UserName => userName;
    public string Domain => domain;
    public string FullName => fullName;
    public SecurityIdentifier Sid => sid;
    public bool IsBuiltIn => isBuiltIn;

    /// <summary>
    /// Built-in means the service SID, local service, network service, local system, or a SID whose
    /// string form starts with a fixed prefix.
    /// </summary>
    private static bool IsBuiltInAccount(SecurityIdentifier accountSid)
    {
        return accountSid == ServiceSid || accountSid.IsWellKnown(WellKnownSidType.LocalServiceSid) ||
               accountSid.IsWellKnown(WellKnownSidType.NetworkServiceSid)
               || accountSid.IsWellKnown(WellKnownSidType.LocalSystemSid) ||
               accountSid.Value.StartsWith(af.av(7450));
    }

    public static ServiceAccount Current => currentAccount;

    public Win32ServiceCredentials GetServiceCredentials(string serviceName)
    {
        return GetServiceCredentials(serviceName, () => null);
    }

    public Win32ServiceCredentials GetServiceCredentials(string serviceName, Func<string> passwordProvider)
    {
        // Built-in accounts always get a null password. The service SID becomes a name made from a
        // prefix and serviceName, and other built-in SIDs not matched here fall back to FullName.
        if (IsBuiltIn)
        {
            return Sid == ServiceSid
                ? new(af.av(7428) + serviceName, null)
                : Sid.IsWellKnown(WellKnownSidType.LocalSystemSid)
                    ? Win32ServiceCredentials.LocalSystem
                    : Sid.IsWellKnown(WellKnownSidType.NetworkServiceSid) ? Win32ServiceCredentials.NetworkService :
                    Sid.IsWellKnown(WellKnownSidType.LocalServiceSid) ? Win32ServiceCredentials.LocalService :
                    new Win32ServiceCredentials(FullName, null);
        }

        // Other accounts ask passwordProvider for the password, and the one-argument overload
        // supplies null.
        return new(FullName, passwordProvider());
    }

    public static ServiceAccount Parse(string name)
    {
        if (!TryParse(name, out var account))
        {
            throw new ArgumentException(af.av(7920) + name + af.av(7912));
        }

        return account;
    }

    public static bool TryParse(string name, [NotNullWhen(true)] out ServiceAccount account)
    {
        if (name == null)
        {
            throw new ArgumentNullException(af.av(7915));
        }

        // Null and empty names throw instead of returning false.
        if (name.Length == 0)
        {
            throw new ArgumentException(af.av(7892), af.av(7915));
        }

        if (string.Equals(name, af.av(7886), StringComparison.InvariantCultureIgnoreCase))
        {
            name = af.av(15290);
        }

        if (string.Equals(name, af.av(7502), StringComparison.InvariantCultureIgnoreCase))
        {
            account = Service;
            return true;
        }

        // A name starting with this prefix loses its first two characters before lookup.
        if (name.StartsWith(af.av(7866)))
        {
            name = name[2..];
        }

        var ntAccount = new NTAccount(name);

        try
        {
            var accountSid = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
            // Translating the SID back gives the account name in the system's own form, and that
            // becomes FullName.
            var resolved = (NTAccount)accountSid.Translate(typeof(NTAccount));

            account = new ServiceAccount(resolved.Value, accountSid, IsBuiltInAccount(accountSid));

            return true;
        }
        catch (IdentityNotMappedException)
        {
            account = null;
            return false;
        }
        catch (SystemException)
        {
            account = null;
            return false;
        }
    }
}
