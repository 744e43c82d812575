/*
 * Declares a disposable contract whose methods all return ykbui. Most build a new one from an
 * existing ykbui, some also use a hash, a message list, an optional content type and a cipher
 * suite.
 */
using Rebex.Net.Tls13;

namespace qkgxu;

internal interface jpvbl : global::System.IDisposable
{
	/// <summary>
	/// The provider argument defaults to null when callers omit it.
	/// </summary>
	ykbui bllng(ezmyl context, upsix kind, korzo hash, nplfb provider = null);

	ykbui hfhah(ykbui secret, korzo hash);

	ykbui uyoqn(ykbui secret, korzo hash);

	/// <summary>
	/// The content type is nullable, so callers can pass no content type at all.
	/// </summary>
	ykbui sdpza(ykbui secret, korzo hash, wgshr<jcqyb> messages, iueiu? contentType, StandardCipherSuite cipherSuite);

	ykbui wlxzh(ykbui secret, korzo hash, wgshr<jcqyb> messages, iueiu? contentType, StandardCipherSuite cipherSuite);

	ykbui veseq(ykbui first, ykbui second);

	ykbui phkex(ykbui secret);

	ykbui ieepl(ykbui secret);

	ykbui nxvxc(ykbui secret);

	ykbui ldcii(ykbui secret);

	ykbui hvfra(ykbui secret);
}
