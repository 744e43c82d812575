/*
 * Holds a mutable set of processing options: four public boolean flags, two taehi values and one
 * assembly-only flag, each behind a plain get/set property with no validation. Only code in this
 * assembly can create instances, through the constructor that sets the defaults.
 */
using igshx;

namespace igshx
{
    internal class ProcessingSettings
    {
        bool firstFlag;
        bool secondFlag;
        bool thirdFlag;
        bool fourthFlag;
        taehi primaryMode;
        taehi secondaryMode;
        /// <summary>
        /// Visible only inside the assembly, unlike the other options.
        /// </summary>
        bool internalFlag;
        
        public bool FirstFlag
        {
            get { return firstFlag; }
            set { firstFlag = value; }
        }
        
        public bool SecondFlag
        {
            get { return secondFlag; }
            set { secondFlag = value; }
        }
        
        public bool ThirdFlag
        {
            get { return thirdFlag; }
            set { thirdFlag = value; }
        }
        
        public bool FourthFlag
        {
            get { return fourthFlag; }
            set { fourthFlag = value; }
        }
        
        public taehi PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }
        
        public taehi SecondaryMode
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }
        
        internal bool InternalFlag
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }
        
        /// <summary>
        /// SecondFlag and ThirdFlag start true, while FirstFlag, FourthFlag and InternalFlag keep
        /// their default false; the two modes start at different taehi values.
        /// </summary>
        internal ProcessingSettings()
        {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = taehi.vlsdw;
            SecondaryMode = taehi.hwetv;
        }
    }
}
