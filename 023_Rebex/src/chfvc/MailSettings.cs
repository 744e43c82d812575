/*
 * Holds mutable mail settings as plain fields behind pass-through properties, with defaults set in
 * the constructor and no validation on any setter.
 */
using Rebex;
using System.Security;

namespace chfvc
{
    internal class MailSettings
    {
        bool firstFlag;
        bool secondFlag;
        bool thirdFlag;
        bool fourthFlag;
        fjihw primaryMode;
        fjihw secondaryMode;
        bool internalFlag;

        /// <summary>
        /// Only SecondFlag and ThirdFlag start true; FirstFlag, FourthFlag and InternalFlag keep
        /// the default false.
        /// </summary>
        internal MailSettings()
        {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = fjihw.aserz;
            SecondaryMode = fjihw.uphia;
        }

        public bool FirstFlag { get { return firstFlag; } set { firstFlag = value; } }
        public bool SecondFlag { get { return secondFlag; } set { secondFlag = value; } }
        public bool ThirdFlag { get { return thirdFlag; } set { thirdFlag = value; } }
        public bool FourthFlag { get { return fourthFlag; } set { fourthFlag = value; } }
        public fjihw PrimaryMode { get { return primaryMode; } set { primaryMode = value; } }
        public fjihw SecondaryMode { get { return secondaryMode; } set { secondaryMode = value; } }
        /// <summary>
        /// Internal, so code outside the assembly cannot read or change this flag.
        /// </summary>
        internal bool InternalFlag { get { return internalFlag; } set { internalFlag = value; } }
    }
}
