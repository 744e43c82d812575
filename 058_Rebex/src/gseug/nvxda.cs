/*
 * Stores users in LiteDB as BSON documents keyed by user name; nested lwpqg maps a suwmv user to a
 * document and back, including its keys, path mappings, shell settings and password hash. Lookups,
 * count, listing, insert, update and delete all go through sxoor, and every user returned is
 * rebuilt by lwpqg.haabr. wdcch calls the userRemoving callback given to iiaxv before deleting, so
 * dependent records are cleared first. tjcuq holds a lock on sxoor across its existence check and
 * insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using Rebex.SftpServer.Users;

namespace gseug;

public partial class nvxda : rsnxv<BsonDocument>, wxmgu, tgiuj
{
    public static class lwpqg
    {
        public static BsonDocument jtcgb(suwmv user)
        {
            // Enums are stored as ints, keys as Base64 strings and the password hash in the gaomf
            // text form; a null hash is stored as null, and hyuso returns null for a shell with
            // nothing set.
            BsonDocument bsonDocument = new BsonDocument
            {
                [okoou.vispc] = user.gjpvd,
                [okoou.qvhqx] = (user.xhzvu == null ? null : gaomf.arane(user.xhzvu)),
                [okoou.sgkei] = new BsonArray(user.ljqto.Select(sechj)),
                [okoou.fmtoi] = new BsonArray(user.csxen.Select(zgkyw)),
                [okoou.djnvd] = user.klqcl,
                [okoou.grqqe] = (int)user.qhhsu,
                [okoou.ndkwv] = (int)user.ubzfz,
                [okoou.mwzfl] = (int)user.wapla,
                [okoou.icqkk] = new BsonArray(user.skfbt.Select((string i) => new BsonValue(i))),
                [okoou.cwtsa] = user.sqehp,
                [okoou.jfsur] = hyuso(user.klicy)
            };
            return bsonDocument;
        }

        public static suwmv haabr(BsonDocument document)
        {
            // Read first because the klqcl flag below depends on it.
            string text = (string)document[okoou.cwtsa];
            suwmv user = new suwmv();
            user.gjpvd = (string)document[okoou.vispc];
            // The flag loads true only when the stored boolean is true and the cwtsa value is
            // non-null, so a document with true but no such value loads false.
            user.klqcl = document[okoou.djnvd].AsBoolean && text != null;
            user.ljqto = kaxih.aoiml<egglb>(document[okoou.sgkei], (BsonValue i) => clpkm(i.AsDocument));
            user.skfbt = kaxih.aoiml(document[okoou.icqkk], (BsonValue i) => i.AsString);
            user.qhhsu = kaxih.yftqp(document[okoou.grqqe], AuthenticationMode.Enabled);
            user.ubzfz = kaxih.yftqp(document[okoou.ndkwv], PasswordAuthMode.Local);
            user.csxen = kaxih.aoiml(document[okoou.fmtoi], (BsonValue i) => kfhpk(i.AsDocument));
            user.wapla = kaxih.yftqp(document[okoou.mwzfl], AuthenticationMode.Enabled);
            user.klicy = oyjpm(document[okoou.jfsur]);
            user.sqehp = text;
            string text2 = (string)document[okoou.qvhqx];
            // A null stored hash stays null; otherwise gaomf.jrxlz parses it and throws on a
            // malformed string.
            user.xhzvu = ((text2 != null) ? gaomf.jrxlz(text2) : null);
            return user;
        }

        internal static BsonDocument sechj(egglb key)
        {
            // Stores the bytes from wmcfe as Base64; clpkm decodes them and passes them back to
            // the egglb constructor.
            return new BsonDocument { [okoou.hkxsq] = Convert.ToBase64String(key.wmcfe()) };
        }

        internal static BsonDocument zgkyw(Rebex.SftpServer.Config.RuntimeConfig.PathMapping mapping)
        {
            return new BsonDocument
            {
                [okoou.xyssp] = mapping.PhysicalPath,
                [okoou.hkgyv] = mapping.VirtualPath,
                [okoou.nwarn] = (int)mapping.FileAccess
            };
        }

        internal static BsonDocument hyuso(omfpa shell)
        {
            if (shell == null)
            {
                throw new ArgumentNullException(okoou.zlow);
            }

            // When none of the three shell fields is set the shell is stored as null, and oyjpm
            // turns that null back into a new omfpa, so an empty shell survives a round trip.
            if (!shell.axmxn.HasValue && shell.madxy == null && shell.uwzti == null)
            {
                return null;
            }

            return new BsonDocument
            {
                [okoou.ium] = shell.axmxn?.ToString().ToLowerInvariant(),
                [okoou.htvu] = shell.madxy,
                [okoou.xpkm] = shell.uwzti
            };
        }

        internal static egglb clpkm(BsonDocument document)
        {
            return new egglb(Convert.FromBase64String((string)document[okoou.hkxsq]));
        }

        internal static Rebex.SftpServer.Config.RuntimeConfig.PathMapping kfhpk(BsonDocument document)
        {
            return new Rebex.SftpServer.Config.RuntimeConfig.PathMapping
            {
                PhysicalPath = (string)document[okoou.xyssp],
                VirtualPath = (string)document[okoou.hkgyv],
                FileAccess = (Rebex.SftpServer.FileAccessRights)document[okoou.nwarn].AsInt32
            };
        }

        internal static omfpa oyjpm(BsonValue value)
        {
            // A null or absent shell field yields a default omfpa instead of failing the cast
            // below.
            if (value == BsonValue.Null)
            {
                return new omfpa();
            }

            BsonDocument bsonDocument = (BsonDocument)value;
            string text = (string)bsonDocument[okoou.ium];
            omfpa shell = new omfpa();
            // Enum.Parse throws if the stored name is not a ShellType member.
            shell.axmxn = ((text != null) ? new Rebex.SftpServer.Terminal.ShellType?(Enum.Parse<Rebex.SftpServer.Terminal.ShellType>(text, ignoreCase: true)) : new Rebex.SftpServer.Terminal.ShellType?());
            shell.madxy = (string)bsonDocument[okoou.htvu];
            shell.uwzti = (string)bsonDocument[okoou.xpkm];
            return shell;
        }
    }

    private readonly Action<suwmv> userRemoving;

    public static nvxda iiaxv(LiteDatabase database, Action<suwmv> onUserRemoving)
    {
        nvxda store = new nvxda(database, onUserRemoving);
        using (store.vszus())
        {
            store.rwutw();
            return store;
        }
    }

    public suwmv this[string username]
    {
        get
        {
            // Throws KeyNotFoundException instead of returning null when eetql finds no document.
            if (!eetql(username, out var user))
            {
                throw new KeyNotFoundException();
            }

            return user;
        }
    }

    public int rviuz()
    {
        return (int)sxoor.Count();
    }

    public bool uoamy(string userName)
    {
        return sxoor.Exists(rsnxv<BsonDocument>.vtrgj(userName));
    }

    public void tjcuq(suwmv user)
    {
        // Locking sxoor keeps the existence check and insert together against other tjcuq calls; a
        // duplicate name throws the exception built by auwee.xeweb.
        lock (sxoor)
        {
            if (uoamy(user.gjpvd))
            {
                throw auwee.xeweb(new InvalidOperationException(okoou.yaoh), okoou.narpv, user.gjpvd);
            }

            BsonDocument document = lwpqg.jtcgb(user);
            sxoor.Insert(document);
        }
    }

    public IReadOnlyCollection<suwmv> kfwnu()
    {
        return sxoor.FindAll().Select(lwpqg.haabr).ToList()
            .AsReadOnly();
    }

    public bool eetql(string userName, out suwmv user)
    {
        BsonDocument document = sxoor.FindOne(rsnxv<BsonDocument>.vtrgj(userName));
        user = ((!(document == null)) ? lwpqg.haabr(document) : null);
        return user != null;
    }

    public bool wdcch(string userName)
    {
        if (!eetql(userName, out var user))
        {
            return false;
        }

        // The callback runs before Delete, and the result of Delete is returned.
        userRemoving(user);
        return sxoor.Delete(new BsonValue(user.gjpvd));
    }

    public void mjubg(suwmv updatedUser)
    {
        suwmv user = updatedUser;
        if (!eetql(user.gjpvd, out var existing))
        {
            throw CreateUserNotFoundException(user);
        }

        // The name is taken from the stored user before mapping, so the document's key is the
        // stored key.
        user.gjpvd = existing.gjpvd;
        BsonDocument document = lwpqg.jtcgb(user);
        // Update returns false when no document with that key exists, for example if it was
        // deleted after the lookup; that case throws the same not-found exception.
        if (!sxoor.Update(document))
        {
            throw CreateUserNotFoundException(user);
        }
    }

    private static Exception CreateUserNotFoundException(suwmv user)
    {
        return auwee.xeweb(new InvalidOperationException(okoou.ppofh), okoou.ajsyq, user.gjpvd);
    }
}
