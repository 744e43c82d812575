/*
 * Disposable source of uyymf objects. Four methods take a size and nauap options, two of them also
 * a lalxi level. zupun and efgtx instead derive a uyymf from an existing one and an esueg kind.
 */
using System;

namespace belreno
{
    interface ivqnp : IDisposable
    {
        uyymf rifla(int size, nauap options);

        uyymf wezzd(int size, nauap options);

        uyymf vlstw(int size, lalxi level, nauap options);

        uyymf nvmqm(int size, lalxi level, nauap options);

        uyymf zupun(uyymf source, esueg kind);

        uyymf efgtx(uyymf from, esueg kind, lalxi protectLevel);
    }
}
