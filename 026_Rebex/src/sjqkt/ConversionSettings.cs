/*
 * Holds an on/off flag and two drlls mode values as plain read-write properties with no checks. A
 * new instance starts with Enabled false.
 */
namespace sjqkt
{
    internal class ConversionSettings
    {
        private bool enabled;
        private drlls primaryMode;
        private drlls secondaryMode;

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
        public drlls PrimaryMode
        {
            get
            {
                return primaryMode;
            }
            set
            {
                primaryMode = value;
            }
        }
        public drlls SecondaryMode
        {
            get
            {
                return secondaryMode;
            }
            set
            {
                secondaryMode = value;
            }
        }
        public ConversionSettings()
        {
            // Only PrimaryMode gets a start value here. SecondaryMode keeps default(drlls) until
            // it is set.
            PrimaryMode = drlls.dkksb;
        }
    }
}
