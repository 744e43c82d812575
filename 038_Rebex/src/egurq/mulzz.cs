/*
 * Password-taking conversions: a chlko to an ejxaq, and an ejxaq to an onuki.
 */
using Rebex.Security.Cryptography;

namespace egurq;

internal interface mulzz
{
	ejxaq cuakx(chlko key, string password);

	onuki qvrbo(ejxaq key, string password);
}
