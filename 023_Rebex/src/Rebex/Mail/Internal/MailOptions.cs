/*
 * Holds mail options as plain settable values: four public flags, two modes and one internal flag,
 * each backed by a field with no checks or side effects. The internal constructor sets the
 * defaults.
 */
using OptionMode = lagni.ModeKind;
namespace Rebex.Mail.Internal
{
    class MailOptions
    {
        bool firstFlag;
        bool secondFlag;
        bool thirdFlag;
        bool fourthFlag;
        OptionMode primaryMode;
        OptionMode secondaryMode;
        /// <summary>
        /// Exposed only through an internal property, so public callers cannot read or change it.
        /// </summary>
        bool internalFlag;
        public bool FirstFlag
        {
            get { return firstFlag; }
            set { firstFlag = value;  }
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
        public OptionMode PrimaryMode
        {
            get { return primaryMode; }
            set { primaryMode = value; }
        }
        public OptionMode SecondaryMode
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
        /// Second and third flags start on. First, fourth and internal flags keep the field default
        /// of false. The modes start at Primary and Secondary.
        /// </summary>
        internal MailOptions()
        {
            SecondFlag = true;
            ThirdFlag = true;
            PrimaryMode = OptionMode.Primary;
            SecondaryMode = OptionMode.Secondary;
        }
    }
}
