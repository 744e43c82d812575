/*
 * Holds authentication options as plain get/set properties over private fields; no setter checks
 * or reacts to the value, so callers read whatever was last assigned.
 */
namespace mzyzs {
  internal class AuthenticationSettings {
    private bool saveToUnsafeBuffer;
    private bool deriveDomainFromUserName;
    private bool allowInsecurePasswordAuthentication;
    private bool useEmptyPassword;
    private blmff workstationName;
    private blmff usePassword;
    private bool useEmptyOAuthToken;

    public bool SaveToUnsafeBuffer {
      get { return saveToUnsafeBuffer; }
      set { saveToUnsafeBuffer=value; }
    }

    public bool DeriveDomainFromUserName {
      get { return deriveDomainFromUserName; }
      set { deriveDomainFromUserName=value; }
    }

    public bool AllowInsecurePasswordAuthentication {
      get { return allowInsecurePasswordAuthentication; }
      set { allowInsecurePasswordAuthentication=value; }
    }

    public bool UseEmptyPassword {
      get { return useEmptyPassword; }
      set { useEmptyPassword=value; }
    }

    public blmff WorkstationName {
      get { return workstationName; }
      set { workstationName=value; }
    }

    public blmff UsePassword {
      get { return usePassword; }
      set { usePassword=value; }
    }

    /// <summary>
    /// Unlike the other options, this one is internal and visible only inside the assembly.
    /// </summary>
    internal bool UseEmptyOAuthToken {
      get { return useEmptyOAuthToken; }
      set { useEmptyOAuthToken=value; }
    }

    /// <summary>
    /// Only code in the same assembly can create instances.
    /// </summary>
    internal AuthenticationSettings() { 
      // by default: derive the domain name from user name
      DeriveDomainFromUserName=true;
      // Insecure password authentication is allowed by default, while the other boolean options
      // keep the default false.
      AllowInsecurePasswordAuthentication=true;
      // Both blmff options start from fixed members instead of the type's default value.
      WorkstationName=blmff.sgqcb;
      UsePassword=blmff.ewtlt;
    }
  }
}
