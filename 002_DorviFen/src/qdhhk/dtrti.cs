/*
 * Picks how a user's shell session is provided, based on the user's settings combined with the
 * defaults given at construction.
 */
using System;
using Rebex.SftpServer.Terminal;

namespace qdhhk;

public class dtrti : erweb
{
    private readonly dpogc defaultSettings;

    private readonly cxmad shellPolicy;

    public dtrti(dpogc settings, cxmad policy)
    {
        defaultSettings = settings ?? throw new ArgumentNullException(m.ae(30152));
        shellPolicy = policy ?? throw new ArgumentNullException(m.ae(30168));
    }

    public sauqo gdawj(iukro user, niois? userInfo)
    {
        // user.utnzn.gyhvk receives the defaults, and the zrlfu of the returned settings selects
        // the case.
        dpogc settings = user.utnzn.gyhvk(defaultSettings);
        ShellType? shellType = settings.zrlfu;
        switch (shellType)
        {
            case ShellType.Windows:
                return default(xjcgr);
            case ShellType.Ssh:
                return default(avyct);
            case ShellType.DorviFen:
                // DorviFen needs shellPolicy to accept the user and the abomy value, which is null
                // when userInfo is null.
                if (!shellPolicy.ywkpj(user, userInfo?.abomy))
                {
                    throw xtxzb.vciqx<InvalidOperationException>(
                        new InvalidOperationException(m.ae(30122)));
                }

                return new aetek
                {
                    oopdx = settings.kaqby,
                    llypr = userInfo,
                    yzvtf = settings.jlijn
                };
        }

        // Reached for a null shell type or for any value that has no case.
        throw new NotSupportedException();
    }
}
