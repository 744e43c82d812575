/*
 * Extension methods that find the account a ServiceDefinition runs under. vbqlt returns a fixed
 * name for LocalSystem credentials and the credentials' user name otherwise. ctwaa passes that
 * name to pyxrq.pmzma, and anlnl returns the hkirr security identifier of the result.
 */
using System;
using System.ServiceProcess;
using DasMulli.Win32.ServiceUtils;

namespace przdo;

public static class epxqo
{
    public static string vbqlt(this ServiceDefinition definition)
    {
        if (definition is null)
        {
            throw new ArgumentNullException(global::af.av(6409));
        }

        if (definition.Credentials == Win32ServiceCredentials.LocalSystem)
        {
            return global::af.av(15290);
        }

        return definition.Credentials.UserName;
    }

    public static System.Security.Principal.SecurityIdentifier anlnl(this ServiceDefinition definition)
    {
        return definition.ctwaa().hkirr;
    }

    public static pyxrq ctwaa(this ServiceDefinition definition)
    {
        if (definition is null)
        {
            throw new ArgumentNullException(global::af.av(6409));
        }

        return pyxrq.pmzma(definition.vbqlt());
    }
}
