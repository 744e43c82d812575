/*
 * Internal enumeration of twenty named values, numbered one to twenty in a row.
 */
namespace sbjhn {
    
    
    /// <summary>
    /// No member has the value zero, so a default-initialized field or variable of this type holds
    /// a value outside the named set.
    /// </summary>
    internal enum xzqlm {
        
        uhisn = 1,
        
        uqzdu = 2,
        
        lnfqm = 3,
        
        pxmgi = 4,
        
        tpgaw = 5,
        
        bglmo = 6,
        
        mwsya = 7,
        
        sjvqf = 8,
        
        cxeer = 9,
        
        cownj = 10,
        
        vlpew = 11,
        
        rjlvd = 12,
        
        liwcu = 13,
        
        toqzg = 14,
        
        wwkew = 15,
        
        ndnpv = 16,
        
        hxnta = 17,
        
        vmjaa = 18,
        
        ypgtg = 19,
        
        kosdg = 20,
    }
}
