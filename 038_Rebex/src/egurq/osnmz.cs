/*
 * Contract yielding a jvhfc, an ejxaq chosen by a bool, and CspParameters.
 */
using System.Security.Cryptography;

namespace egurq;

internal interface osnmz
{
	jvhfc tosil();

	ejxaq awnke(bool value);

	CspParameters icbnd();
}
