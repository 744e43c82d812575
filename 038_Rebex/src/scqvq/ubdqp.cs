/*
 * Holds an identity, a boolean and a kewdc level fixed at construction, and packs the boolean and
 * the zlyop level into a flag mask.
 */
using System;

namespace scqvq;

internal class ubdqp
{
    public string amieb { get; private set; }
    public bool hyzti { get; private set; }
    public kewdc aiouj { get; private set; }
    
    public bool hghfa => aiouj == kewdc.zlyop;
    
    public ubdqp() : this(Guid.NewGuid().ToString()) { }
    
    public ubdqp(string identity) : this(identity, false, kewdc.wghir) { }
    
    public ubdqp(string identity, kewdc level) : this(identity, false, level) { }
    
    public ubdqp(string identity, bool direction, kewdc level)
    {
        amieb = identity;
        hyzti = direction;
        aiouj = level;
    }
    
    /// <summary>
    /// Example: hyzti true with level zlyop gives 512 | 32 = 544; either condition alone sets only
    /// its own bit.
    /// </summary>
    public uint rvjkc()
    {
        uint flags = 0;
        flags = hyzti ? flags | 512u : flags;
        flags = aiouj == kewdc.zlyop ? flags | 32u : flags;
        return flags;
    }
}
