/*
 * Stores user accounts in the LiteDB collection named by zohry, with one document per user and
 * dwuij as _id, and maps them to and from pnmbt through the nested Serializer. Every public member
 * takes the hirmx lock from akxxw. That lock is re-entrant, so the indexer, rxbnc, jplgh and seqxc
 * can call jgvgs and guxey inside it. Deleting a user first runs the hook passed to the
 * constructor, still under the lock. Enum settings are stored as integers and unset optional
 * values as BSON null.
 */
using System;
using DLiteDB = LiteDB.LiteDatabase;
using PathMapping = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;
using Rebex.SftpServer.Users;
using Rebex.SftpServer.Terminal;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer;
using LiteDB;
using Rebex.SftpServer.Config;
using System.Linq;

namespace ojxzz;

public class jvcaa : akxxw, qihmm, wbeek
{
    private readonly Action<pnmbt> onUserDeleted;

    internal const string zohry = "User";


    public jvcaa(DLiteDB udb, Action<pnmbt>? userDeletedHook)
        : base(udb.GetCollection(zohry))
    {
        // A null hook becomes a no-op, so jplgh can call it without a check.
        onUserDeleted = userDeletedHook ?? (_ => { });
    }

    /// <summary>
    /// ToBson and FromBson share this key for the optional FTP flag.
    /// </summary>
    private const string FtpEnabledKey = "ftpEnabled";

    public pnmbt this[string username]
    {
        get
        {
            lock (hirmx)
            {
                if (!guxey(username, out var user))
                    throw new KeyNotFoundException($"User {username} was not found.");
                return user;
            }
        }
    }

    public int aoqtc()
    {
        lock (hirmx)
        {
            return jwweu.Count();
        }
    }

    public bool jgvgs(string username)
    {
        lock (hirmx)
        {
            return jwweu.Exists(pqzkv(username));
        }
    }

    public void rxbnc(pnmbt user)
    {
        lock (hirmx)
        {
            // The existence check runs under the same lock as the insert, so two calls for one
            // name can't both pass it. The duplicate throws an InvalidOperationException built by
            // hdioo.dfxfy with the name as template argument.
            if (jgvgs(user.dwuij))
                throw hdioo.dfxfy<InvalidOperationException>(new InvalidOperationException("User already exists."), "User {Username} already exists.", user.dwuij);

            var bson = Serializer.ToBson(user);
            jwweu.Insert(bson);
        }
    }

    public IReadOnlyCollection<pnmbt> fvngk()
    {
        lock (hirmx)
        {
            // ToList makes the query and the deserialization run while the lock is held. A lazy
            // sequence would run them only after the lock was released.
            return jwweu.FindAll().Select(Serializer.FromBson).ToList().AsReadOnly();
        }
    }

    public bool guxey(string username, [NotNullWhen(true)] out pnmbt? user)
    {
        lock (hirmx)
        {
            var bson = jwweu.FindOne(pqzkv(username));
            // When no user is found, the method returns false and leaves user null, as the
            // NotNullWhen(true) contract requires.
            user = bson is null
                ? null
                : Serializer.FromBson(bson);
            return user is not null;
        }
    }

    public bool jplgh(string username)
    {
        lock (hirmx)
        {
            if (!guxey(username, out var user))
                return false;

            // The hook runs before the delete, while the lock is held. If it throws, the user
            // document stays in place.
            onUserDeleted(user);

            // Deletes by the name on the loaded user, not by the caller's string.
            return jwweu.Delete(user.dwuij);
        }
    }


    public void seqxc(pnmbt user)
    {
        lock (hirmx)
        {
            if (!guxey(user.dwuij, out var current))
                throw UserDoesNotExist(ref user);

            // Overwrites the caller's dwuij with the stored value, so the written document keeps
            // the _id already in the collection. The object passed in is changed.
            user.dwuij = current.dwuij;

            var bson = Serializer.ToBson(user);
            // Update replaces the whole stored document, so every field comes from user. A false
            // result means no document with that _id exists.
            if (!jwweu.Update(bson))
                throw UserDoesNotExist(ref user);
        }
    }

    private static Exception UserDoesNotExist(ref pnmbt user) => hdioo.dfxfy<InvalidOperationException>(new InvalidOperationException("User does not exist."), "User {User} does not exist", user.dwuij);

