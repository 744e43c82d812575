/*
 * Disposable contract combining fcwst and ogqxt, adding one void method that takes pwctx.
 */
using System;
using Rebex;
using Rebex.Net;

namespace telvetec;

interface zqywm : fcwst, ogqxt, IDisposable
{
	void qwdbi(pwctx p0);
}
