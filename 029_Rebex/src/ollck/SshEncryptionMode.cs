/*
 * Flag modes where CTR is 1, CBC is 2 and AEAD is 4, so Any (7) combines all three.
 */
using System;
using System.ComponentModel;

namespace ollck;

[Flags]
public enum SshEncryptionMode
{
	None = 0,

	CTR = 1,

	CBC = 2,

	/// <summary>
	/// Has the same value, 4, as AEAD, so the two compare equal.
	/// </summary>
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("SshEncryptionMode.GCM has been superseded by SshEncryptionMode.AEAD.", false)]
	GCM = 4,

	AEAD = 4,

	Any = 7
}
