/*
 * Holds the settings that describe an asymmetric key: an algorithm id, a curve name and an
 * optional key size in bits. Callers set the properties freely, and HasCurve and IsUnspecified
 * read Curve and KeySizeInBits to tell whether a curve or a size was given.
 */
namespace Rebex.Security.Cryptography {
    using System;
    using Rebex.Security.Cryptography;
    using System.Collections.Generic;
    internal class KeyAlgorithmParameters {
        public KeyAlgorithmParameters() {
            // Curve starts as an empty string rather than null, so a new instance counts as having
            // no curve.
            this.Curve = string.Empty;
            this.KeySizeInBits = default(System.Nullable<int>);
        }
        public Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId AlgorithmId {
            get {
                return this.algorithmId;
            }
            set {
                this.algorithmId = value;
            }
        }
        public string Curve {
            get {
                return this.curve;
            }
            set {
                this.curve = value;
            }
        }
        public System.Nullable<int> KeySizeInBits {
            get {
                return this.keySizeInBits;
            }
            set {
                this.keySizeInBits = value;
            }
        }
        public bool HasCurve {
            get {
                return !string.IsNullOrEmpty(this.Curve);
            }
        }
        /// <summary>
        /// A set curve makes this false whatever the size. Otherwise it is true when the size is
        /// absent or not positive, e.g. empty Curve with size 0 gives true, with 2048 gives false.
        /// </summary>
        public bool IsUnspecified() {
            if (!string.IsNullOrEmpty(this.Curve)) {
                return false;
            }
            if (!this.KeySizeInBits.HasValue) {
                return true;
            }
            return this.KeySizeInBits.GetValueOrDefault() <= 0;
        }
        public override string ToString() {
            // A null KeySizeInBits boxes to null and prints as empty text.
            return System.String.Format("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", (object)this.AlgorithmId, this.Curve, (object)this.KeySizeInBits);
        }
        private Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithmId;
        private string curve;
        private System.Nullable<int> keySizeInBits;
    }
}
