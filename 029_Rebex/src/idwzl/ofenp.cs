/*
 * Holds the validated settings of one TLS 1.3 endpoint: its role, timeouts, allowed protocol
 * versions and scoped services. All checks run once in the main constructor and the values are
 * read-only afterwards. The shorter constructors fill in cwljs.xfuuk, vgdns.rkadq alone and
 * bhylp.ayfpy.
 */
namespace  idwzl
{
   using System;
   using System.Diagnostics.CodeAnalysis;

   internal class ofenp
   {
       /// <summary>
       /// Cached predicate used by the version check to test each allowed version against
       /// vgdns.rkadq.
       /// </summary>
       private static readonly Func<vgdns, bool> isTls13 = 
           version => version == vgdns.rkadq;

       private cwljs timeouts;
       private gplik<vgdns> allowedTlsVersions;
       private bhylp scopedServices;
       private bhxnk endPointRole;

       public ofenp(bhxnk endPointRole) : this(endPointRole, cwljs.xfuuk, (gplik<vgdns>)vgdns.rkadq, bhylp.ayfpy)
       {
       }
        
       public ofenp(bhxnk endPointRole, cwljs timeouts) : this(endPointRole, timeouts, (gplik<vgdns>)vgdns.rkadq, bhylp.ayfpy)
       {
       }

       /// <summary>
       /// Initializes a new instance of class <see cref="ofenp"/>.
       /// </summary>
       [SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly", Justification = "timeouts is internal constant.")]
       public ofenp(bhxnk endPointRole, cwljs timeouts, gplik<vgdns> allowedTlsVersions, bhylp scopedServices)
       {
           if (timeouts == null)
           throw new ArgumentNullException("timeouts");

           if (scopedServices == null)
           throw new ArgumentNullException("scopedServices");

           // A role equal to the enum's default value is rejected as unset.
           if (endPointRole == default(bhxnk))
           throw new ArgumentException("endPointRole");

           // Rejects the versions when arngb is true, when ugpij holds and oreul is not
           // vgdns.rkadq, or when rkbuo holds and no element of rmepd passes isTls13. Either way
           // vgdns.rkadq must be among the allowed versions.
           if (allowedTlsVersions.arngb || allowedTlsVersions.ugpij && allowedTlsVersions.oreul != vgdns.rkadq || allowedTlsVersions.rkbuo && !allowedTlsVersions.rmepd.wxgnh(isTls13))
           throw new ArgumentException("TLS 1.3 is not allowed.", "allowedTlsVersions");

           this.cumoi = endPointRole;
           this.webcv = timeouts;
           this.pbwtm = allowedTlsVersions;
           this.flcjw = scopedServices;
       }

       public cwljs webcv
       {
           get { return timeouts; }
           private set
           {
               timeouts = value;
           }
       }

       public gplik<vgdns> pbwtm
       {
           get { return allowedTlsVersions; }
           private set
           {
               allowedTlsVersions = value;
           }
       }

       public bhylp flcjw
       {
           get { return scopedServices; }
           private set
           {
               scopedServices = value;
           }
       }

       /// <summary>
       /// Specifies the value indicating whether the client or server side is used.
       /// </summary>
       public bhxnk cumoi {
           get { return endPointRole; }
           private set
           {
               endPointRole = value;
           }
       }
   }
}
