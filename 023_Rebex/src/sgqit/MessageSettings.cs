/*
 * Holds message options as plain get/set properties over private fields, with defaults set in an
 * internal constructor, so only code in the same assembly can create an instance.
 */
using Rebex.Mail;
using Rebex;
using System.Security.Cryptography.X509Certificates;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace sgqit
{
    internal class MessageSettings
    {
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        private bool fourthFlag;
        private pjvke primaryMode;
        private pjvke secondaryMode;
        /// <summary>
        /// Exposed only through an internal property, so code outside the assembly cannot read or
        /// change it.
        /// </summary>
        private bool internalFlag;

        public bool FirstFlag { get => firstFlag; set => firstFlag = value; }
        public bool SecondFlag { get => secondFlag; set => secondFlag = value; }
        public bool ThirdFlag { get => thirdFlag; set => thirdFlag = value; }
        public bool FourthFlag { get => fourthFlag; set => fourthFlag = value; }
        public pjvke PrimaryMode { get => primaryMode; set => primaryMode = value; }
        public pjvke SecondaryMode { get => secondaryMode; set => secondaryMode = value; }
        internal bool InternalFlag { get => internalFlag; set => internalFlag = value; }

        /// <summary>
        /// SecondFlag and ThirdFlag start true, while FirstFlag, FourthFlag and InternalFlag keep
        /// the bool default of false.
        /// </summary>
        internal MessageSettings()
        {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = pjvke.rquya;
            SecondaryMode = pjvke.fzczt;
        }
    }
}
