/*
 * Holds a key value and a validity flag. A default instance has gqfux false, and both implicit
 * conversions call ytzsi.xzxib in that case instead of passing an empty key along.
 */
namespace przdo
{
    internal struct dpodh
    {
        [xueel]
        private grzng<byte> keyValue;
        [xueel]
        private bool isValid;

        public dpodh(grzng<byte> key)
        {
            // Assigns every field first, as a struct constructor has to before it sets values
            // through properties.
            this = default(dpodh);
            if (key.kmqvk)
            {
                throw new System.ArgumentException(gp.he(88789));
            }
            ubiqy = key;
            gqfux = true;
        }

        public bool gqfux
        {
            get
            {
                return isValid;
            }
            // The setter is public, so a caller can clear the flag. Because this is a struct, that
            // change affects only the copy being held.
            set
            {
                isValid = value;
            }
        }

        public grzng<byte> ubiqy
        {
            get
            {
                return keyValue;
            }
            private set
            {
                keyValue = value;
            }
        }

        public static implicit operator qrfuh(dpodh psk)
        {
            if (!psk.gqfux)
            {
                ytzsi.xzxib<dpodh>();
            }
            return new qrfuh(psk.ubiqy);
        }

        public static implicit operator mvnro(dpodh psk)
        {
            if (!psk.gqfux)
            {
                ytzsi.xzxib<dpodh>();
            }
            return new mvnro(psk.ubiqy);
        }
    }
}
