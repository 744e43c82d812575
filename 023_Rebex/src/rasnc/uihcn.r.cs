/*
 * Holds a set of settings as fields behind plain get/set properties with no checks, so any value
 * can be assigned at any time; the constructor sets the defaults: SecondFlag and ThirdFlag on, and
 * the two dqtwe modes set to fixed members.
 */
using Rebex.Mime;
using Rebex.Helpers;

namespace rasnc
{
	internal class MailProcessingOptions
	{
	    /// <summary>
	    /// Not set by the constructor, so it starts false, like fourthFlag and internalFlag.
	    /// </summary>
	    private bool firstFlag;
        public bool FirstFlag 
        {
            get { return firstFlag; }
            set { firstFlag = value; }
        }

	    private bool secondFlag;
        public bool SecondFlag 	
        {
            get { return secondFlag; }
            set { secondFlag = value; }
        }

	    private bool thirdFlag;
        public bool ThirdFlag
        {
            get { return thirdFlag; }
            set { thirdFlag = value; }
        }

	    private bool fourthFlag;
        public bool FourthFlag
        {
            get { return fourthFlag; }
            set { fourthFlag = value; }
        }

	    private dqtwe primaryMode;
        public dqtwe PrimaryMode 
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }

	    private dqtwe secondaryMode;
        public dqtwe SecondaryMode 
        {
            get { return secondaryMode; }
            set { secondaryMode = value; }
        }

	    private bool internalFlag;
        /// <summary>
        /// Unlike the other settings, this one can be read and changed only from inside the
        /// assembly.
        /// </summary>
        internal bool InternalFlag 
        {
            get { return internalFlag; }
            set { internalFlag = value; }
        }
		
		internal MailProcessingOptions(  )
		{
			SecondFlag = true;
			ThirdFlag = true;
			
			// The two modes get different starting members.
			PrimaryMode = dqtwe.uhyze;
			SecondaryMode = dqtwe.llfvf;
		}
	}
}
