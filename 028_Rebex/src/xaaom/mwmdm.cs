/*
 * Holds a file attribute record whose flags decide which fields are present on the wire. The
 * layout depends on the version: below 4 it uses numeric uid and gid and two time values taken
 * from the flags reader; from 4 on it adds a file-type byte, owner and group strings, separate
 * access, creation and modified times, and optional nanoseconds. The reader constructor and kxles
 * must process the fields in the same order. Each time is kept as seconds plus nanoseconds and
 * converted through zgcod.
 */
using System;

namespace xaaom;

internal class mwmdm {
    private int version;
    private readonly vmwyc flags;
    private readonly hhqtr fileType;
    private readonly long size;
    private readonly int uid;
    private readonly int gid;
    private readonly string owner;
    private readonly string group;
    private readonly uint permissions;
    private readonly long accessTime;
    private readonly int accessTimeNanos;
    private readonly long creationTime;
    private readonly int creationTimeNanos;
    private readonly long modifiedTime;
    private readonly int modifiedTimeNanos;

    public int dqxgf {
        get { return this.version; }
    }

    public vmwyc bymcw {
        get { return this.flags; }
    }

    public hhqtr plnom {
        get { return this.fileType; }
    }

    public long rogbf {
        get { return this.size; }
    }

    public int kxgys {
        get { return this.uid; }
    }

    public int nccqy {
        get { return this.gid; }
    }

    public uint fzuen {
        get { return this.permissions; }
    }

    /// <summary>
    /// Each DateTime property rebuilds its time from the stored seconds and nanoseconds. A time
    /// that was never read stays at zero seconds.
    /// </summary>
    public System.DateTime iwzjw {
        get { return zgcod.FromSeconds(this.creationTime, this.creationTimeNanos); }
    }

    public System.DateTime aqpka {
        get { return zgcod.FromSeconds(this.accessTime, this.accessTimeNanos); }
    }

    public System.DateTime vayzv {
        get { return zgcod.FromSeconds(this.modifiedTime, this.modifiedTimeNanos); }
    }

    /// <summary>
    /// A constant 48, added per entry by nsetr when it estimates size.
    /// </summary>
    public int fwpox {
        get { return 48; }
    }

    /// <summary>
    /// Both uid/gid and owner/group are stored whatever the version. Which pair gets written
    /// depends on the version and the flags.
    /// </summary>
    public mwmdm(
        int version, vmwyc flags, long size, int uid, int gid, string owner, string group, uint permissions, hhqtr fileType, DateTime creationTime, DateTime accessTime, DateTime modifiedTime) {
        this.version = version;

        // The mask clears bit 0x40 and the top bit 0x80000000 from the given flags before they are
        // stored and written.
        this.flags = flags & (vmwyc)0x7FFFFFBF;

        this.fileType = fileType;
        this.size = size;
        this.owner = owner;
        this.group = group;
        this.uid = uid;
        this.gid = gid;
        this.permissions = permissions;
        this.creationTime = zgcod.ToSeconds(creationTime);
        this.creationTimeNanos = zgcod.GetNanoseconds(creationTime);
        this.accessTime = zgcod.ToSeconds(accessTime);
        this.accessTimeNanos = zgcod.GetNanoseconds(accessTime);
        this.modifiedTime = zgcod.ToSeconds(modifiedTime);
        this.modifiedTimeNanos = zgcod.GetNanoseconds(modifiedTime);
    }

