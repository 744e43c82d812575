/*
 * Flag enum where cdbtj is 3, rqggp and lpreh together; 0 has no name.
 */
using System;

namespace egurq;

[Flags]
internal enum azioc
{
	rqggp = 1,
	lpreh = 2,
	cdbtj = 3
}
