/*
 * Maps bytes or a cachl to fwmjj messages wrapped in moxng, some with an nltgt context. The
 * generic forms constrain TMessage to fwmjj.
 */
using Rebex.Net;

namespace ityul
{
    internal interface piane
    {
        moxng<TMessage> ocepq<TMessage>(pwext<byte> data) where TMessage : fwmjj;
        moxng<fwmjj> bfwgb(pwext<byte> data);
        moxng<fwmjj> dlaim(pwext<byte> data, nltgt context);
        moxng<fwmjj> lqvcw(cachl message, nltgt context);
        moxng<TMessage> wlcfp<TMessage>(cachl message, nltgt context) where TMessage : fwmjj;
        moxng<fwmjj> oindx(pwext<byte> data);
        moxng<fwmjj> zlxsx(cachl message);
        /// <summary>
        /// rqizx returns a bare fwmjj, not a moxng wrapper.
        /// </summary>
        fwmjj rqizx(cachl message, nltgt context);
    }
}
