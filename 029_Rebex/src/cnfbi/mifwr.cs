/*
 * Stores an onkof, a dmnlu, a yikao and three booleans passed to the constructor, and exposes each
 * through a public getter. The setters are private and only the constructor calls them, so outside
 * code can read these values but not replace them.
 */
using cbooh;
using cnfbi;
using ctoii;
using dkrgc;
using kvdnk;
using System.Net.Sockets;
using vitrw;
using static ecpoz.jkbpp;
namespace cnfbi
{
    internal class mifwr
    {
        /// <summary>
        /// Each field backs the property of the matching type and order below, which only reads and
        /// writes this field.
        /// </summary>
        private onkof source;
        private dmnlu settings;
        private yikao context;
        private bool firstFlag;
        private bool secondFlag;
        private bool thirdFlag;
        /// <summary>
        /// Assigns each argument through its property's private setter, in parameter order, with no
        /// checks, so null references are stored as given.
        /// </summary>
        public mifwr(onkof sourceValue, dmnlu settingsValue, yikao contextValue, bool firstFlagValue, bool secondFlagValue, bool thirdFlagValue)
        {
            wnpxi = sourceValue;
            ukrgs=settingsValue;
            tecbk=contextValue;
            xfvuf=firstFlagValue;
            qlvbe=secondFlagValue;
            ixavr= thirdFlagValue;
        }
        public onkof wnpxi
        {
            get
            {
                return source;
            }
            private set{
                source = value;
            }
        }
        public dmnlu ukrgs
        {
            get
            {
                return settings;
            }
            private set
            {
                settings = value;
            }
        }
        public yikao tecbk
        {
            get
            {
                return context;
            }
            private set
            {
                context = value;
            }
        }
        /// <summary>
        /// Nothing in this class branches on the three flags; they keep exactly what the caller
        /// passed.
        /// </summary>
        public bool xfvuf
        {
            get
            {
                return firstFlag;
            }
            private set
            {
                firstFlag = value;
            }
        }
        public bool qlvbe
        {
            get
            {
                return secondFlag;
            }
            private set
            {
                secondFlag = value;
            }
        }
        public bool ixavr
        {
            get
            {
                return thirdFlag;
            }
            private set
            {
                thirdFlag = value;
            }
        }
}
}