    /// <summary>
    /// Fields are read strictly in flag order. Skipping or reordering a read would shift every
    /// field after it.
    /// </summary>
    public mwmdm(pepks reader, int version) {
        this.version = version;

        this.flags = (vmwyc)reader.hbbgb();

        if (this.version >= 4) {
            this.fileType = (hhqtr)reader.lmxaz();
        }

        if ((this.flags & vmwyc.ppkzx) != 0) {
            this.size = reader.flzqw();
        }

        // Below version 4 the uid/gid flag means numeric uid and gid; from version 4 the
        // owner/group flag means owner and group strings.
        if (this.version < 4) {
            if ((this.flags & vmwyc.oxcmx) != 0) {
                this.uid = reader.qtywv();
                this.gid = reader.qtywv();
            }
        } else if ((this.flags & vmwyc.fzkqa) != 0) {
            this.owner = reader.gplim();
            this.group = reader.gplim();
        }

        if ((this.flags & vmwyc.sjsbk) != 0) {
            this.permissions = reader.hbbgb();
        }

        // Below version 4, the access and modified times are read with the same reader call as the
        // flags. Creation time and nanoseconds are absent.
        if (this.version < 4) {
            if ((this.flags & vmwyc.dmxhq) != 0) {
                this.accessTime = reader.hbbgb();
                this.modifiedTime = reader.hbbgb();
            }
        } else {
            if ((this.flags & vmwyc.dmxhq) != 0) {
                this.accessTime = reader.flzqw();
                if ((this.flags & vmwyc.trobr) != 0) {
                    // Nanoseconds are clamped below one second, so a value of 1500000000 becomes
                    // 999999999.
                    this.accessTimeNanos = (int)Math.Min(reader.hbbgb(), 999999999L);
                }
            }

            if ((this.flags & vmwyc.cwxci) != 0) {
                this.creationTime = reader.flzqw();

                if ((this.flags & vmwyc.trobr) != 0) {
                    this.creationTimeNanos = (int)Math.Min(reader.hbbgb(), 999999999L);
                }
            }

            if ((this.flags & vmwyc.rilno) != 0) {
                this.modifiedTime = reader.flzqw();

                if ((this.flags & vmwyc.trobr) != 0) {
                    this.modifiedTimeNanos = (int)Math.Min(reader.hbbgb(), 999999999L);
                }
            }

            // These two fields are read and discarded only to move the reader past them. kxles
            // never writes them.
            if ((this.flags & vmwyc.zffzi) != 0) {
                reader.rqfof();
            }

            if ((this.flags & vmwyc.axlgp) != 0) {
                reader.hbbgb();
            }
        }
    }

    public void kxles(pepks writer) {
        writer.rmehq((uint)flags);

        if (this.version >= 4) {
            writer.obzwl((byte)this.fileType);
        }

        if ((this.flags & vmwyc.ppkzx) != 0) {
            writer.konsy(this.size);
        }

        // Owner and group use a different flag than numeric uid and gid.
        if (this.version < 4) {
            if ((this.flags & vmwyc.oxcmx) != 0) {
                writer.breif(this.uid);
                writer.breif(this.gid);
            }
        } else if ((this.flags & vmwyc.fzkqa) != 0) {
            writer.lgwak(this.owner);
            writer.lgwak(this.group);
        }

        if ((this.flags & vmwyc.sjsbk) != 0) {
            writer.rmehq(this.permissions);
        }

        if (this.version < 4) {
            if ((this.flags & vmwyc.dmxhq) != 0) {
                // Before version 4, times are clamped to 0 through 4294967295. For example, -5 is
                // written as 0 and 5000000000 as 4294967295.
                writer.rmehq((uint)Math.Min(4294967295L, Math.Max(0L, this.accessTime)));
                writer.rmehq((uint)Math.Min(4294967295L, Math.Max(0L, this.modifiedTime)));
            }

            // Nothing else exists in the older layout, so the newer time fields are skipped.
            return;
        }

        if ((this.flags & vmwyc.dmxhq) != 0) {
            writer.konsy(this.accessTime);

            if ((this.flags & vmwyc.trobr) != 0) {
                writer.breif(this.accessTimeNanos);
            }
        }

        if ((this.flags & vmwyc.cwxci) != 0) {
            writer.konsy(this.creationTime);

            if ((this.flags & vmwyc.trobr) != 0) {
                writer.breif(this.creationTimeNanos);
            }
        }

        if ((this.flags & vmwyc.rilno) != 0) {
            writer.konsy(this.modifiedTime);

            if ((this.flags & vmwyc.trobr) != 0) {
                writer.breif(this.modifiedTimeNanos);
            }
        }
    }
}
