/*
 * Converts password hashes to and from a '$'-separated text form: algorithm name, Base64 salt,
 * Base64 hash and, optionally, the salt order as an integer. jrxlz parses, arane formats, and
 * qlpmf accepts only the five algorithms listed in jkqqg, ignoring case.
 */
using System;
using System.Linq;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.Config;

namespace gseug;

public static class gaomf
{
    public static readonly HashingAlgorithmId[] jkqqg = { HashingAlgorithmId.SHA1, HashingAlgorithmId.SHA256, HashingAlgorithmId.SHA384, HashingAlgorithmId.SHA512, HashingAlgorithmId.MD5 };

    public static xwyvq jrxlz(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
        {
            throw new ArgumentNullException(uoscbbfh.fardi);
        }

        string[] array = text.Split('$');
        if (array.Length != 3 && array.Length != 4)
        {
            throw new ArgumentException(uoscbbfh.hapto);
        }

        // With three parts the salt order is 0, so "SHA256$<salt>$<hash>" parses with order 0,
        // while arane always writes the fourth part; bad Base64 or a non-numeric fourth part
        // throws from Convert or int.Parse.
        return new xwyvq(Convert.FromBase64String(array[2]), qlpmf(array[0]), Convert.FromBase64String(array[1]), (SaltOrder)((array.Length == 4) ? int.Parse(array[3]) : 0));
    }

    public static string arane(xwyvq passwordHash)
    {
        if (passwordHash == null)
        {
            throw new ArgumentNullException(uoscbbfh.dhwoh);
        }

        return $"{passwordHash.jhoap}${Convert.ToBase64String(passwordHash.gwccm)}${Convert.ToBase64String(passwordHash.muznw)}${(int)passwordHash.fxtul}";
    }

    private static HashingAlgorithmId qlpmf(string name)
    {
        if (!Enum.TryParse<HashingAlgorithmId>(name, ignoreCase: true, out var result))
        {
            throw new ArgumentException(uoscbbfh.izsdi + name + uoscbbfh.gcwvd);
        }

        // TryParse accepts any defined HashingAlgorithmId name, so this check turns known
        // algorithms outside jkqqg into NotSupportedException rather than ArgumentException.
        if (!jkqqg.Contains(result))
        {
            throw new NotSupportedException($"{uoscbbfh.izsdi}{result}{uoscbbfh.gcwvd}");
        }

        return result;
    }
}