    private static class Serializer
    {
        public static BsonDocument ToBson(pnmbt user)
        {
            var bson = new BsonDocument
            {
                ["_id"] = user.dwuij,
                [FtpEnabledKey] = user.pjrze is { } ftpEnabled ? ftpEnabled : null,
                ["hash"] = user.nplzt is null ? null : jhcnm.olcvw(user.nplzt),
                ["Keys"] = new BsonArray(user.quxsk.Select(KeyToBson)),
                ["paths"] = new BsonArray(user.ayetd.Select(PathToBson)),
                ["Impersonate"] = user.wqmgn,
                ["PasswordAuth"] = (int)user.tgyjc,
                ["PasswordAuthMode"] = (int)user.tavlg,
                ["PublicKeyAuth"] = (int)user.akltg,
                ["Roles"] = new BsonArray(user.bguvz.Select(u => new BsonValue(u))),
                ["WindowsAccount"] = user.buayn,
                ["shell"] = ShellToBson(user.warha),
                ["note"] = user.ywkta,
            };
            return bson;
        }

        public static pnmbt FromBson(BsonDocument document)
        {
            // Read first because it also decides wqmgn.
            var windowsAccount = (string)document["WindowsAccount"];

            var user = new pnmbt
            {
                dwuij = (string)document["_id"],
                pjrze = document[FtpEnabledKey].IsNull ? null : document[FtpEnabledKey].AsBoolean,
                wqmgn = document["Impersonate"].AsBoolean && windowsAccount != null,
                quxsk = wrpyh.dwlmm(document["Keys"], value => KeyFromBson(value.AsDocument)),
                bguvz = wrpyh.dwlmm(document["Roles"], u => u.AsString),
                tgyjc = wrpyh.yficg(document["PasswordAuth"], AuthenticationMode.Enabled),
                tavlg = wrpyh.yficg(document["PasswordAuthMode"], PasswordAuthMode.Local),
                ayetd = wrpyh.dwlmm(document["paths"], value => PathFromBson(value.AsDocument)),
                akltg = wrpyh.yficg(document["PublicKeyAuth"], AuthenticationMode.Enabled),
                warha = ShellFromBson(document["shell"]),
                buayn = windowsAccount,
                ywkta = (string)document["note"],
                nplzt = (string)document["hash"] is { } hash ? jhcnm.ohsrj(hash) : null
            };
            return user;
        }
        internal static BsonDocument KeyToBson(uiayd key)
        {
            return new BsonDocument
            {
                ["Key"] = Convert.ToBase64String(key.ncrvb()),
                ["comment"] = key.lhluw
            };
        }
        internal static BsonDocument PathToBson(PathMapping mapping)
        {
            return new BsonDocument
            {
                ["phys"] = mapping.PhysicalPath,
                ["virt"] = mapping.VirtualPath,
                ["fac"] = (int)mapping.FileAccess
            };
        }
        internal static BsonDocument? ShellToBson(ncnka shellSettings)
        {
            if (shellSettings is null)
                throw new ArgumentNullException(nameof(shellSettings));
            // Shell settings with all three fields unset are stored as null instead of an empty
            // document, and ShellFromBson turns null back into an empty ncnka.
            if (shellSettings.hwebf is null && shellSettings.yjsdw is null && shellSettings.uqntz is null)
                return null;
            var b = new BsonDocument();
            // The shell type's enum name is stored lowercased, and ShellFromBson parses it
            // ignoring case, so the same member comes back.
            b["type"] = shellSettings.hwebf?.ToString().ToLowerInvariant();
            b["home"] = shellSettings.yjsdw;
            b["shellPath"] = shellSettings.uqntz;
            return b;
        }
        internal static uiayd KeyFromBson(BsonDocument bson)
        {
            var key = new uiayd(Convert.FromBase64String((string)bson["Key"]))
            {
                lhluw = (string)bson["comment"]
            };
            return key;
        }
        internal static PathMapping PathFromBson(BsonDocument document)
        {
            var pathTranslation = new PathMapping
            {
                PhysicalPath = (string)document["phys"],
                VirtualPath = (string)document["virt"],
                FileAccess = (FileAccessRights)document["fac"].AsInt32
            };
            return pathTranslation;
        }
        internal static ncnka ShellFromBson(BsonValue value)
        {
            return value == BsonValue.Null ? new ncnka() : new ncnka
            {
                hwebf = (string)((BsonDocument)value)["type"] is { } s ? Enum.Parse<ShellType>(s, true) : null,
                yjsdw = (string)((BsonDocument)value)["home"],
                uqntz = (string)((BsonDocument)value)["shellPath"],
            };
        }
    }
}
