/*
 * Holds a mutable set of session options: four boolean flags, two vojdz mode values and one
 * internal flag. Each is exposed through a property that stores and returns its backing field
 * without checks. The constructor supplies the starting values, and nothing in this class reads
 * them, so callers set what they need before handing the object on.
 */
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
namespace fxjsd
{
    internal class SessionSettings
    {
        /// <summary>
        /// Fields the constructor does not assign keep the bool default of false.
        /// </summary>
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private vojdz primaryMode;
        private vojdz secondaryMode;
        private bool internalFlag;
        public bool FirstFlag
        {
            get
            {
                return firstFlag;
            }
            set
            {
                firstFlag = value;
            }
        }
        public bool SecondFlag
        {
            get
            {
                return secondFlag;
            }
            set
            {
                secondFlag = value;
            }
        }
        public bool ThirdFlag
        {
            get
            {
                return thirdFlag;
            }
            set
            {
                thirdFlag = value;
            }
        }
        public bool FourthFlag
        {
            get
            {
                return fourthFlag;
            }
            set
            {
                fourthFlag = value;
            }
        }
        public vojdz PrimaryMode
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
        public vojdz SecondaryMode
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
        internal bool InternalFlag
        {
            get
            {
                return internalFlag;
            }
            set
            {
                internalFlag = value;
            }
        }
        /// <summary>
        /// After construction SecondFlag and ThirdFlag are true, FirstFlag, FourthFlag and
        /// InternalFlag are false, PrimaryMode is hgyds and SecondaryMode is eaomw.
        /// </summary>
        internal SessionSettings()
        {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = vojdz.hgyds;
            SecondaryMode = vojdz.eaomw;
        }
    }
}
