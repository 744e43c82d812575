/*
 * Holds a mutable set of options: four booleans, two cmvdg values and one internal flag, each read
 * and written through a plain property with no checks.
 */
namespace tvgfa
{
#pragma warning disable CS1591

    internal class MailOptionSet
    {
        bool featureA;
        /// <summary>
        /// FeatureB and FeatureC start true, while FeatureA, FeatureD and the internal flag start
        /// false by default.
        /// </summary>
        bool featureB = true;
        bool featureC = true;
        bool featureD;
        cmvdg primaryMode = cmvdg.witnn;
        cmvdg secondaryMode = cmvdg.zooum;
        bool internalFlag;

        public bool FeatureA { get { return featureA; } set { featureA = value; } }

        public bool FeatureB { get { return featureB; } set { featureB = value; } }

        public bool FeatureC { get { return featureC; } set { featureC = value; } }

        public bool FeatureD { get { return featureD; } set { featureD = value; } }

        public cmvdg PrimaryMode { get { return primaryMode; } set { primaryMode = value; } }

        public cmvdg SecondaryMode { get { return secondaryMode; } set { secondaryMode = value; } }

        internal bool InternalFlag { get { return internalFlag; } set { internalFlag = value; } }

        /// <summary>
        /// Only code in this assembly can create an instance, but holders can change every public
        /// option.
        /// </summary>
        internal MailOptionSet()
        {
        }
    }
}
