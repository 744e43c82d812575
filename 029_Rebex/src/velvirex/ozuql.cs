/*
 * Holds the settings for one end point: a role, a timeouts object, a set of allowed versions and
 * scoped services, all checked in the four-argument constructor. The two shorter constructors
 * chain to it, passing yaxtl.lymxq and xccmu.fcrux as defaults, plus obnvd.kfylz when no timeouts
 * are given. All four properties have private setters, and only the constructor assigns them.
 */
using System;
using Rebex;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Net;
using Rebex.Security;

namespace velvirex {
   internal class ozuql {
      private obnvd timeoutsValue;
      private qpabh<yaxtl> allowedTlsVersionsValue;
      private xccmu scopedServicesValue;
      private vtwhi endPointRoleValue;

      public ozuql(vtwhi endPointRole) : this(endPointRole, obnvd.kfylz, (qpabh<yaxtl>) yaxtl.lymxq, xccmu.fcrux) {
      }

      public ozuql(vtwhi endPointRole, obnvd timeouts) : this(endPointRole, timeouts, (qpabh<yaxtl>) yaxtl.lymxq, xccmu.fcrux) {
      }

      public ozuql(vtwhi endPointRole, obnvd timeouts, qpabh<yaxtl> allowedTlsVersions, xccmu scopedServices) {
         if (timeouts == null) {
            throw new ArgumentNullException("timeouts");
         }

         if (scopedServices == null) {
            throw new ArgumentNullException("scopedServices");
         }

         // A role equal to vtwhi.vwsyp is refused.
         if (endPointRole == vtwhi.vwsyp) {
            throw new ArgumentException("endPointRole");
         }

         // The version set is refused if iakuc is true, if ilnmo is true and jhodx is not
         // yaxtl.lymxq, or if fxadu is true and no entry in pokua equals yaxtl.lymxq.
         if (allowedTlsVersions.iakuc || allowedTlsVersions.ilnmo && allowedTlsVersions.jhodx != yaxtl.lymxq || allowedTlsVersions.fxadu && !allowedTlsVersions.pokua.hzknu(version => version == yaxtl.lymxq)) {
            throw new ArgumentException("TLS 1.3 is not allowed.", "allowedTlsVersions");
         }

         this.ksyap = endPointRole;
         this.bdufs = timeouts;
         this.mknag = allowedTlsVersions;
         this.dikux = scopedServices;
      }


      public obnvd bdufs {
         get => this.timeoutsValue;
         private set => this.timeoutsValue = value;
      }

      public qpabh<yaxtl> mknag {
         get => this.allowedTlsVersionsValue;
         private set => this.allowedTlsVersionsValue = value;
      }


      public xccmu dikux {
         get => this.scopedServicesValue;
         private set => this.scopedServicesValue = value;
      }

      public vtwhi ksyap {
         get => this.endPointRoleValue;
         private set => this.endPointRoleValue = value;
      }
   }
}
