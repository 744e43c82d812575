/*
 * Describes an asymmetric key by its algorithm id, an optional curve name and an optional size in
 * bits. It can tell whether a curve is set, whether neither a curve nor a positive size is given,
 * and it renders all three values as text.
 */
using Rebex.Security.Cryptography;
namespace kdbmv
{
    internal class KeyAlgorithmInfo
    {
        private AsymmetricKeyAlgorithmId algorithmId;
        private string curve;
        private int? keySizeInBits;
        public KeyAlgorithmInfo()
        {
            // A new instance has an empty curve and no size, so it starts out unspecified.
            Curve = string.Empty;
            KeySizeInBits = default(int?);
        }
        public AsymmetricKeyAlgorithmId AlgorithmId
        {
            get
            {
                return algorithmId;
            }
            set
            {
                algorithmId = value;
            }
        }
        public string Curve
        {
            get
            {
                return curve;
            }
            set
            {
                curve = value;
            }
        }
        public int? KeySizeInBits
        {
            get
            {
                return keySizeInBits;
            }
            set
            {
                keySizeInBits = value;
            }
        }
        public bool HasCurve
        {
            get
            {
                return !string.IsNullOrEmpty(Curve);
            }
        }
        public bool IsUnspecified()
        {
            // A size of zero or less counts as absent, so an empty curve with size 0 gives true,
            // while size 256 gives false. AlgorithmId is not checked.
            return string.IsNullOrEmpty(Curve) && (!KeySizeInBits.HasValue || KeySizeInBits.GetValueOrDefault() <= 0);
        }
        public override string ToString()
        {
            // The null size is boxed as an object along with the other values.
            return svqax.ccwlo("AlgorithmId: {0}, Curve: {1}, KeySizeInBits: {2}", (object)AlgorithmId, Curve, (object)KeySizeInBits);
        }
    }
}
