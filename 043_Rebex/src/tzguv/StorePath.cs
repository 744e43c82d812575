/*
 * Parses store paths shaped like location/store/rest into a CertificateStoreLocation, a canonical
 * store name and the remaining text. Location and store names match case-insensitively against
 * alias tables, with enum parsing as a fallback for locations; unknown store names pass through
 * unchanged. Rethrow re-raises an exception while keeping its original stack trace.
 */
using Rebex.Security.Certificates;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;

namespace tzguv
{
  internal static class StorePath
  {
    /// <summary>
    /// Both platform separators; where the two are the same character, backslash is not a
    /// separator.
    /// </summary>
    private static readonly char[] separators = new char[2]
    {
      Path.DirectorySeparatorChar,
      Path.AltDirectorySeparatorChar
    };
    /// <summary>
    /// Keys compare ignoring case, so 'machine' and 'LOCAL_COMPUTER' both give LocalMachine.
    /// </summary>
    private static readonly Dictionary<string, CertificateStoreLocation> storeLocations = new Dictionary<string, CertificateStoreLocation>(StringComparer.OrdinalIgnoreCase)
    {
      {
        "LocalMachine",
        CertificateStoreLocation.LocalMachine
      },
      {
        "Local_Machine",
        CertificateStoreLocation.LocalMachine
      },
      {
        "Machine",
        CertificateStoreLocation.LocalMachine
      },
      {
        "LocalComputer",
        CertificateStoreLocation.LocalMachine
      },
      {
        "Local_Computer",
        CertificateStoreLocation.LocalMachine
      },
      {
        "Computer",
        CertificateStoreLocation.LocalMachine
      },
      {
        "CurrentUser",
        CertificateStoreLocation.CurrentUser
      },
      {
        "Current_User",
        CertificateStoreLocation.CurrentUser
      },
      {
        "User",
        CertificateStoreLocation.CurrentUser
      },
      {
        "CurrentService",
        CertificateStoreLocation.CurrentService
      },
      {
        "Current_Service",
        CertificateStoreLocation.CurrentService
      },
      {
        "Service",
        CertificateStoreLocation.CurrentService
      }
    };
    /// <summary>
    /// Lookups strip spaces first, so 'Trusted Publishers' and 'personal' give 'TrustedPublisher'
    /// and 'My'.
    /// </summary>
    private static readonly Dictionary<string, string> storeNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
    {
      {
        "My",
        "My"
      },
      {
        "Personal",
        "My"
      },
      {
        "Root",
        "Root"
      },
      {
        "TrustedRootCertificationAuthorities",
        "Root"
      },
      {
        "CA",
        "CA"
      },
      {
        "CertificateAuthority",
        "CA"
      },
      {
        "IntermediateCertificationAuthorities",
        "CA"
      },
      {
        "TrustedPublisher",
        "TrustedPublisher"
      },
      {
        "TrustedPublishers",
        "TrustedPublisher"
      },
      {
        "Disallowed",
        "Disallowed"
      },
      {
        "UntrustedCertificates",
        "Disallowed"
      },
      {
        "RevokedCertificates",
        "Disallowed"
      },
      {
        "TrustedPeople",
        "TrustedPeople"
      },
      {
        "AddressBook",
        "AddressBook"
      },
      {
        "OtherPeople",
        "AddressBook"
      },
      {
        "AuthRoot",
        "AuthRoot"
      },
      {
        "ThirdPartyRootCertificationAuthorities",
        "AuthRoot"
      },
      {
        "Third-PartyRootCertificationAuthorities",
        "AuthRoot"
      },
      {
        "WebHosting",
        "WebHosting"
      }
    };

    public static (CertificateStoreLocation, string, string) Parse(string path)
    {
      // An empty path gives the default location and two nulls.
      if (path.Length == 0)
        return (default (CertificateStoreLocation), null, null);
      // At most three parts are cut, empty segments are dropped and entries trimmed, so
      // 'User/Personal/a/b' gives CurrentUser, 'My' and 'a/b'; missing parts become the default
      // location or null.
      string[] parts = path.Split(StorePath.separators, 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
      return (parts.Length < 1 ? default (CertificateStoreLocation) : StorePath.ParseLocation(parts[0]), parts.Length < 2 ? null : StorePath.NormalizeStoreName(parts[1]), parts.Length < 3 ? null : parts[2]);
    }

    public static CertificateStoreLocation ParseLocation(string location)
    {
      CertificateStoreLocation certificateStoreLocation;
      if (StorePath.storeLocations.TryGetValue(location, out certificateStoreLocation))
        return certificateStoreLocation;
      // Aliases win; otherwise the enum name or number parses ignoring case, and anything else
      // yields the default value rather than an error.
      return !Enum.TryParse<CertificateStoreLocation>(location, true, out certificateStoreLocation) ? default (CertificateStoreLocation) : certificateStoreLocation;
    }

    public static string NormalizeStoreName(string storeName)
    {
      string canonicalName;
      // Spaces are removed only for the lookup; an unknown name is returned as given, spaces
      // included.
      return !StorePath.storeNames.TryGetValue(storeName.Replace(" ", ""), out canonicalName) ? storeName : canonicalName;
    }

    public static void Rethrow(Exception exception)
    {
      ExceptionDispatchInfo.Capture(exception).Throw();
      // Throw does not return, so this line completes the method's flow and never runs.
      throw new Exception(exception.Message, exception);
    }
  }
}
