/*
 * Wraps a transform block base so that each input and output travels in an evwwe envelope, and
 * defines three small value holders. Inputs already flagged as errors skip the transform and
 * become error results. Other inputs first have their completion state and cancellation checked.
 * Any exception thrown by the base transform is turned into an error result instead of escaping.
 * vkgbm carries a byte value that is validated when constructed, uqcom pairs two sizes, and jnuyg
 * records an algorithm together with either a key size or a curve.
 */
namespace mytju {
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Linq;

    /// <summary>
    /// Every constructor passes aoces.udwhb and an empty pqddq array to the base. They differ only
    /// in the shape of the transform delegate and whether a canAcceptInput predicate is supplied.
    /// </summary>
    internal class snfov<T0, T1, T2> : psqas<evwwe<T0>, evwwe<T1>, T2> {

    	public snfov(Func<evwwe<T0>, T2, Task<kizic<T2, evwwe<T1>>>> transformFunc) : base(transformFunc, aoces.udwhb, new pqddq<evwwe<T1>>[0]) {
		}

		public snfov(Func<evwwe<T0>, T2, Task<kizic<T2, evwwe<T1>>>> transformFunc, Func<evwwe<T0>, nhkzj, bool> canAcceptInput) : base(transformFunc, aoces.udwhb, canAcceptInput, new pqddq<evwwe<T1>>[0]) {
		}

		public snfov(Func<evwwe<T0>, T2, nhkzj, Task<kizic<T2, evwwe<T1>>>> transformFunc, Func<evwwe<T0>, nhkzj, bool> canAcceptInput) : base(transformFunc, aoces.udwhb, canAcceptInput, new pqddq<evwwe<T1>>[0]) {
		}

		public snfov(Func<evwwe<T0>, T2, nhkzj, Task<kizic<T2, evwwe<T1>>>> transformFunc) : base(transformFunc, aoces.udwhb, new pqddq<evwwe<T1>>[0]) {
		}

		public snfov(Func<evwwe<T0>, T2, nhkzj, kizic<T2, evwwe<T1>>> transformFunc, Func<evwwe<T0>, nhkzj, bool> canAcceptInput) : base(transformFunc, aoces.udwhb, canAcceptInput, new pqddq<evwwe<T1>>[0]) {
		}

    	/// <summary>
    	/// An input whose agupr.traep is set returns an error result built from agupr.zpdhg without
    	/// running the transform. The completion check sits outside the try, so a completed or
    	/// canceled state surfaces as a thrown exception. Failures of the base transform are passed
    	/// through kuobe.jefnh and returned as an error result with the state unchanged.
    	/// </summary>
    	protected async override Task<kizic<T2, evwwe<T1>>> bgwdq(egyfn<evwwe<T0>> inputBlock, T2 state) {
            twmru taskCompletionSource = inputBlock.bmsbu.ezdmb;
            qbtxe taskSchedulerPair = inputBlock.bmsbu.dkhvf;
            if (!inputBlock.agupr.traep) {
                ThrowIfCompletedOrCanceled(taskCompletionSource);
                try {
                	return await TransformBaseAsync(inputBlock, state).ConfigureAwait(false);
                } catch (Exception ex) {
                    var exception = kuobe.jefnh<T1>(ex, taskCompletionSource, taskSchedulerPair);
                    return vqujx.palrn<evwwe<T1>, T2>(state, exception);
                }
 			} else {
				return CreateErrorResult(inputBlock.agupr.zpdhg, state);
           	}
		}
		
		/// <summary>
		/// Synchronous counterpart of bgwdq, keeping the same order: error inputs first, then the
		/// completion and cancellation check, then the base call inside the try.
		/// </summary>
		protected override kizic<T2, evwwe<T1>> bsvbb(egyfn<evwwe<T0>> inputBlock, T2 state) {
            var taskCompletionSource = inputBlock.bmsbu.ezdmb;
            var taskSchedulerPair = inputBlock.bmsbu.dkhvf;
            if (inputBlock.agupr.traep) {
                return CreateErrorResult(inputBlock.agupr.zpdhg, state);
            }
            ThrowIfCompletedOrCanceled(taskCompletionSource);
			try {
                return base.bsvbb(inputBlock, state);
            } catch (Exception ex) {
                var exception = kuobe.jefnh<T1>(ex, taskCompletionSource, taskSchedulerPair);
                return vqujx.palrn<evwwe<T1>, T2>(state, exception);
            }
       }
        
        /// <summary>
        /// Completion is tested before cancellation, so when both apply the TLS 1.3 exception is
        /// thrown, carrying xybqs.Exception as its inner exception.
        /// </summary>
        private void ThrowIfCompletedOrCanceled(twmru completion) {
            if (completion.xybqs.IsCompleted) {
                throw new Rebex.Net.Tls13.Tls13Exception(uepqi.tfaql(global::fs.gh(35814), new object[] { zwtda }), completion.xybqs.Exception);
            }

            completion.hytcz.ThrowIfCancellationRequested();
        }
        
