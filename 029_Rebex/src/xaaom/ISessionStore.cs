/*
 * CreateSession builds a strcz from parameters, keys and options; ResumeSession uses a ticket and
 * context.
 */
using System;

namespace xaaom;

internal interface ISessionStore : IDisposable
{
    strcz CreateSession(dgcbf parameters, igwch keys, nkkff options);

    wlsvg<iqaso> ResumeSession(wlsvg<strcz> session, pwmph<byte> ticket, gexcv context);
}
