using Rebex.Common;

namespace algut;

/// <summary>
/// Public flags where imdst = 7 = rotni | geuhc | uscis. The hidden, obsolete avauu shares 4 with
/// uscis, so formatting 4 may show either name.
/// </summary>
[System.Flags]
public enum pewkh : int
{
	soejr = 0,
	rotni = 1,
	geuhc = 2,

	[System.Obsolete("SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.", false)]
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	avauu = 4,
	uscis = 4,
	imdst = 7
}