        /// <summary>
        /// The state passes through untouched; only the output side carries the error.
        /// </summary>
        private static kizic<T2, evwwe<T1>> CreateErrorResult(giiol error, T2 state) {
            return vqujx.palrn<evwwe<T1>, T2>(state, yaizl.rgmas<T1>(error));
        }

        private async Task<kizic<T2, evwwe<T1>>> TransformBaseAsync(egyfn<evwwe<T0>> inputBlock, T2 state) {
            return await base.bgwdq(inputBlock, state).ConfigureAwait(false);
        }

        private static async Task<kizic<T2, evwwe<T1>>> WrapResultAsync(Task<kizic<T2, T1>> resultTask) {
            var awaiterResult = await resultTask.ConfigureAwait(false);
            if (awaiterResult.ftzjm) {
                return vqujx.palrn<evwwe<T1>, T2>(awaiterResult.eihut, yaizl.kpcdq<T1>(awaiterResult.rrqyz));
            }

            return vqujx.kkong<evwwe<T1>, T2>(awaiterResult.eihut, awaiterResult.naepl.Select(item => yaizl.kpcdq<T1>(item)));
        }
    }

    /// <summary>
    /// Equality and hashing look only at data, so isInitialized never affects them.
    /// </summary>
    internal struct vkgbm : IEquatable<vkgbm> {
        [wbgkc]
        private txedd<byte> data;
        [wbgkc]
        private bool isInitialized;

        public vkgbm(txedd<byte> value) {
            // Any value whose qkqxh is not exactly 5 is rejected. A default instance never runs
            // this check and reports xgpyb as false.
            if (value.qkqxh != 5) {
                throw new ArgumentException(fs.gh(19347));
            }

            this.data = value;
            isInitialized = true;
        }

        public bool xgpyb {
            get { return isInitialized; }
        }
        
        public txedd<byte> cazas {
            get { return data; }
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed unless DEBUG is
        /// defined, so release builds skip this initialization check.
        /// </summary>
        [Conditional("DEBUG")]
        public void gwsbb() {
            if (!xgpyb) {
                lgvhx.lbobt<vkgbm>();
            }
        }
        
        public static implicit operator txedd<byte>(vkgbm AeadAdditionalData) {
            return AeadAdditionalData.cazas;
        }
        
        public bool Equals(vkgbm other) {
            return data.Equals(other.data);
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) return false;
            return obj is vkgbm && Equals((vkgbm) obj);
        }

        public override int GetHashCode() {
            return data.GetHashCode() * 397;
        }
    }

    /// <summary>
    /// dpqgz can only be set through the constructor, while wrfcc can also be reassigned later.
    /// </summary>
    internal class uqcom {
        private wkrpm blockSizeValue;
        private fjpjp tagSizeValue;

        public uqcom(fjpjp tagSize, wkrpm blockSize) {
            wrfcc = tagSize;
            dpqgz = blockSize;
        }

        public wkrpm dpqgz {
            get { return blockSizeValue; }

            private set { blockSizeValue = value; }
        }

        public fjpjp wrfcc {
            get { return tagSizeValue; }
            set { tagSizeValue = value; }
        }
    }

    /// <summary>
    /// Each constructor sets exactly one of tqhzz and pxdqo to true. The member for the other
    /// option keeps its default value, so callers should check the flags before reading sdrfz or
    /// yrnbz.
    /// </summary>
    internal class jnuyg {
        private bool usesCurve;
        private Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId;
        private wgmqg curve;
        private zwlsb keySizeValue;
        private bool usesKeySize;
        
        public jnuyg(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, zwlsb keySize) {
            xtztf = asymmetricKeyAlgorithmId;
            yrnbz = keySize;
            pxdqo = true;
            tqhzz = false;
        }

        public jnuyg(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId asymmetricKeyAlgorithmId, wgmqg ellipticCurve) {
            xtztf = asymmetricKeyAlgorithmId;
            sdrfz = ellipticCurve;
            tqhzz = true;
            pxdqo = false;
        }

        public bool tqhzz {
            get { return usesCurve; }

            private set { usesCurve = value; }
        }

        public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId xtztf {
            get { return algorithmId; }

            private set { algorithmId = value; }
        }

        public wgmqg sdrfz {
            get { return curve; }

            private set { curve = value; }
        }

        public zwlsb yrnbz {
            get { return keySizeValue; }

            private set { keySizeValue = value; }
        }

        public bool pxdqo {
            get { return usesKeySize; }

            private set { usesKeySize = value; }
        }
    }
}
