/*
 * Looks up key-pair implementations and providers by algorithm identifier, and reshapes signatures
 * by format. qbnsb keeps a lock-protected list of registered lookup functions. Lookups ask those
 * functions first unless uvcou.snhmc is set, then fall back to a fixed chain of built-in lookups,
 * throwing descriptive exceptions where required. kjyft and qaexn call rqmwg before handing each
 * byte operation or signature check to inherited members, and kjyft decides which parameter
 * combinations it accepts. xjjcf leaves raw sequential signatures as they are and resizes IEEE
 * 1363 ones from the key algorithm.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace fimpx
{
    // ReSharper disable once InconsistentNaming
    [SecuritySafeCritical]
    internal class kjyft :
        qaexn,
        efcye
    {
        #region Constructors

        public kjyft(rzslt algorithmDescriptor)
            : base(algorithmDescriptor)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Accepts by mode. For ozjlh, both hash fields must match and not be MD5SHA1. For ekgpj,
        /// any hash except MD5SHA1 passes. Other modes are refused. For example, ozjlh with SHA256
        /// and SHA1 returns false.
        /// </summary>
        public override bool ebkpe(tvwlv managedInfo)
        {
            var mode = managedInfo.hrqxj;
            switch (mode)
            {
                case rzbew.ozjlh:
                    if (managedInfo.pzoen !=
                        managedInfo.abpsf ||
                        managedInfo.pzoen == SignatureHashAlgorithm.MD5SHA1)
                    {
                        return false;
                    }
                    return true;
                case rzbew.ekgpj:
                    return managedInfo.pzoen != SignatureHashAlgorithm.MD5SHA1;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Accepts only when the two fields are equal.
        /// </summary>
        public override bool gemba(qraei managedInfo)
        {
            return managedInfo.zriey == managedInfo.yhvaw;
        }

        /// <summary>
        /// rqmwg runs first on every operation here and in qaexn, so whatever it enforces holds
        /// before lxdjt is reached.
        /// </summary>
        public virtual byte[] todxd(byte[] data, qraei managedInfo)
        {
            rqmwg();
            return lxdjt(data, managedInfo);
        }

        /// <summary>
        /// Same order: rqmwg, then uuujl with the arguments unchanged.
        /// </summary>
        public virtual byte[] itlpy(byte[] data, qraei managedInfo)
        {
            rqmwg();
            return uuujl(data, managedInfo);
        }

        #endregion
    }


    // ReSharper disable once InconsistentNaming
    [SecuritySafeCritical]
    internal abstract class qaexn :
        barxc,
        vrzcq,
        kruil
    {
        #region Constructors

        protected qaexn(rzslt algorithmDescriptor)
            : base(algorithmDescriptor)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// rqmwg, then the inherited mkdpl with the arguments unchanged.
        /// </summary>
        public virtual byte[] rlcyo(byte[] data, tvwlv managedInfo)
        {
            rqmwg();
            return mkdpl(data, managedInfo);
        }

        /// <summary>
        /// rqmwg, then azdxs. The bool it returns is passed straight back.
        /// </summary>
        public virtual bool xxcoh(byte[] signature, byte[] data, tvwlv managedInfo)
        {
            rqmwg();
            return azdxs(signature, data, managedInfo);
        }

        #endregion
    }

    // ReSharper disable once InconsistentNaming
    internal static class qbnsb
    {
        #region Methods

        /// <summary>
        /// Registers a function at most once. Under the lock, each stored delegate is compared with
        /// delegate equality (same method and target); a match returns without adding. Null throws
        /// before any locking.
        /// </summary>
        public static void krqsk(Func<string, object> factory)
        {
            if (factory == null)
            {
                throw new ArgumentNullException(az.bp(7195));
            }
            var syncRoot = registeredFactories;
            // Monitor.Enter with lockTaken lets the finally block release only a lock that was
            // actually acquired.
            var lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                foreach (var registered in registeredFactories)
                {
                    if (!(registered == factory))
                    {
                        continue;
                    }
                    return;
                }
                registeredFactories.Add(factory);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
        }

        /// <summary>
        /// Asks each registered function in registration order and returns the first non-null
        /// object. Returns null when the list is empty or every function returns null. The
        /// functions run while the lock is held. name must be non-null once any function is
        /// registered; the callers here check for null or pass a constant.
        /// </summary>
        private static object FindFactoryObject(string name)
        {
            var syncRoot = registeredFactories;
            var lockTaken = false;
            try
            {
                Monitor.Enter(syncRoot, ref lockTaken);
                foreach (var factory in registeredFactories)
                {
                    // One identifier, compared ordinally and case-sensitively, is replaced by
                    // another before the call; any other name is passed as is.
                    var key = name.Equals(az.bp(43425),
                        StringComparison.Ordinal)
                        ? az.bp(43404)
                        : name;
                    var returnValue = factory(key);
                    if (returnValue == null)
                    {
                        continue;
                    }
                    return returnValue;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(syncRoot);
                }
            }
            return null;
        }

        /// <summary>
        /// Checks run in order and the first match wins. Null gives ngmir. Two prefixes, compared
        /// ignoring case, give goolm. When uvcou.snhmc is false, a registered function or one exact
        /// identifier gives goolm. Next, sklka.rgzgf gives goolm. Then bpagk.qerqn or an OS major
        /// version below 6 gives ngmir. Otherwise barxc.sqatd decides. A registered function
        /// therefore wins even where the OS check would yield ngmir.
        /// </summary>
        public static mpjyq avaek(string algorithmUri)
        {
            if (algorithmUri == null)
            {
                return mpjyq.ngmir;
            }
            if (algorithmUri.StartsWith(az.bp(43505),
                StringComparison.OrdinalIgnoreCase))
            {
                return mpjyq.goolm;
            }
            if (algorithmUri.StartsWith(az.bp(43501),
                StringComparison.OrdinalIgnoreCase))
            {
                return mpjyq.goolm;
            }
            if (!uvcou.snhmc)
            {
                if (FindFactoryObject(algorithmUri) != null)
                {
                    return mpjyq.goolm;
                }
                if (algorithmUri.Equals(az.bp(43440), StringComparison.OrdinalIgnoreCase))
                {
                    return mpjyq.goolm;
                }
            }
            if (sklka.rgzgf(algorithmUri))
            {
                return mpjyq.goolm;
            }
            if (bpagk.qerqn)
            {
                return mpjyq.ngmir;
            }
            // Environment.OSVersion reports the running platform; a major version of 5, for
            // example, returns ngmir here.
            if (System.Environment.OSVersion.Version.Major < 6)
            {
                return mpjyq.ngmir;
            }
            return barxc.sqatd(algorithmUri);
        }

        /// <summary>
        /// Builds the exception thrown when no implementation is found. With uvcou.snhmc set, one
        /// substring short-circuits to a CryptographicException. Otherwise that flag picks a
        /// message suffix, and the first of four substrings found (ignoring case) selects an
        /// InvalidOperationException prefix. With no match, the result is a NotSupportedException
        /// without the suffix. The identifier is non-null here because ztcvg already rejected null.
        /// </summary>
        private static Exception CreateUnsupportedAlgorithmException(string uniqueIdentifier)
        {
            string text;
            if (uvcou.snhmc)
            {
                if (uniqueIdentifier.IndexOf(az.bp(44220),
                    StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return new CryptographicException(az.bp(583));
                }
                text = az.bp(524);
            }
            else
            {
                text = az.bp(731);
            }
            if (uniqueIdentifier.IndexOf(az.bp(44189),
                StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return new InvalidOperationException(
                    az.bp(682) +
                    text);
            }
            if (uniqueIdentifier.IndexOf(az.bp(649),
                StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return new InvalidOperationException(
                    az.bp(895) +
                    text);
            }
            if (uniqueIdentifier.IndexOf(az.bp(842),
                StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return new InvalidOperationException(
                    az.bp(837) +
                    text);
            }
            if (uniqueIdentifier.IndexOf(az.bp(782),
                StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return new InvalidOperationException(
                    az.bp(775) +
                    text);
            }
            return new NotSupportedException(az.bp(954));
        }

        /// <summary>
        /// Unlike ztcvg, this never returns null: a failed lookup throws the exception built above.
        /// </summary>
        public static gsiyq ooowz(string uniqueIdentifier)
        {
            var keyPairManaged = ztcvg(uniqueIdentifier);
            if (keyPairManaged == null)
            {
                throw CreateUnsupportedAlgorithmException(uniqueIdentifier);
            }
            return keyPairManaged;
        }

        /// <summary>
        /// Picks lookups by context. qhinw uses the full chain and its detailed exceptions. aqtku
        /// tries qqgjt, then nzgyl. ukpqx tries only dbzta. A miss in those two cases, or any other
        /// context value, throws a NotSupportedException with a fixed message.
        /// </summary>
        public static gsiyq xkrzb(string uniqueIdentifier, vkqhe keyContext)
        {
            switch (keyContext)
            {
                case vkqhe.qhinw:
                    return ooowz(uniqueIdentifier);
                case vkqhe.aqtku:
                    gsiyq keyPairManaged =
                        qqgjt.wmmih(uniqueIdentifier) ??
                        nzgyl.rfvcx(uniqueIdentifier);
                    if (keyPairManaged != null)
                    {
                        return keyPairManaged;
                    }
                    break;
                case vkqhe.ukpqx:
                    var keyPairManaged1 = dbzta.zvpya(uniqueIdentifier);
                    if (keyPairManaged1 != null)
                    {
                        return keyPairManaged1;
                    }
                    break;
            }
            throw new NotSupportedException(az.bp(954));
        }

        /// <summary>
        /// Tries dbzta before qqgjt; returns null rather than throwing when both miss.
        /// </summary>
        public static gsiyq odlwc(string uniqueIdentifier)
        {
            if (uniqueIdentifier == null)
            {
                throw new ArgumentNullException(az.bp(38042));
            }
            gsiyq returnValue =
                dbzta.zvpya(uniqueIdentifier) ??
                qqgjt.wmmih(uniqueIdentifier);
            return returnValue;
        }

        /// <summary>
        /// Tries qqgjt before ijhcj; returns null when both miss.
        /// </summary>
        public static gsiyq fggtp(string uniqueIdentifier)
        {
            if (uniqueIdentifier == null)
            {
                throw new ArgumentNullException(az.bp(38042));
            }
            gsiyq returnValue =
                qqgjt.wmmih(uniqueIdentifier) ??
                ijhcj.ctwkl(uniqueIdentifier);
            return returnValue;
        }

        /// <summary>
        /// Registered functions take precedence unless uvcou.snhmc is set. A found object is
        /// converted by dhroi.cahfv, and only if that yields null does the fixed chain run,
        /// stopping at its first non-null result. Returns null when every lookup misses.
        /// </summary>
        public static gsiyq ztcvg(string uniqueIdentifier)
        {
            if (uniqueIdentifier == null)
            {
                throw new ArgumentNullException(az.bp(38042));
            }
            gsiyq returnValue = null;
            if (!uvcou.snhmc)
            {
                var keyPairStore = FindFactoryObject(uniqueIdentifier);
                if (keyPairStore != null)
                {
                    returnValue = dhroi.cahfv(uniqueIdentifier, keyPairStore);
                }
            }
            return returnValue ??
                   ijhcj.ctwkl(uniqueIdentifier) ??
                   dbzta.zvpya(uniqueIdentifier) ??
                   sklka.kjptu(uniqueIdentifier) ??
                   nydxs.dqubn(uniqueIdentifier) ??
                   qqgjt.wmmih(uniqueIdentifier) ??
                   nzgyl.rfvcx(uniqueIdentifier);
        }

        /// <summary>
        /// A registered object for the constant name is used only if it is a namur; its assembly is
        /// passed to uvcou.eaheo before it is returned. A miss, or an object of another type,
        /// yields a new mqusc.
        /// </summary>
        public static namur mdkko()
        {
            var defaultProvider = FindFactoryObject(az.bp(926)) as namur;
            if (defaultProvider != null)
            {
                uvcou.eaheo(defaultProvider.GetType().Assembly);
            }
            else
            {
                defaultProvider = new mqusc();
            }
            return defaultProvider;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Shared by all threads and also used as the lock object. Being readonly, the lock target
        /// never changes. Insertion order is lookup order.
        /// </summary>
        private static readonly IList<Func<string, object>> registeredFactories = new List<Func<string, object>>();

        #endregion
    }

    // ReSharper disable once InconsistentNaming
    internal static class xjjcf
    {
        #region Methods

        /// <summary>
        /// RawSequential returns the same array. For Ieee1363, RSA and EdDsa signatures are left
        /// unchanged, DSA signatures go to dumrd.defsu with 40, and ECDsa signatures go with twice
        /// the key size in whole bytes. Any other key algorithm throws CryptographicException. A
        /// format value not named in the switch falls through and is returned unchanged.
        /// </summary>
        public static byte[] vcusm(xkqtg keyAlgorithm, byte[] encodedSignature,
            SignatureFormat signatureFormat)
        {
            switch (signatureFormat)
            {
                case SignatureFormat.RawSequential:
                    return encodedSignature;
                case SignatureFormat.Ieee1363:
                    switch (keyAlgorithm.xgzrz)
                    {
                        case AsymmetricKeyAlgorithmId.RSA:
                        case AsymmetricKeyAlgorithmId.EdDsa:
                            break;
                        case AsymmetricKeyAlgorithmId.DSA:
                            encodedSignature = dumrd.defsu(encodedSignature, 40);
                            break;
                        case AsymmetricKeyAlgorithmId.ECDsa:
                            // Rounds bits up to whole bytes, then doubles: KeySize 521 gives (528
                            // / 8) * 2 = 132, and KeySize 256 gives 32 * 2 = 64.
                            var keyLength = (keyAlgorithm.KeySize + 7) / 8 * 2;
                            encodedSignature =
                                dumrd.defsu(encodedSignature, keyLength);
                            break;
                        default:
                            throw new CryptographicException(az.bp(911));
                    }
                    break;
            }
            return encodedSignature;
        }

        /// <summary>
        /// Mirror of vcusm using dumrd.ueept with the same sizes. The same key algorithms are left
        /// unchanged or rejected, and unlisted formats pass through.
        /// </summary>
        public static byte[] asgea(xkqtg keyAlgorithm, byte[] signature, SignatureFormat signatureFormat)
        {
            switch (signatureFormat)
            {
                case SignatureFormat.RawSequential:
                    return signature;
                case SignatureFormat.Ieee1363:
                    switch (keyAlgorithm.xgzrz)
                    {
                        case AsymmetricKeyAlgorithmId.RSA:
                        case AsymmetricKeyAlgorithmId.EdDsa:
                            break;
                        case AsymmetricKeyAlgorithmId.DSA:
                            signature = dumrd.ueept(signature, 40);
                            break;
                        case AsymmetricKeyAlgorithmId.ECDsa:
                            // Same size rule as in vcusm; for example, KeySize 384 gives (391 / 8)
                            // * 2 = 48 * 2 = 96.
                            var keyLength = (keyAlgorithm.KeySize + 7) / 8 * 2;
                            signature =
                                dumrd.ueept(signature, keyLength);
                            break;
                        default:
                            throw new CryptographicException(az.bp(911));
                    }
                    break;
            }
            return signature;
        }

        #endregion
    }
}
# pragma warning restore 1591
