/*
 * Holds a user name, domain, password, target and service names, a delegation flag and a list of
 * pvpzl mechanisms. GetMechanismIds maps each mechanism to a string id. SetMechanisms accepts only
 * pvpzl.ybync and pvpzl.gkkjd, and falls back to both when given null or an empty list. Both
 * constructors call it, so the list is never null.
 */
using System;
namespace akjei;
public class GssApiCredentials : ICloneable {
  internal const string NtlmOid = "1.3.6.1.4.1.311.2.2.10";
  internal const string KerberosOid = "1.2.840.113554.1.2.2";
  string userName;
  string domain;
  string password;
  string targetName;
  string serviceName;
  pvpzl[] mechanisms;
  bool allowDelegation;
  /// <summary>
  /// The copy shares the same mechanisms array. The shown members never change that array in place:
  /// SetMechanisms assigns a fresh clone and GetMechanisms hands out a copy.
  /// </summary>
  public GssApiCredentials Clone() {
    return new GssApiCredentials(this.userName, this.password, this.domain) {
      targetName = targetName,
      serviceName = serviceName,
      mechanisms = mechanisms,
      allowDelegation = allowDelegation,
    };
  }
  object ICloneable.Clone() {
    return this.Clone();
  }
  public string UserName {
    get => this.userName;
    set => this.userName = value;
  }
  public string Domain {
    get => this.domain;
    set => this.domain = value;
  }
  public string Password {
    get => this.password;
    set => this.password = value;
  }
  public string TargetName {
    get => this.targetName;
    set => this.targetName = value;
  }
  public string ServiceName {
    get => this.serviceName;
    set => this.serviceName = value;
  }
  internal string[] GetMechanismIds() {
    var result = new string[this.mechanisms.Length];
    for (int i = 0; i < this.mechanisms.Length; i = i + 1) {
      pvpzl mechanism = this.mechanisms[i];
      // A value outside these two cases would leave null in the result, but SetMechanisms only
      // stores these two.
      switch (mechanism) {
      case pvpzl.ybync:
        result[i] = ez.fo(755);
        break;
      case pvpzl.gkkjd:
        result[i] = ez.fo(748);
        break;
      }
    }
    return result;
  }
  public bool AllowDelegation {
    get => this.allowDelegation;
    set => this.allowDelegation = value;
  }
  public GssApiCredentials() {
    this.SetMechanisms(null);
  }
  public GssApiCredentials(string userName, string password, string domain) : this() {
    this.userName = userName;
    this.domain = domain;
    this.password = password;
  }
  public pvpzl[] GetMechanisms() {
    return (pvpzl[])this.mechanisms.Clone();
  }
  public void SetMechanisms(params pvpzl[] mechanisms) {
    if (mechanisms == null || mechanisms.Length == 0) {
      // The default order puts gkkjd first, then ybync.
      this.mechanisms = new pvpzl[2] {
        pvpzl.gkkjd, pvpzl.ybync};
    }
    else {
      for (int i = 0; i < mechanisms.Length; i = i + 1) {
        var mechanism = mechanisms[i];
        if (mechanism != pvpzl.ybync && mechanism != pvpzl.gkkjd) {
          throw new ArgumentException(ez.fo(647), ez.fo(697));
        }
      }
      // Cloning keeps later edits to the caller's array from reaching this object.
      this.mechanisms = (pvpzl[])mechanisms.Clone();
    }
  }
}
