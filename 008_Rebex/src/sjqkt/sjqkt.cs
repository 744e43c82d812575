/*
 * Builds and parses SFTP protocol messages, with the type codes matching the names in each
 * ToString. Outgoing requests (INIT, OPENDIR, REMOVE, RENAME) serialize through okgce onto a qrmhk
 * writer. Each writes its type code first, then its fields in a fixed order. Incoming replies
 * (VERSION, STATUS, HANDLE, DATA) parse in their constructors from a buffer slice read by lioph.
 * Each constructor throws InvalidOperationException when the leading type code is not the one
 * expected. dihqa can also be built directly from a request id and a length.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace sjqkt
{
    internal class oeuvw : vqbax
    {
        /// <summary>
        /// Kept as uint because it goes out through svzod; the constructor's cast wraps negatives,
        /// so -1 becomes 4294967295.
        /// </summary>
        private readonly uint version;

        /// <summary>
        /// INIT carries no request id: only type code 1 followed by the version.
        /// </summary>
        public override void okgce(qrmhk writer)
        {
            vqbax.bdowt(writer, 1);
            vqbax.svzod(writer, this.version);
        }

        public oeuvw(int version)
        {
            this.version = (uint)version;
        }

        public override string ToString()
        {
            return okgsh.hbwtj("SSH_FXP_INIT ({0})", this.version);
        }
    }

    internal class rizmu : vqbax
    {
        private readonly int version;

        private tokaf context;

        public tokaf mqcjq
        {
            get
            {
                return this.context;
            }
            set
            {
                this.context = value;
            }
        }

        public int hzuft
        {
            get
            {
                return this.version;
            }
        }

        /// <summary>
        /// Returns a new array, so callers can change it without touching the stored extensions;
        /// order follows Dictionary key enumeration, not necessarily the order on the wire.
        /// </summary>
        public string[] gzirb()
        {
            string[] result = new string[this.extensions.Keys.Count];
            this.extensions.Keys.CopyTo(result, 0);
            return result;
        }

        /// <summary>
        /// An unknown name yields null rather than an exception, so callers must check before use.
        /// </summary>
        public byte[] oqixw(string name)
        {
            byte[] result;
            if (!this.extensions.TryGetValue(name, out result))
            {
                return null;
            }
            return result;
        }

        /// <summary>
        /// Decodes the raw extension bytes with the caller's encoding; null when the extension is
        /// absent, because oqixw returned null.
        /// </summary>
        public string xrqak(string name, Encoding encoding)
        {
            byte[] array = this.oqixw(name);
            if (array == null)
            {
                return null;
            }
            return encoding.GetString(array, 0, array.Length);
        }

        public rizmu(byte[] buffer, int offset, int count, Encoding encoding)
        {
            lioph reader = new lioph(buffer, offset, count, encoding);
            // The first field read must be 2; anything else means the buffer holds some other
            // message.
            if (reader.etybr() != 2)
            {
                throw new InvalidOperationException("Invalid message.");
            }
            this.version = (int)reader.ojbhw();
            // Reads name/data pairs until the reader has no bytes left; the extension list may be
            // empty.
            while (reader.fenyu > 0)
            {
                string name = reader.aipbx();
                byte[] array = reader.pwsbq();
                // On a duplicate name the first value is kept and later ones are skipped, which
                // also avoids the exception Dictionary.Add throws for an existing key.
                if (!this.extensions.ContainsKey(name))
                {
                    this.extensions.Add(name, array);
                }
            }
        }

        public override string ToString()
        {
            return okgsh.phdfq("SSH_FXP_VERSION ({0}, {1} extension{2})", this.version, this.extensions.Count, (this.extensions.Count != 1) ? "s" : "");
        }

        /// <summary>
        /// Declared last but initialized before any constructor body runs, so the parsing
        /// constructor can already add to it.
        /// </summary>
        private readonly Dictionary<string, byte[]> extensions = new Dictionary<string, byte[]>();
    }

    internal class dgmvd : vqbax
    {
        private uint requestId;

        private uint statusCode;

        private string message;

        public uint jadik
        {
            get
            {
                return this.requestId;
            }
        }

        public uint rwema
        {
            get
            {
                return this.statusCode;
            }
        }

        public string jgszl
        {
            get
            {
                return this.message;
            }
        }

        public dgmvd(byte[] buffer, int offset, int count, Encoding encoding)
        {
            lioph reader = new lioph(buffer, offset, count, encoding);
            // Type 101 is checked before the request id and status code are read.
            if (reader.etybr() != 101)
            {
                throw new InvalidOperationException("Invalid message.");
            }
            this.requestId = reader.ojbhw();
            this.statusCode = reader.ojbhw();
            // The message text is optional on the wire; when nothing remains it becomes an empty
            // string, so jgszl is never null after parsing.
            if (reader.fenyu > 0)
            {
                this.message = reader.aipbx();
                return;
            }
            this.message = "";
        }

        public override string ToString()
        {
            return okgsh.phdfq("SSH_FXP_STATUS ({0}, {1}, '{2}')", this.requestId, this.statusCode, this.message);
        }
    }

    internal class srqld : vqbax
    {
        private uint requestId;

        private byte[] handle;

        public uint anmed
        {
            get
            {
                return this.requestId;
            }
        }

        public byte[] gvjpo
        {
            get
            {
                return this.handle;
            }
        }

        public srqld(byte[] buffer, int offset, int count, Encoding encoding)
        {
            lioph reader = new lioph(buffer, offset, count, encoding);
            if (reader.etybr() != 102)
            {
                throw new InvalidOperationException("Invalid message.");
            }
            this.requestId = reader.ojbhw();
            // The handle stays opaque bytes; ToString shows them through vqbax.apcxf after a 0x
            // prefix.
            this.handle = reader.pwsbq();
        }

        public override string ToString()
        {
            return okgsh.ilohu("SSH_FXP_HANDLE ({0}, 0x{1})", this.requestId, vqbax.apcxf(this.handle));
        }
    }

    internal class dihqa : vqbax
    {
        private uint requestId;

        private byte[] data;

        private int length;

        public uint coscw
        {
            get
            {
                return this.requestId;
            }
        }

        public byte[] rpmmp
        {
            get
            {
                return this.data;
            }
        }

        public int atjlt
        {
            get
            {
                return this.length;
            }
        }

        /// <summary>
        /// Builds an instance from a request id and a byte count alone; data stays null here, so
        /// rpmmp returns null for objects made this way.
        /// </summary>
        public dihqa(uint requestId, int length)
        {
            this.requestId = requestId;
            this.length = length;
        }

        public dihqa(byte[] buffer, int offset, int count, Encoding encoding)
        {
            lioph reader = new lioph(buffer, offset, count, encoding);
            if (reader.etybr() != 103)
            {
                throw new InvalidOperationException("Invalid message.");
            }
            this.requestId = reader.ojbhw();
            this.data = reader.pwsbq();
            // When parsed, the length always equals the received data length, so the two
            // constructors only differ in whether data is present.
            this.length = this.data.Length;
        }

        public override string ToString()
        {
            // Pluralizes on length, so 1 gives "1 byte" and 0 or 5 give "bytes".
            return okgsh.phdfq("SSH_FXP_DATA ({0}, {1} byte{2})", this.requestId, this.length, (this.length != 1) ? "s" : "");
        }
    }

    internal class jubdd : vqbax
    {
        private uint requestId;

        private string path;

        /// <summary>
        /// Wire order is type code 11, request id, then path.
        /// </summary>
        public override void okgce(qrmhk writer)
        {
            vqbax.bdowt(writer, 11);
            vqbax.svzod(writer, this.requestId);
            vqbax.hkqnq(writer, this.path);
        }

        public jubdd(uint requestId, string path)
        {
            this.requestId = requestId;
            this.path = path;
        }

        public override string ToString()
        {
            return okgsh.ilohu("SSH_FXP_OPENDIR ({0}, '{1}')", this.requestId, this.path);
        }
    }

    internal class dexmg : vqbax
    {
        private uint requestId;

        private string path;

        public override void okgce(qrmhk writer)
        {
            // Same layout as OPENDIR but with type code 13.
            vqbax.bdowt(writer, 13);
            vqbax.svzod(writer, this.requestId);
            vqbax.hkqnq(writer, this.path);
        }

        public dexmg(uint requestId, string path)
        {
            this.requestId = requestId;
            this.path = path;
        }

        public override string ToString()
        {
            return okgsh.ilohu("SSH_FXP_REMOVE ({0}, '{1}')", this.requestId, this.path);
        }
    }

    internal class euoip : vqbax
    {
        private uint requestId;

        private string newPath;

        private string oldPath;

        public override void okgce(qrmhk writer)
        {
            vqbax.bdowt(writer, 18);
            vqbax.svzod(writer, this.requestId);
            // The old path is written before the new path, though the fields are declared in the
            // other order; swapping these two writes would reverse the rename's direction.
            vqbax.hkqnq(writer, this.oldPath);
            vqbax.hkqnq(writer, this.newPath);
        }

        public euoip(uint requestId, string oldPath, string newPath)
        {
            this.requestId = requestId;
            this.oldPath = oldPath;
            this.newPath = newPath;
        }

        public override string ToString()
        {
            return okgsh.phdfq("SSH_FXP_RENAME ({0}, '{1}', '{2}')", this.requestId, this.oldPath, this.newPath);
        }
    }
}
