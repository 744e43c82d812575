using System;

namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:hjahp" /> values.
    /// </summary>
    internal class DayOfWeekTypeParser
    {
        public DayOfWeekTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:hjahp" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static hjahp Parse(string p0)
        {
            // Matching is exact and ordinal, so case must agree: "sunday" or " Sunday" falls
            // through to the throw. A null p0 matches no case and also throws.
            switch (p0)
            {
                case "Sunday":
                    return hjahp.njzxf;
                case "Monday":
                    return hjahp.xtwre;
                case "Tuesday":
                    return hjahp.dszzf;
                case "Wednesday":
                    return hjahp.qutmk;
                case "Thursday":
                    return hjahp.xsgxl;
                case "Friday":
                    return hjahp.iaxwk;
                case "Saturday":
                    return hjahp.rhatz;
                // "Day", "Weekday" and "WeekendDay" are group values rather than single days, so
                // code that expects one of seven days must handle these three as well.
                case "Day":
                    return hjahp.tyjyc;
                case "Weekday":
                    return hjahp.zevad;
                case "WeekendDay":
                    return hjahp.cxdog;
            }
            // Every text not listed ends here, so callers never get a default or fallback value.
            // The exception message carries the raw input and the wire type name.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'DayOfWeekType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:uuumk" /> values.
    /// </summary>
    internal class TransitionTargetKindTypeParser
    {
        public TransitionTargetKindTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:uuumk" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static uuumk Parse(string p0)
        {
            // Only these two exact texts are accepted. Null, an empty string or a different case
            // reaches the throw below.
            if (p0 == "Period")
            {
                return uuumk.ezaxg;
            }
            if (p0 == "Group")
            {
                return uuumk.ovicm;
            }
            // The message names the type 'TransitionTargetKindType', so that an error in the logs
            // points to the element being read.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'TransitionTargetKindType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:chekg" /> values.
    /// </summary>
    internal class LobbyBypassTypeParser
    {
        public LobbyBypassTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:chekg" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static chekg Parse(string p0)
        {
            // Only these two texts are accepted. Any other lobby bypass text from the server,
            // including null, raises an exception here.
            if (p0 == "Disabled")
            {
                return chekg.msfid;
            }
            if (p0 == "EnabledForGatewayParticipants")
            {
                return chekg.evyla;
            }
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'LobbyBypassType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:prsep" /> values.
    /// </summary>
    internal class OnlineMeetingAccessLevelTypeParser
    {
        public OnlineMeetingAccessLevelTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:prsep" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static prsep Parse(string p0)
        {
            // The four texts are compared one at a time, in order. Since they are distinct, the
            // order of the checks does not change the result.
            if (p0 == "Locked")
            {
                return prsep.fhvhp;
            }
            if (p0 == "Invited")
            {
                return prsep.ffqja;
            }
            if (p0 == "Internal")
            {
                return prsep.zcmth;
            }
            if (p0 == "Everyone")
            {
                return prsep.sdwud;
            }
            // Null, an empty string or a new access level sent by the server lands here and aborts
            // the parse.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'OnlineMeetingAccessLevelType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:wsqvc" /> values.
    /// </summary>
    internal class PresentersTypeParser
    {
        public PresentersTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:wsqvc" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static wsqvc Parse(string p0)
        {
            // "Disabled", "Internal" and "Everyone" also appear in other parsers in this file, but
            // each one maps into this parser's own enum type.
            if (p0 == "Disabled")
            {
                return wsqvc.pgbbc;
            }
            if (p0 == "Internal")
            {
                return wsqvc.sggbo;
            }
            if (p0 == "Everyone")
            {
                return wsqvc.omqfv;
            }
            // Any presenter setting not listed above, and null, raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PresentersType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:qsalr" /> values.
    /// </summary>
    internal class FileAsMappingTypeParser
    {
        public FileAsMappingTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:qsalr" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static qsalr Parse(string p0)
        {
            // Eighteen exact texts are accepted. "None" and "Empty" are separate cases that map to
            // separate members, so neither one stands in for the other.
            switch (p0)
            {
                case "None":
                    return qsalr.xfodg;
                case "LastCommaFirst":
                    return qsalr.fuplq;
                case "FirstSpaceLast":
                    return qsalr.wvlxw;
                case "Company":
                    return qsalr.gmbwn;
                case "LastCommaFirstCompany":
                    return qsalr.hodlh;
                case "CompanyLastFirst":
                    return qsalr.cqntv;
                case "LastFirst":
                    return qsalr.ftuow;
                case "LastFirstCompany":
                    return qsalr.ozghb;
                case "CompanyLastCommaFirst":
                    return qsalr.cjkdo;
                case "LastFirstSuffix":
                    return qsalr.bsjxc;
                case "LastSpaceFirstCompany":
                    return qsalr.dzcwp;
                case "CompanyLastSpaceFirst":
                    return qsalr.sumqo;
                case "LastSpaceFirst":
                    return qsalr.mavvz;
                case "DisplayName":
                    return qsalr.zjyut;
                case "FirstName":
                    return qsalr.xtztk;
                case "LastFirstMiddleSuffix":
                    return qsalr.kfurz;
                case "LastName":
                    return qsalr.febwi;
                case "Empty":
                    return qsalr.spofr;
            }
            // The input is compared without trimming or case folding, so "lastcommafirst" also
            // ends up here.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'FileAsMappingType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:mgyee" /> values.
    /// </summary>
    internal class EmailAddressKeyTypeParser
    {
        public EmailAddressKeyTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:mgyee" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static mgyee Parse(string p0)
        {
            // Only the three numbered keys are accepted. "EmailAddress4" or an unnumbered
            // "EmailAddress" throws.
            if (p0 == "EmailAddress1")
            {
                return mgyee.czxny;
            }
            if (p0 == "EmailAddress2")
            {
                return mgyee.hkmeu;
            }
            if (p0 == "EmailAddress3")
            {
                return mgyee.vuiws;
            }
            // The message quotes the rejected key exactly as it was received.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'EmailAddressKeyType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:vigmv" /> values.
    /// </summary>
    internal class PhysicalAddressKeyTypeParser
    {
        public PhysicalAddressKeyTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:vigmv" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static vigmv Parse(string p0)
        {
            // These three texts are the same as three of those in PhysicalAddressIndexTypeParser.
            // This parser, however, has no "None" case, so "None" throws here.
            if (p0 == "Business")
            {
                return vigmv.tvlvq;
            }
            if (p0 == "Home")
            {
                return vigmv.ukdls;
            }
            if (p0 == "Other")
            {
                return vigmv.sfpno;
            }
            // Null or any other address key raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PhysicalAddressKeyType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:fmzgm" /> values.
    /// </summary>
    internal class PhoneNumberKeyTypeParser
    {
        public PhoneNumberKeyTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:fmzgm" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static fmzgm Parse(string p0)
        {
            // There are nineteen accepted texts. "BusinessPhone" and "BusinessPhone2", and
            // likewise "HomePhone" and "HomePhone2", map to different members and must stay as
            // separate cases.
            switch (p0)
            {
                case "AssistantPhone":
                    return fmzgm.oyqhc;
                case "BusinessFax":
                    return fmzgm.ghvqt;
                case "BusinessPhone":
                    return fmzgm.ugeta;
                case "BusinessPhone2":
                    return fmzgm.unzml;
                case "Callback":
                    return fmzgm.cjczn;
                case "CarPhone":
                    return fmzgm.kysch;
                case "CompanyMainPhone":
                    return fmzgm.uivon;
                case "HomeFax":
                    return fmzgm.woqvf;
                case "HomePhone":
                    return fmzgm.rmubu;
                case "HomePhone2":
                    return fmzgm.rzxya;
                case "Isdn":
                    return fmzgm.egafl;
                case "MobilePhone":
                    return fmzgm.grokl;
                case "OtherFax":
                    return fmzgm.yabvl;
                case "OtherTelephone":
                    return fmzgm.ilfet;
                case "Pager":
                    return fmzgm.gocad;
                case "PrimaryPhone":
                    return fmzgm.vymqb;
                case "RadioPhone":
                    return fmzgm.serfl;
                case "Telex":
                    return fmzgm.xfjhl;
                case "TtyTddPhone":
                    return fmzgm.divsq;
            }
            // Any phone key not listed above, including null, raises this exception instead of
            // returning a default.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PhoneNumberKeyType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:jzoav" /> values.
    /// </summary>
    internal class ContactSourceTypeParser
    {
        public ContactSourceTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:jzoav" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static jzoav Parse(string p0)
        {
            // Only these two exact source texts are accepted.
            if (p0 == "ActiveDirectory")
            {
                return jzoav.txrhj;
            }
            if (p0 == "Store")
            {
                return jzoav.znard;
            }
            // Null or any other source text raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ContactSourceType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:dgnrp" /> values.
    /// </summary>
    internal class ImAddressKeyTypeParser
    {
        public ImAddressKeyTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:dgnrp" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static dgnrp Parse(string p0)
        {
            // Only the three numbered instant-message keys are accepted.
            if (p0 == "ImAddress1")
            {
                return dgnrp.cgykd;
            }
            if (p0 == "ImAddress2")
            {
                return dgnrp.sbgft;
            }
            if (p0 == "ImAddress3")
            {
                return dgnrp.tzkxd;
            }
            // Null or any other key raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ImAddressKeyType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:xicfj" /> values.
    /// </summary>
    internal class PhysicalAddressIndexTypeParser
    {
        public PhysicalAddressIndexTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:xicfj" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static xicfj Parse(string p0)
        {
            // Unlike PhysicalAddressKeyTypeParser, this parser accepts "None", which maps to its
            // own member.
            if (p0 == "None")
            {
                return xicfj.thfuh;
            }
            if (p0 == "Business")
            {
                return xicfj.ezpwm;
            }
            if (p0 == "Home")
            {
                return xicfj.ndhsm;
            }
            if (p0 == "Other")
            {
                return xicfj.cluob;
            }
            // Null or any other index text raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PhysicalAddressIndexType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:cuslb" /> values.
    /// </summary>
    internal class MeetingRequestTypeTypeParser
    {
        public MeetingRequestTypeTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:cuslb" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static cuslb Parse(string p0)
        {
            // The seven meeting request kinds are matched exactly, with "None" as a value of its
            // own.
            switch (p0)
            {
                case "None":
                    return cuslb.nyjvn;
                case "FullUpdate":
                    return cuslb.zumxi;
                case "InformationalUpdate":
                    return cuslb.tfhqa;
                case "NewMeetingRequest":
                    return cuslb.pxoxp;
                case "Outdated":
                    return cuslb.wicrd;
                case "SilentUpdate":
                    return cuslb.zeiby;
                case "PrincipalWantsCopy":
                    return cuslb.lmhnd;
            }
            // Null or any unlisted request kind raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'MeetingRequestTypeType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:qtrel" /> values.
    /// </summary>
    internal class TaskDelegateStateTypeParser
    {
        public TaskDelegateStateTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:qtrel" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static qtrel Parse(string p0)
        {
            // "Max" is accepted here as an ordinary input and maps to its own member, just like
            // the other five states.
            if (p0 == "NoMatch")
            {
                return qtrel.ietuo;
            }
            if (p0 == "OwnNew")
            {
                return qtrel.ugklh;
            }
            if (p0 == "Owned")
            {
                return qtrel.vtpvv;
            }
            if (p0 == "Accepted")
            {
                return qtrel.rnwxw;
            }
            if (p0 == "Declined")
            {
                return qtrel.uiddd;
            }
            if (p0 == "Max")
            {
                return qtrel.dfspe;
            }
            // Null or any other delegate state raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'TaskDelegateStateType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:keqvx" /> values.
    /// </summary>
    internal class TaskStatusTypeParser
    {
        public TaskStatusTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:keqvx" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static keqvx Parse(string p0)
        {
            // The five task statuses are matched exactly and in full.
            if (p0 == "NotStarted")
            {
                return keqvx.njaaw;
            }
            if (p0 == "InProgress")
            {
                return keqvx.pruum;
            }
            if (p0 == "Completed")
            {
                return keqvx.bzgns;
            }
            if (p0 == "WaitingOnOthers")
            {
                return keqvx.rdzus;
            }
            if (p0 == "Deferred")
            {
                return keqvx.tcxxd;
            }
            // Null or any unlisted status raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'TaskStatusType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:bbgry" /> values.
    /// </summary>
    internal class ImportanceChoicesTypeParser
    {
        public ImportanceChoicesTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:bbgry" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static bbgry Parse(string p0)
        {
            // Only "Low", "Normal" and "High" are accepted. Numeric levels or texts in a different
            // case are not.
            if (p0 == "Low")
            {
                return bbgry.rcnuk;
            }
            if (p0 == "Normal")
            {
                return bbgry.yrnll;
            }
            if (p0 == "High")
            {
                return bbgry.eaash;
            }
            // Null or any other importance text raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'ImportanceChoicesType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding <see cref="T:etzrg" /> values.
    /// </summary>
    internal class FlagStatusTypeParser
    {
        public FlagStatusTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:etzrg" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static etzrg Parse(string p0)
        {
            // "Complete" here differs from "Completed" in TaskStatusTypeParser, and each parser
            // accepts only its own spelling.
            if (p0 == "NotFlagged")
            {
                return etzrg.dvnxp;
            }
            if (p0 == "Flagged")
            {
                return etzrg.cmedx;
            }
            if (p0 == "Complete")
            {
                return etzrg.iluwl;
            }
            // Null or any other flag text raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'FlagStatusType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>
    /// Parses string values to corresponding
    /// <see cref="T:dbtsl" /> values.
    /// </summary>
    internal class EmailPositionTypeParser
    {
        public EmailPositionTypeParser()
        {
        }

        /// <summary>
        /// Returns an enum <see cref="T:dbtsl" /> value
        /// </summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static dbtsl Parse(string p0)
        {
            // Only these four position texts are accepted.
            if (p0 == "LatestReply")
            {
                return dbtsl.vegre;
            }
            if (p0 == "Other")
            {
                return dbtsl.imxbh;
            }
            if (p0 == "Subject")
            {
                return dbtsl.riajz;
            }
            if (p0 == "Signature")
            {
                return dbtsl.dggyl;
            }
            // Null or any other position text raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'EmailPositionType'.", p0));
        }
    }
}
namespace xxeeh
{
    /// <summary>Parses string values to corresponding <see cref="T:mocwt" /> values.</summary>
    internal class PredictedMessageActionTypeParser
    {
        public PredictedMessageActionTypeParser()
        {
        }

        /// <summary>Returns an enum <see cref="T:mocwt" /> value</summary>
        /// <param name="p0">The string value.</param>
        /// <returns></returns>
        public static mocwt Parse(string p0)
        {
            // "None" is the only text accepted, so every other predicted action throws.
            if (p0 == "None")
            {
                return mocwt.ydful;
            }
            // Any value other than "None", and null, raises this exception.
            throw new InvalidOperationException(ujacn.ovpqj("Could not parse string enum value '{0}' to enum type 'PredictedMessageActionType'.", p0));
        }
    }
}
