/*
 * Flags enum with bits 1 and 2 and the value 4 under two names; dfouc (7) sets all three bits.
 */
using System;
#nullable enable

namespace ntcst {
[System.Flags]
public enum ljmcy : System.Int32 
{
yxcxb,
ddkew = 1,
zeunu = 2,
/// <summary>
/// gimys and gwelw share the value 4, so they compare equal at run time; the attributes hide gimys
/// from editors and raise a warning, not an error, on use.
/// </summary>
[System.Obsolete("SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.", false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[System.ComponentModel.Browsable(false)]
gimys = 4,
gwelw = 4,
dfouc = 7,
}

}
