/*
 * Stores user accounts as documents in the LiteDB collection User, keyed by username in _id, and
 * supports lookup, count, insert, listing, update and delete. Each public operation takes the
 * shared utvih lock, and methods that call each other re-enter that same lock. The nested
 * converter maps each account field to a named BSON field and back, storing enums as integers,
 * keys as Base64 text and empty shell settings as null. Deleting runs a caller-supplied handler
 * first, so related data can be removed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using LiteDB;
using Rebex.SftpServer;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Terminal;
using Rebex.SftpServer.Users;

namespace zalbenor;

public class owcie : yacpi, orrrg, tbqjz {
    /// <summary>
    /// A null handler becomes a no-op, so sezak can invoke it without checking.
    /// </summary>
    public owcie(LiteDatabase database, Action<lrbsp> onDeleting) : base(database.GetCollection(mlznn)) {
        deletingHandler = onDeleting ?? (_ => { });
    }

    private readonly Action<lrbsp> deletingHandler;
    internal const string mlznn = "User";

    /// <summary>
    /// Throws KeyNotFoundException instead of returning null when ghsyh finds no document.
    /// </summary>
    public lrbsp this[string username] {
        get {
            lock (utvih) {
                if (!ghsyh(username, out lrbsp? user))
                    throw new KeyNotFoundException("User " + username + " was not found.");

                return user;
            }
        }
    }

    public int xltry() {
        lock (utvih) {
            return ncoye.Count();
        }
    }

    public bool nbdau(string username) {
        lock (utvih) {
            return ncoye.Exists(tuwnv(username));
        }
    }

    public void cttuk(lrbsp user) {
        lock (utvih) {
            // The check runs under the same lock as the insert, so no other call on this store can
            // add the name in between.
            if (nbdau(user.yyaej))
                throw new InvalidOperationException("User already exists.").juwls("User {Username} already exists.", user.yyaej);
            BsonDocument document = Converter.ToDocument(user);
            ncoye.Insert(document);
        }
    }

    public IReadOnlyCollection<lrbsp> ljirj() {
        lock (utvih) {
            // Copies the whole collection into a list before the lock is released, so callers get
            // a snapshot.
            return ncoye.FindAll().Select(Converter.FromDocument).ToList().AsReadOnly();
        }
    }

    private const string FtpEnabledKey = "ftpEnabled";

    /// <summary>
    /// Try-style lookup that returns false and sets user to null when no document matches.
    /// </summary>
    public bool ghsyh(string username, [NotNullWhen(true)] out lrbsp user) {
        lock (utvih) {
            BsonDocument document = ncoye.FindOne(tuwnv(username));
            user = document == null ? null : Converter.FromDocument(document);
            return user != null;
        }
    }

    public bool sezak(string username) {
        lock (utvih) {
            if (!ghsyh(username, out lrbsp? user)) return false;
            // The handler runs before the document is removed; if it throws, nothing is deleted.
            deletingHandler(user);
            return ncoye.Delete(user.yyaej);
        }
    }

    public void ljqhx(lrbsp user) {
        lock (utvih) {
            // Looks the account up by its own username; a missing account throws instead of being
            // inserted.
            if (!ghsyh(user.yyaej, out lrbsp? existing)) throw UserNotFound(ref user);
            // Copies the username as stored, so the document written has the same _id as the one
            // found.
            user.yyaej = existing.yyaej;
            BsonDocument bson = Converter.ToDocument(user);
            // Update returns false when no document has this _id, which is also reported as not
            // found.
            if (!ncoye.Update(bson)) throw UserNotFound(ref user);
        }
    }

    private static Exception UserNotFound(ref lrbsp user) => new InvalidOperationException("User does not exist.").juwls("User {User} does not exist", user.yyaej);

    private static class Converter {
        public static BsonDocument ToDocument(lrbsp user) {
            return new BsonDocument {
                ["_id"] = user.yyaej,
                [FtpEnabledKey] = user.chvis,
                ["hash"] = user.mtlds,
                ["Keys"] = new BsonArray(user.bqxvl.Select(KeyToDocument)),
                ["paths"] = new BsonArray(user.zvqed.Select(PathToDocument)),
                ["Impersonate"] = user.tdkhu,
                ["PasswordAuth"] = (int)user.jbdnc,
                ["PasswordAuthMode"] = (int)user.zxftn,
                ["PublicKeyAuth"] = (int)user.ibvyq,
                ["Roles"] = new BsonArray(user.zmrdw.Select(x => new BsonValue(x))),
                ["WindowsAccount"] = user.rshbj,
                ["shell"] = ShellToDocument(user.weeof),
                ["note"] = user.bkpdn
            };
        }

        public static lrbsp FromDocument(BsonDocument document) {
            // Impersonation reads as true only when a Windows account is also stored; a null FTP
            // flag stays null rather than false, and the three auth modes are read through
            // sfxyl.dbftm with Enabled, Local and Enabled as fallbacks.
            string val = (string)document["WindowsAccount"];
            return new lrbsp {
                yyaej = (string)document["_id"],
                chvis = document[FtpEnabledKey].IsNull ? null : document[FtpEnabledKey].AsBoolean,
                tdkhu = (document["Impersonate"].AsBoolean) && val != null,
                bqxvl = sfxyl.lyvii<cqwtc>(document["Keys"], x => KeyFromDocument(x.AsDocument)),
                zmrdw = sfxyl.lyvii<string>(document["Roles"], x => x.AsString),
                jbdnc = sfxyl.dbftm<AuthenticationMode>(document["PasswordAuth"], AuthenticationMode.Enabled),
                zxftn = sfxyl.dbftm<PasswordAuthMode>(document["PasswordAuthMode"], PasswordAuthMode.Local),
                zvqed = sfxyl.lyvii<RuntimeConfig.PathMapping>(document["paths"], x => PathFromDocument(x.AsDocument)),
                ibvyq = sfxyl.dbftm<AuthenticationMode>(document["PublicKeyAuth"], AuthenticationMode.Enabled),
                weeof = ShellFromDocument(document["shell"]),
                rshbj = val,
                bkpdn = (string)document["note"],
                mtlds = (string)document["hash"]
            };
        }

        internal static BsonDocument KeyToDocument(cqwtc key) {
            // The bytes from hpptz are stored as Base64 text next to the comment, and
            // KeyFromDocument decodes them back.
            return new BsonDocument { ["Key"] = Convert.ToBase64String(key.hpptz()), ["comment"] = key.tgvcu };
        }

        internal static BsonDocument PathToDocument(RuntimeConfig.PathMapping mapping) {
            return new BsonDocument {
                ["phys"] = mapping.PhysicalPath,
                ["virt"] = mapping.VirtualPath,
                ["fac"] = (int)mapping.FileAccess
            };
        }

        internal static BsonDocument ShellToDocument(jlpmv shellSettings) {
            if (shellSettings == null) throw new ArgumentNullException(nameof(shellSettings));
            // An all-empty shell is stored as null, and ShellFromDocument turns null back into a
            // new jlpmv, so a round trip still yields an object.
            if (shellSettings.iqhse == null && shellSettings.ldwtw == null && shellSettings.mirmu == null) return null;
            return new BsonDocument {
                ["type"] = shellSettings.iqhse?.ToString().ToLowerInvariant(),
                ["home"] = shellSettings.ldwtw,
                ["shellPath"] = shellSettings.mirmu
            };
        }

        internal static cqwtc KeyFromDocument(BsonDocument document) {
            return new cqwtc(Convert.FromBase64String((string)document["Key"])) { tgvcu = (string)document["comment"] };
        }

        internal static RuntimeConfig.PathMapping PathFromDocument(BsonDocument document) {
            return new RuntimeConfig.PathMapping {
                PhysicalPath = (string)document["phys"],
                VirtualPath = (string)document["virt"],
                FileAccess = (FileAccessRights)document["fac"].AsInt32
            };
        }

        internal static jlpmv ShellFromDocument(BsonValue value) {
            // A missing or null shell field yields a default-constructed jlpmv.
            if (value == BsonValue.Null) return new jlpmv();
            var dVal = (BsonDocument)value;
            string key = (string)dVal["type"];
            return new jlpmv {
                iqhse = key != null ? Enum.Parse<ShellType>(key, true) : null,
                ldwtw = (string)dVal["home"],
                mirmu = (string)dVal["shellPath"]
            };
        }
    }
}
