/*
 * Turns one line of an FTP directory listing into a Rebex.Net.FtpItem, or null when the line
 * describes nothing usable. guryh is the entry point. Fact-style machine listings go to vesja.
 * Every other line is trimmed and offered to the format parsers in a fixed order (EPLF, Unix, VMS,
 * Windows, OS/2, MVS, Tandem, mailbox, AS/400, then a bare name), and the first non-null item
 * wins, so an earlier parser that accepts a line hides the later ones. The parsers share NextToken
 * and the numeric and month helpers, and all of them build items through CreateItem. dqine reuses
 * the fact splitting to read only the type fact.
 */
using Rebex.Net;

namespace idwzl
{

internal static class phemk
{

    /// <summary>
    /// Month abbreviations are laid out in rows of twelve, so an entry's index modulo 12 is its
    /// month minus one. For example, "mär" at index 14 gives 14 % 12 + 1 = 3. Null slots can never
    /// match a three-character token. The lookup returns the first match, so "jui" at indexes 17
    /// and 18 always gives month 6.
    /// </summary>
    private static readonly string[] MonthNames = new string[] {
        "jan", "feb", "mar", "apr", "may", "jun",
        "jul", "aug", "sep", "oct", "nov", "dec",
        "gen", "fév", "mär", "avr", "mai", "jui",
        "jui", "aou", "set", "okt", null, "dຜ",
        "jän", "fev", "maa", "abr", "maj", "giu",
        "lug", "ago", null, "out", null, "dez",
        "ene", null, null, null, "mag", null,
        null, "ago", null, "ott", null, "dic",
        null, null, null, null, "mei", null,
        null, "ag", null, null, null, "des", };

    /// <summary>
    /// ParseUnix strips each sequence that starts with this prefix, up to and including the next
    /// 'm'.
    /// </summary>
    private static readonly string AnsiEscapePrefix = "\u001B[";

    /// <summary>
    /// Supplies a year when a Unix line shows a time instead of a year. Last year's date is tried
    /// first and kept if it is less than 350 days old; otherwise the current year is used. With
    /// today in March, a December entry is roughly 80–110 days old and stays last year, while a
    /// February entry is about 390 days old and becomes this year. If the date cannot be built,
    /// such as day 29 of month 2 in a non-leap year, the catch returns the current year.
    /// </summary>
    private static int GuessYear (int month, int day)
    {
        int year;
        System.TimeSpan age;
        try {
            System.DateTime now = System.DateTime.Now;
            year = now.Year - 1;
            age = System.DateTime.Now - new System.DateTime (year, month, day);
            if ((age.TotalDays < 350))
                return year;

            return (year + 1);
        }
        catch {
            return System.DateTime.Now.Year;
        }

    }

    /// <summary>
    /// Returns -1 for null, for any non-digit (so signs and spaces fail), and for overflow. Callers
    /// treat any negative result as "not a number". An empty string passes the digit loop, but
    /// long.Parse throws on it, so it also gives -1.
    /// </summary>
    private static long ParseLong (string text)
    {
        if ((text == null))
            return -1;

        for (int i = 0; (i < text.Length); i++)
            if ((char.IsDigit (text[i]) == false))
                return -1;

        try {
            return long.Parse (text);
        }
        catch {
            return -1;
        }

    }

    /// <summary>
    /// The first two characters are skipped because the caller has already checked them as "0x".
    /// The rest is read as hexadecimal, and defaultValue is returned on any failure, including
    /// values wider than 32 bits.
    /// </summary>
    private static uint ParseHex (string text, uint defaultValue)
    {
        try {
            return uint.Parse (text.Substring (2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
        }
        catch {
            return defaultValue;
        }

    }

    /// <summary>
    /// An empty string returns true. ParseInt relies on int.Parse failing to turn "" into -1.
    /// </summary>
    private static bool IsAllDigits (string text)
    {
        if ((text == null))
            return false;

        for (int i = 0; (i < text.Length); i++)
            if ((char.IsDigit (text[i]) == false))
                return false;

        return true;
    }

    /// <summary>
    /// Uses the same -1 convention as ParseLong. Digit strings beyond the int range also give -1
    /// through the catch.
    /// </summary>
    private static int ParseInt (string text)
    {
        if ((IsAllDigits (text) == false))
            return -1;

        try {
            return int.Parse (text);
        }
        catch {
            return -1;
        }

    }

    /// <summary>
    /// Only tokens of exactly three characters are looked up, after passing through buqhy.bnybe.
    /// Any other length, or no match, returns 0, which callers treat as "not a month".
    /// </summary>
    private static int ParseMonthName (string text)
    {
        int i;

        if ((text.Length == 3)) {
            text = buqhy.bnybe (text);
            for (i = 0; (i < MonthNames.Length); i++)

                if ((text == MonthNames [i]))
                    return (1 + (i % 12));

        }

        return 0;
    }

    /// <summary>
    /// The cheap shape check on length and dash positions turns most tokens away without an
    /// exception. A well-shaped but impossible value, such as month 13, makes ParseExact throw
    /// FormatException, which returns false.
    /// </summary>
    private static bool TryParseIsoDate (string text, out System.DateTime date)
    {
        date = System.DateTime.MinValue;

        if (((text.Length != 10) || ((text[4] != '-') || (text[7] != '-'))))
            return false;

        try {
            date = System.DateTime.ParseExact (text, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }
        catch (System.FormatException) {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns the next run of characters that are neither space nor tab, and leaves position on
    /// the delimiter after it, or at line.Length. Example: "ab  cd" from 0 returns "ab" with
    /// position 2; the next call skips to 4, returns "cd" and leaves position 6; a third call
    /// returns null. Callers later use position to take the rest of the line as a name.
    /// </summary>
    private static string NextToken (string line, ref int position)
    {
        int start;

        // Once a call has set position to -1, every later call lands here and returns null, so the
        // end of the line is sticky.
        if (((position < 0) || (position > line.Length))) {
            position = -1;
            return null;
        }
        if ((position == line.Length)) {
            position = -1;
            return null;
        }

        // Hitting the end while skipping blanks means only whitespace was left, which counts as no
        // token.
        while (((line[position] == ' ') || (line[position] == '\t'))) {
            position = (position + 1);
            if ((position == line.Length)) {
                position = -1;
                return null;
            }
        }

        start = position;
        while (((line[position] != ' ') && (line[position] != '\t'))) {
            position = (position + 1);
            if ((position == line.Length))
                break;

        }

        return line.Substring (start, (position - start));
    }

    /// <summary>
    /// EPLF lines start with '+', then carry comma-terminated facts, a tab and the name. The first
    /// character of each fact picks its meaning: '/' directory, 'r' file, 's' size, 'm'
    /// modification seconds. A fact is acted on only when its comma is reached, and a line without
    /// a tab gives null. Example: "+s1024,/,\tdocs" yields size 1024, Directory, name "docs".
    /// </summary>
    private static Rebex.Net.FtpItem ParseEplf (string line)
    {
        Rebex.Net.FtpItemType type;
        long size;
        System.Nullable<System.DateTime> modified;
        int fieldStart;
        int index;
        long ticks;
        long epochOffset;

        // Indexing line[0] is in range because guryh rejects lines shorter than two characters.
        if ((line[0] != '+'))
            return null;

        type = FtpItemType.File;
        size = 0;
        modified = null;
        fieldStart = 1;
        for (index = 1; (index < line.Length); index++) {

            if ((line[index] == '\t')) {
                string name = line.Substring ((index + 1), (line.Length - (index + 1)));
                return CreateSimpleItem (ymjdo.vnmhs, name, size, type, modified, null);
            }
            if ((line[index] == ',')) {
                // An empty field (",,") puts a comma at fieldStart, which matches no case and is
                // skipped.
                switch (line[fieldStart]) {

                    case '/':
                        type = FtpItemType.Directory;
                        break;

                    case 'r':
                        type = FtpItemType.File;
                        break;

                    case 's':
                        // ParseLong gives -1 on bad input; CreateItem later clamps a negative size
                        // to 0.
                        size = ParseLong (line.Substring ((fieldStart + 1), ((index - fieldStart) - 1)));
                        break;

                    case 'm':
                        // A non-numeric or out-of-range time leaves modified null, and parsing of
                        // the rest of the line continues.
                        try {
                            ticks = long.Parse (line.Substring ((fieldStart + 1), ((index - fieldStart) - 1)));
                            // The parsed seconds are shifted by this fixed offset and multiplied
                            // by 10,000,000, the number of 100-nanosecond DateTime ticks in a
                            // second. ToLocalTime treats the resulting unspecified-kind value as
                            // UTC.
                            epochOffset = 62135596800L;
                            ticks = ((ticks + epochOffset) * 10000000);
                            modified = new System.DateTime (ticks).ToLocalTime ();
                        }
                        catch {
                        }

                        break;
                }

                // The next fact starts right after this comma.
                fieldStart = (index + 1);
            }

        }

        return null;
    }

    /// <summary>
    /// Parses a "yyyyMMddHHmmss" fact value with an optional fractional tail. The fraction is
    /// parsed from the dot onward and its numeric value is passed to AddMilliseconds as is. The
    /// base value has unspecified kind, so ToLocalTime treats it as UTC. A malformed value gives
    /// null rather than throwing.
    /// </summary>
    private static System.Nullable<System.DateTime> ParseFactTime (string text)
    {
        int dotIndex = text.IndexOf ('.');
        double fraction;
        string fractionText;
        System.DateTime result;

        if ((dotIndex >= 0)) {
            fractionText = text.Substring (dotIndex);
            try {
                fraction = double.Parse (fractionText, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.FormatException) {
                fraction = 0;
            }

            text = text.Substring (0, dotIndex);
        }
        else {
            fraction = 0;
        }
        System.Nullable<System.DateTime> parsed;
        try {
            result = System.DateTime.ParseExact (text, "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture).ToLocalTime ();
            if ((fraction != 0))
                result = result.AddMilliseconds (fraction);

            parsed = result;
        }
        catch (System.FormatException) {
            parsed = null;
        }

        return parsed;
    }

    private static string SplitFactsAndName (string line, bool includeDotEntries, out string name)
    {
        string facts;
        name = null;

        // Fact listings separate facts from the name with "; ". If that is missing, the first
        // space is used instead, and no separator at all means no item. The name keeps any later
        // spaces. Example: "size=10;type=file; a b.txt" gives facts "size=10;type=file" and name
        // "a b.txt".
        int separatorIndex = line.IndexOf ("; ", System.StringComparison.Ordinal);
        if ((separatorIndex == -1)) {
            separatorIndex = line.IndexOf (' ');
            if ((separatorIndex == -1))
                return null;

            facts = line.Substring (0, separatorIndex);
            name = line.Substring ((separatorIndex + 1), (line.Length - (separatorIndex + 1)));
        }
        else {
            facts = line.Substring (0, separatorIndex);
            name = line.Substring ((separatorIndex + 2), (line.Length - (separatorIndex + 2)));
        }

        // "." and ".." make the whole line return null unless dot entries are wanted.
        if (((name == ".") || (name == ".."))) {
            if ((includeDotEntries == false))
                return null;

        }

        return facts;
    }

    /// <summary>
    /// Walks the facts as name=value pairs separated by ';'. Unknown fact names are ignored. A
    /// segment without '=' rejects the line, as does an unknown type or a cdir/pdir entry that the
    /// flags exclude. Example: "size=42;type=file; a.txt" gives a File of size 42 named "a.txt".
    /// </summary>
    internal static Rebex.Net.FtpItem vesja (string line, bool includeCurrentDirectory, bool includeDotEntries)
    {
        string name;
        string facts = SplitFactsAndName (line, includeDotEntries, out name);
        if ((facts == null))
            return null;

        long size = 0;
        Rebex.Net.FtpItemType type = Rebex.Net.FtpItemType.File;

        System.Nullable<System.DateTime> modified = null;

        System.Nullable<System.DateTime> created = null;

        uint attributes = 0;

        System.Nullable<Rebex.Net.FtpItemPermissions> permissions = null;

        string owner = null;

        string group = null;

        int position = 0;
        while ((position < facts.Length)) {

            int equalsIndex = facts.IndexOf ('=', position);
            if ((equalsIndex < 0))
                return null;

            // The ';' search starts after the '=', so a value that contains '=' (such as
            // "OS.unix=slink:/x") stays whole.
            int endIndex = facts.IndexOf (';', equalsIndex);
            if ((endIndex < 0))
                endIndex = facts.Length;

            string factName = buqhy.bnybe (facts.Substring (position, (equalsIndex - position)));
            string factValue = facts.Substring ((equalsIndex + 1), (endIndex - equalsIndex - 1));
            // Position moves past the ';', or past the end when this was the last fact, which ends
            // the loop.
            position = (endIndex + 1);

            switch (factName) {

                case "size":
                    size = ParseLong (factValue);
                    break;

                case "type":
                    // A Unix symlink type carries its target after "slink:". The target is dropped
                    // here so the value matches the single case below.
                    if ((factValue.StartsWith ("os.unix=slink:", System.StringComparison.OrdinalIgnoreCase)))
                        factValue = "os.unix=symlink";
                    switch (buqhy.bnybe (factValue)) {

                        case "file":
                            type = Rebex.Net.FtpItemType.File;
                            break;

                        case "dir":
                            type = Rebex.Net.FtpItemType.Directory;
                            break;

                        case "os.unix=symlink":
                        case "link":
                            type = Rebex.Net.FtpItemType.Symlink;
                            break;

                        // The current directory entry is kept when either flag is set. The parent
                        // entry ("pdir") is kept only with includeDotEntries.
                        case "cdir":
                            if ((includeDotEntries || includeCurrentDirectory))
                                goto case "dir";

                            return null;

                        case "pdir":
                            if ((includeDotEntries))
                                goto case "dir";

                            return null;

                        // Any other type value rejects the whole line, not just this fact.
                        default:
                            return null;
                    }
                    break;

                case "modify":
                    modified = ParseFactTime (factValue);
                    break;

                case "create":
                    created = ParseFactTime (factValue);
                    break;

                case "win32.ea":
                    // The value needs the "0x" prefix plus at least one hex digit. A failed parse
                    // leaves attributes at 0.
                    if ((factValue.StartsWith ("0x", System.StringComparison.Ordinal) && (factValue.Length >= 3)))
                        attributes = ParseHex (factValue, 0);

                    break;

                case "unix.owner":
                    owner = factValue;
                    break;

                case "unix.group":
                    group = factValue;
                    break;

                case "unix.mode":
                    // Only values 2–4 characters long, starting with '0' and made only of digits,
                    // are used. For example, "0755" is read as octal 493 and cast to the
                    // permission flags.
                    if (((((factValue.StartsWith ("0", System.StringComparison.Ordinal) && (factValue.Length >= 2)) && (factValue.Length <= 4)) && IsAllDigits (factValue)) == false))
                        break;

                    permissions = ((Rebex.Net.FtpItemPermissions)System.Convert.ToInt32 (factValue, 8));
                    break;

            }

        }

        // Bit 0x400 in the win32.ea value forces Symlink, overriding whatever the type fact said.
        if ((((uint)attributes & 0x00000400) != 0))
            type = Rebex.Net.FtpItemType.Symlink;

        return CreateItem (ymjdo.pxuah, name, size, type, (type == Rebex.Net.FtpItemType.Symlink), modified, created, null, permissions, owner, group);
    }

    /// <summary>
    /// Returns the value of the first "type" fact, passed through bnybe and trimmed. It returns
    /// null when there is no type fact or the facts are malformed. Dot entries are always accepted
    /// here, so "." and ".." lines still report their type.
    /// </summary>
    internal static string dqine (string line)
    {
        string name;
        string facts = SplitFactsAndName (line, true, out name);
        if ((facts == null))
            return null;

        int position = 0;
        while ((position < facts.Length)) {

            int equalsIndex = facts.IndexOf ('=', position);
            if ((equalsIndex < 0))
                return null;

            int endIndex = facts.IndexOf (';', equalsIndex);
            if ((endIndex < 0))
                endIndex = facts.Length;

            string factName = buqhy.bnybe (facts.Substring (position, (equalsIndex - position)));
            string factValue = facts.Substring ((equalsIndex + 1), (endIndex - equalsIndex - 1));
            position = (endIndex + 1);

            if ((factName == "type"))
                return buqhy.bnybe (factValue).Trim ();

        }

        return null;
    }

    /// <summary>
    /// Handles ls -l style lines. After the mode and link-count columns, tokens are collected until
    /// a month name or ISO date appears. The size, owner and group are then read backwards from the
    /// date. The token after the date holds the time or year, and the rest of the line is the name.
    /// Example: "-rw-r--r-- 1 user group 1024 Jan 5 12:00 a.txt" gives owner "user", group "group",
    /// size 1024, hour 12, and a year from GuessYear.
    /// </summary>
    private static Rebex.Net.FtpItem ParseUnix (string line)
    {
        int position;
        int escapeEnd;
        string token;
        long size;
        Rebex.Net.FtpItemPermissions permissions;
        int month, year, day, hour, minute;
        Rebex.Net.FtpItemType type;
        string owner = null;

        string group = null;

        // The first character must be one of the listed type letters. Only 'd' and 'l' change the
        // item type; all the others become File.
        if (("-bcdlpsI".IndexOf (line[0]) < 0))
            return null;

        position = 0;
        // Colour escape sequences are cut out one at a time. An escape without a closing 'm'
        // rejects the line.
        while (((position = line.IndexOf (AnsiEscapePrefix, System.StringComparison.Ordinal)) >= 0)) {

            escapeEnd = line.IndexOf ('m', position);
            if ((escapeEnd < 0))
                return null;

            line = (line.Substring (0, position) + line.Substring ((escapeEnd + 1)));
        }

        position = 0;

        size = 0;

        month = 0;

        year = 0;

        day = 0;

        hour = 0;

        minute = 0;

        switch (line[0]) {

            case 'd':
                type = Rebex.Net.FtpItemType.Directory;
                break;

            case 'l':
                type = Rebex.Net.FtpItemType.Symlink;
                break;

            default:
                type = Rebex.Net.FtpItemType.File;
                break;
        }

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        permissions = Rebex.Net.FtpItemPermissions.None;
        // Only a ten-character mode string sets permissions. The nine rwx positions map to
        // OwnerRead shifted right once per position. Any character except '-', 'S' and 'T' sets
        // the bit, so 's', 't' and 'x' all grant execute, while 'S' and 'T' mark the special bit
        // without execute.
        if ((token.Length == 10)) {

            Rebex.Net.FtpItemPermissions bit = Rebex.Net.FtpItemPermissions.OwnerRead;
            for (int i = 1; (i < 10); i++) {


                if (((token[i] != '-') && ((token[i] != 'S') && (token[i] != 'T'))))
                    permissions |= bit;

                bit = ((Rebex.Net.FtpItemPermissions)(((int)bit) >> 1));
            }

            // Positions 3, 6 and 9 are the execute slots for owner, group and others, and they
            // also carry setuid, setgid and sticky.
            if (((token[3] == 's') || (token[3] == 'S')))
                permissions |= FtpItemPermissions.SetUid;

            if (((token[6] == 's') || (token[6] == 'S')))
                permissions |= FtpItemPermissions.SetGid;

            if (((token[9] == 't') || (token[9] == 'T')))
                permissions |= FtpItemPermissions.Sticky;

        }

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        // The four leading null slots keep the four rolling indexes valid from the start. Each
        // collected token shifts fourthLast through last forward by one, so they always name the
        // four newest columns. Slot 2 holds the link count and slot 3 the first token after it.
        System.Collections.Generic.IList<string> columns = new System.Collections.Generic.List<string> ();
        columns.Add (null); columns.Add (null); columns.Add (null); columns.Add (null);
        int fourthLast = 0;
        int thirdLast = 1;
        int secondLast = 2;
        int last = 3;
        if ((token == null))
            return null;

        // The token after "folder" is consumed without being recorded, so fewer columns are left
        // for owner and group.
        if ((token == "folder")) {
            token = NextToken (line, ref position);
            if ((token == null))
                return null;

        }
        else {
            columns[secondLast] = token;
            columns[last] = NextToken (line, ref position);
        }

        System.DateTime isoDate;
        // Running out of tokens before a month name or ISO date rejects the line.
        for (; ; ) {
            token = NextToken (line, ref position);
            if ((token == null))
                return null;

            month = ParseMonthName (token);
            if ((month != 0))
                break;

            if ((TryParseIsoDate (token, out isoDate))) {
                year = isoDate.Year;
                month = isoDate.Month;
                day = isoDate.Day;
                break;
            }

            fourthLast = thirdLast;
            thirdLast = secondLast;
            secondLast = last;
            last++;
            columns.Add (token);
        }

        string timeOrYear = NextToken (line, ref position);
        if ((timeOrYear == null))
            return null;

        // A short token after the month is the day, and the time or year follows. A longer token
        // means the day came before the month, as in "1024 5 Jan 12:00", and is the newest
        // collected column. A null slot is added so the indexes line up as in the other case.
        if ((year == 0)) {
            if ((timeOrYear.Length <= 2)) {
                day = ParseInt (timeOrYear);
                timeOrYear = NextToken (line, ref position);
                if ((timeOrYear == null))
                    return null;

                fourthLast = thirdLast;
                thirdLast = secondLast;
                secondLast = last;
                last++;
                columns.Add (null);
            }
            else
                day = ParseInt (columns[last]);
        }

        // A day that is missing or non-numeric (-1) rejects the line.
        if ((day <= 0))
            return null;

        long secondLastNumber = ParseLong (columns[secondLast]);
        long lastNumber = ParseLong (columns[last]);

        int? ownerIndex = null;
        int? groupIndex = null;

        // A number in the column before the last wins as the size. If the column before that ends
        // with ',', the two numbers are device major/minor, so the size is 0 and owner and group
        // move back one slot. For example, "root tty 4, 1" gives owner "root", group "tty" and
        // size 0.
        if ((secondLastNumber >= 0)) {
            if (((columns[thirdLast] != null) && columns[thirdLast].EndsWith (",", System.StringComparison.Ordinal))) {
                if ((fourthLast > 0)) {
                    ownerIndex = (fourthLast - 1);
                    groupIndex = (thirdLast - 1);
                }

                size = 0;
            }
            else {
                ownerIndex = fourthLast;
                groupIndex = thirdLast;
                size = secondLastNumber;
            }
        }
        else if ((lastNumber >= 0)) {
            if (((columns[secondLast] != null) && columns[secondLast].EndsWith (",", System.StringComparison.Ordinal))) {
                ownerIndex = (thirdLast - 1);
                groupIndex = (secondLast - 1);
                size = 0;
            }
            else {
                ownerIndex = thirdLast;
                groupIndex = secondLast;
                size = lastNumber;
            }
        }
        else
            size = 0;

        // Owner and group are read only when real name columns exist, meaning groupIndex is at
        // least 4. With a single name column at index 3, that name is used as the group and also
        // as the owner, unless it is "nogroup".
        if ((((groupIndex != null) && (groupIndex >= 4)))) {
            owner = columns[(int)ownerIndex];
            group = columns[(int)groupIndex];
        }
        else if ((((groupIndex != null) && (groupIndex == 3)))) {
            group = columns[(int)groupIndex];
            if ((string.CompareOrdinal (group, "nogroup") != 0))
                owner = group;
        }

        // "H:MM" and "HH:MM" are times. Any other token of four or more characters is taken as a
        // year, and ParseInt's -1 on junk falls through to GuessYear. Shorter tokens reject the
        // line.
        if ((timeOrYear.Length == 4) && (timeOrYear[1] == ':')) {
            hour = ParseInt (timeOrYear.Substring (0, 1));
            minute = ParseInt (timeOrYear.Substring (2, 2));
        }
        else if ((timeOrYear.Length == 5) && (timeOrYear[2] == ':')) {
            hour = ParseInt (timeOrYear.Substring (0, 2));
            minute = ParseInt (timeOrYear.Substring (3, 2));
        }
        else if ((timeOrYear.Length >= 4)) {
            year = ParseInt (timeOrYear);
        }
        else
            return null;

        if ((year <= 0))
            year = GuessYear (month, day);

        System.Nullable<System.DateTime> modified;
        // An impossible day, such as 31 in a 30-day month, falls back to day 1 of that month. If
        // that also fails, there is no date.
        try {
            modified = new System.DateTime (year, month, day, hour, minute, 0);
        }
        catch {
            try {
                modified = new System.DateTime (year, month, 1, hour, minute, 0);
            }
            catch {
                modified = null;
            }
        }

        // The name is everything after the time/year token. For symlinks it is split at the last "
        // -> ". Without an arrow, the whole name also becomes the target.
        string name = line.Substring (position);
        string symlinkTarget = null;
        if ((type == Rebex.Net.FtpItemType.Symlink)) {
            position = name.LastIndexOf (" -> ", System.StringComparison.Ordinal);
            if ((position > 0)) {
                symlinkTarget = name.Substring ((position + 4)).Trim ();
                name = name.Substring (0, position);
            }
            else
                symlinkTarget = name;

        }

        name = name.Trim ();

        Rebex.Net.FtpItem item;

        // Empty, "." and ".." names produce no item.
        if (((name.Length == 0) || (name == ".")) || (name == ".."))
            item = null;
        else
            item = CreateItem (ymjdo.mtjkq, name, size, type, false, modified, null, symlinkTarget, permissions, owner, group);

        return item;
    }

    /// <summary>
    /// Handles VMS lines of the form "NAME.EXT;version size date time ...". The first token must
    /// contain ';', and the version part after it is dropped. A ".DIR" suffix marks a directory and
    /// is removed from the name.
    /// </summary>
    private static Rebex.Net.FtpItem ParseVms (string line)
    {
        int position = 0;
        string token = NextToken (line, ref position);
        if ((token == null))
            return null;

        int separatorIndex = token.IndexOf (';');
        if ((separatorIndex < 0))
            return null;

        Rebex.Net.FtpItemType type = Rebex.Net.FtpItemType.File;
        string name = token.Substring (0, separatorIndex);
        if ((name.EndsWith (".DIR", System.StringComparison.Ordinal))) {
            type = Rebex.Net.FtpItemType.Directory;
            name = name.Substring (0, (name.Length - 4));
        }

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        long size = 0;

        long number = ParseLong (token);
        // A plain number is a count of 512-byte blocks, so 3 gives 1536. In the "used/allocated"
        // form the number after '/' is used as the block count.
        if ((number >= 0))
            size = (number * 512);
        else {
            // The block count is taken after the last '/'. A zero or non-numeric count leaves the
            // size at 0.
            separatorIndex = token.LastIndexOf ('/');
            if ((separatorIndex > 0)) {
                number = ParseLong (token.Substring ((separatorIndex + 1)));
                if ((number > 0))
                    size = (number * 512);
            }
        }

        // A zero size with a '%' token still yields an item, with no date.
        if (((size == 0) && (token[0] == '%')))
            return CreateSimpleItem (ymjdo.mmcfg, name, 0, type, null, null);

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        // The date is "DD-MON-YYYY". A date that does not split into three parts still yields an
        // item, with size 0 and no date.
        string[] dateParts = token.Split (new char[] { '-' });
        if ((dateParts.Length != 3))
            return CreateSimpleItem (ymjdo.mmcfg, name, 0, type, null, null);

        int day = ParseInt (dateParts[0]);
        int month = ParseMonthName (dateParts[1]);
        int year = ParseInt (dateParts[2]);

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        // Appending ":00" gives "HH:MM" a seconds part. Splitting on '.' as well turns
        // "12:30:45.10" into five parts, which is the upper limit.
        string[] timeParts = (token + ":00").Split (new char[] { ':', '.' });
        if (((timeParts.Length < 3) || (timeParts.Length > 5)))
            return null;

        int hour = ParseInt (timeParts[0]);
        int minute = ParseInt (timeParts[1]);
        int second = ParseInt (timeParts[2]);

        System.Nullable<System.DateTime> modified;
        try {
            // An unknown month name gives 0, and any other unreadable part gives -1. Either makes
            // the constructor throw, so the date is left null.
            modified = new System.DateTime (year, month, day, hour, minute, second);
        }
        catch {
            modified = null;
        }

        return CreateSimpleItem (ymjdo.hmzwy, name, size, type, modified, null);
    }

    /// <summary>
    /// Handles DOS/IIS style lines: "MM-DD-YY time &lt;DIR&gt;|size name". The year pivot maps
    /// values below 50 to the 2000s and 50–99 to the 1900s, so 07 becomes 2007 and 98 becomes 1998.
    /// Four-digit years are left unchanged.
    /// </summary>
    private static Rebex.Net.FtpItem ParseWindows (string line)
    {
        int position = 0;
        string token = NextToken (line, ref position);
        if ((token == null))
            return null;

        string[] dateParts = token.Split (new char[] { '-' });
        if ((dateParts.Length != 3))
            return null;

        int month = ParseInt (dateParts[0]);
        int day = ParseInt (dateParts[1]);
        int year = ParseInt (dateParts[2]);

        if ((year < 50))
            year = (year + 2000);
        else if ((year < 100))
            year = (year + 1900);

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        bool hasAmPm = false;

        bool isPm = false;

        // A trailing "AM" or "PM" is cut off the time token. For example, "08:15PM" becomes
        // "08:15" with isPm set.
        if ((token.EndsWith ("M", System.StringComparison.Ordinal))) {
            hasAmPm = true;
            isPm = token.EndsWith ("PM", System.StringComparison.Ordinal);
            token = token.Substring (0, (token.Length - 2));
        }

        string[] timeParts = (token + ":00").Split (new char[] { ':' });
        if (((timeParts.Length < 3) || (timeParts.Length > 4)))
            return null;

        int hour = ParseInt (timeParts[0]);
        int minute = ParseInt (timeParts[1]);
        int second = ParseInt (timeParts[2]);

        // This converts 12-hour time: 12AM becomes 0, 12PM stays 12, and 3PM becomes 15.
        if (hasAmPm) {
            if ((hour == 12))
                hour = 0;

            if (isPm)
                hour += 12;

        }

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        Rebex.Net.FtpItemType type;
        // A non-numeric size column, such as "<DIR>", marks a directory with size 0.
        long size = ParseLong (token);
        if ((size < 0)) {
            size = 0;
            type = Rebex.Net.FtpItemType.Directory;
        }
        else
            type = Rebex.Net.FtpItemType.File;

        System.Nullable<System.DateTime> modified;
        try {
            modified = new System.DateTime (year, month, day, hour, minute, second);
        }
        catch {
            modified = null;
        }

        // The name starts one character past the size token's delimiter and is trimmed at its
        // ends, so inner spaces are kept.
        string name = line.Substring ((position + 1)).Trim ();

        return CreateSimpleItem (ymjdo.dtumk, name, size, type, modified, null);
    }

    /// <summary>
    /// Parses OS/2 lines "size [attrs] [DIR] MM-DD-YY time name". Tokens are skipped until
    /// an eight- or ten-character, three-part date is found.
    /// </summary>
    private static Rebex.Net.FtpItem ParseOs2 (string line)
    {
        Rebex.Net.FtpItemType type;
        int position = 0;
        string token = NextToken (line, ref position);
        if ((token == null))
            return null;

        // A line whose first token is not a number is not OS/2 style.
        long size = ParseLong (token);
        if ((size < 0))
            return null;

        type = Rebex.Net.FtpItemType.File;

        token = NextToken (line, ref position);

        string[] dateParts;
        for (; ; ) {
            // A "DIR" token anywhere between the size and the date marks the item as a directory.
            if ((token == "DIR"))
                type = Rebex.Net.FtpItemType.Directory;

            token = NextToken (line, ref position);
            if ((token == null))
                return null;

            if (((token.Length == 8) || (token.Length == 10))) {
                dateParts = token.Split (new char[] { '-' });
                if ((dateParts.Length == 3))
                    break;

            }
        }

        int month = ParseInt (dateParts[0]);
        int day = ParseInt (dateParts[1]);
        int year = ParseInt (dateParts[2]);
        // Uses the same two-digit year pivot as the Windows format: below 50 means the 2000s,
        // 50–99 the 1900s.
        if ((year < 50))
            year = (year + 2000);
        else if ((year < 100))
            year = (year + 1900);

        token = NextToken (line, ref position);
        if ((token == null))
            return null;

        string[] timeParts = (token + ":00").Split (new char[] { ':' });
        if (((timeParts.Length < 3) || (timeParts.Length > 4)))
            return null;

        int hour = ParseInt (timeParts[0]);
        int minute = ParseInt (timeParts[1]);
        int second = ParseInt (timeParts[2]);

        System.Nullable<System.DateTime> modified;
        try {
            modified = new System.DateTime (year, month, day, hour, minute, second);
        }
        catch {
            modified = null;
        }

        // The rest of the line after the time token's delimiter, trimmed at its ends, is the name.
        string name = line.Substring ((position + 1)).Trim ();

        return CreateSimpleItem (ymjdo.jakih, name, size, type, modified, null);
    }

    /// <summary>
    /// Handles mailbox listings. A line of only dashes, or the exact column header, sets isHeader
    /// so that guryh stops trying later parsers for it. A data row needs seven tokens. The fifth is
    /// the file name and the sixth must be a numeric size. The remaining columns are not kept, and
    /// the item carries no date.
    /// </summary>
    private static Rebex.Net.FtpItem ParseMailbox (string line, out bool isHeader)
    {
        bool allDashes = true;
        int i;

        for (i = 0; (i < line.Length); i++)
            if ((line[i] != '-')) {
                allDashes = false;
                break;
            }

        isHeader = false;
        if ((allDashes)) {
            isHeader = true;
            return null;
        }

        int position = 0;
        string first = NextToken (line, ref position);
        if ((first == null))
            return null;

        string second = NextToken (line, ref position);
        if ((second == null))
            return null;

        string third = NextToken (line, ref position);
        if ((third == null))
            return null;

        string fourth = NextToken (line, ref position);
        if ((fourth == null))
            return null;

        string fileName = NextToken (line, ref position);
        if ((fileName == null))
            return null;

        string sizeText = NextToken (line, ref position);
        if ((sizeText == null))
            return null;

        // All seven columns are needed, so a line without a seventh token is rejected.
        string extra = NextToken (line, ref position);
        if ((extra == null))
            return null;

        // The header row is recognised only when all seven words match exactly, including case.
        if ((((((((first == "Sender") && (second == "ID")) && (third == "St")) && (fourth == "APRF")) && (fileName == "SNRF")) && (sizeText == "Service")) && (extra == "Ref."))) {
            isHeader = true;
            return null;
        }

        long size = ParseLong (sizeText);
        if ((size < 0))
            return null;

        return CreateSimpleItem (ymjdo.rvjmq, fileName, size, Rebex.Net.FtpItemType.File, null, null);
    }

    /// <summary>
    /// Handles Tandem lines of the form "name code EOF date time". The header row is skipped. The
    /// date must be 8 or 9 characters ("D-MON-YY" or "DD-MON-YY") and the time exactly 8. Two-digit
    /// years pivot at 50, as in the Windows format.
    /// </summary>
    private static Rebex.Net.FtpItem ParseTandem (string line)
    {
        int position = 0;
        string fileName = NextToken (line, ref position);
        if ((fileName == null))
            return null;

        string fileCode = NextToken (line, ref position);
        if ((fileCode == null))
            return null;

        string eofText = NextToken (line, ref position);
        if ((eofText == null))
            return null;

        string dateText = NextToken (line, ref position);
        if ((dateText == null))
            return null;

        string timeText = NextToken (line, ref position);
        if ((timeText == null))
            return null;

        if (((((fileName == "File") && (fileCode == "Code")) && (eofText == "EOF")) && (dateText == "Last")) && (timeText == "Modification"))
            return null;

        if (((dateText.Length != 9) && (dateText.Length != 8)))
            return null;

        if ((timeText.Length != 8))
            return null;

        // The EOF column becomes the size. A non-numeric value gives -1, which CreateItem clamps
        // to 0.
        long size = ParseLong (eofText);

        string[] dateParts = dateText.Split (new char[] { '-' });
        if ((dateParts.Length != 3))
            return CreateSimpleItem (ymjdo.hobha, fileName, size, Rebex.Net.FtpItemType.File, null, null);

        int day = ParseInt (dateParts[0]);
        int month = ParseMonthName (dateParts[1]);
        int year = ParseInt (dateParts[2]);
        if ((year < 50))
            year = (year + 2000);
        else if ((year < 100))
            year = (year + 1900);

        string[] timeParts = timeText.Split (new char[] { ':' });

        // A time that does not split into three parts still yields an item, dated at midnight of
        // the parsed day.
        if ((timeParts.Length != 3)) {
            System.Nullable<System.DateTime> dateOnly;
            try {
                dateOnly = new System.DateTime (year, month, day);
            }
            catch {
                dateOnly = null;
            }

            return CreateSimpleItem (ymjdo.hobha, fileName, size, Rebex.Net.FtpItemType.File, dateOnly, null);
        }

        int hour = ParseInt (timeParts[0]);
        int minute = ParseInt (timeParts[1]);
        int second = ParseInt (timeParts[2]);

        System.Nullable<System.DateTime> modified;
        try {
            modified = new System.DateTime (year, month, day, hour, minute, second);
        }
        catch {
            modified = null;
        }

        return CreateSimpleItem (ymjdo.hobha, fileName, size, Rebex.Net.FtpItemType.File, modified, null);
    }

    /// <summary>
    /// Handles MVS dataset lines. The header row is skipped. The third token must be 10 characters
    /// starting with "19" or "20". The token before the last must be one of the organization codes
    /// PS, PO or PO-E. The last token is the name, and the item gets size 0 and no date.
    /// </summary>
    private static Rebex.Net.FtpItem ParseMvs (string line)
    {
        int position = 0;
        string volume = NextToken (line, ref position);
        if ((volume == null))
            return null;

        string unit = NextToken (line, ref position);
        if ((unit == null))
            return null;

        string referred = NextToken (line, ref position);
        if ((referred == null))
            return null;

        if ((((volume == "Volume") && (unit == "Unit")) && (referred == "Referred")))
            return null;

        if ((referred.Length != 10))
            return null;

        string last = null;
        string previous = null;
        string next;
        // Only the final two tokens are kept as the loop walks to the end of the line.
        while ((next = NextToken (line, ref position)) != null) {
            previous = last;
            last = next;
        }

        string organization = previous;
        if ((organization == null) || (((organization != "PS") && (organization != "PO")) && (organization != "PO-E")))
            return null;

        if (((referred.StartsWith ("20", System.StringComparison.Ordinal) == false) && (referred.StartsWith ("19", System.StringComparison.Ordinal) == false)))
            return null;

        return CreateSimpleItem (ymjdo.jltxg, last, 0, Rebex.Net.FtpItemType.File, null, null);
    }

    /// <summary>
    /// Handles AS/400 lines of the form "owner size date time *TYPE name". The date is 8
    /// characters. Without a configured format, the separator at index 2 picks the order: '.' means
    /// day.month.year, '/' means month/day/year, and '-' means year-month-day.
    /// </summary>
    private static Rebex.Net.FtpItem ParseAs400 (string line, Rebex.Net.FtpSettings settings)
    {
        int position = 0;
        string owner = NextToken (line, ref position);
        if ((owner == null))
            return null;

        string sizeText = NextToken (line, ref position);
        if ((sizeText == null))
            return null;

        string dateText = NextToken (line, ref position);
        if ((dateText == null))
            return null;

        string timeText = NextToken (line, ref position);
        if ((timeText == null))
            return null;

        string objectType = NextToken (line, ref position);
        if ((objectType == null))
            return null;

        string name = NextToken (line, ref position);
        if ((name == null))
            return null;

        if ((((((dateText.Length != 8) || (timeText.Length != 8)) || (objectType.Length == 0)) || (objectType[0] != '*')) || (name.Length == 0)))
            return null;

        System.Nullable<System.DateTime> modified;
        int day, month, year;
        string[] dateParts = dateText.Split (new char[] { '.', '/', '-' });
        if ((dateParts.Length != 3))
            return null;

        if (((settings == null) || (settings.As400ListingDateFormat == null))) {
            switch (dateText[2]) {

                case '.':
                    day = ParseInt (dateParts[0]);
                    month = ParseInt (dateParts[1]);
                    year = ParseInt (dateParts[2]);
                    break;

                case '/':
                    month = ParseInt (dateParts[0]);
                    day = ParseInt (dateParts[1]);
                    year = ParseInt (dateParts[2]);
                    break;

                case '-':
                    year = ParseInt (dateParts[0]);
                    month = ParseInt (dateParts[1]);
                    day = ParseInt (dateParts[2]);
                    break;

                default:
                    return null;
            }
        }
        else {
            // Each character of the configured format, after bnybe, names the date part at the
            // same position ('y', 'm' or 'd'). Any other character throws
            // InvalidOperationException instead of returning null.
            string format = buqhy.bnybe (settings.As400ListingDateFormat);
            year = 0;
            month = 0;
            day = 0;
            for (int i = 0; (i < format.Length); i++) {
                char formatChar = format[i];
                switch (formatChar) {

                    case 'y':
                        year = ParseInt (dateParts[i]);
                        break;

                    case 'm':
                        month = ParseInt (dateParts[i]);
                        break;

                    case 'd':
                        day = ParseInt (dateParts[i]);
                        break;

                    default:
                        throw new System.InvalidOperationException ("invalid character in As400ListingDateFormat.");
                }
            }
        }
        string[] timeParts = timeText.Split (new char[] { ':' });
        if ((timeParts.Length != 3))
            return null;

        int hour = ParseInt (timeParts[0]);
        int minute = ParseInt (timeParts[1]);
        int second = ParseInt (timeParts[2]);
        // The two-digit year pivots at 80, so 05 becomes 2005 and 95 becomes 1995.
        if ((year < 80))
            year = (year + 2000);
        else
            year = (year + 1900);

        try {
            modified = new System.DateTime (year, month, day, hour, minute, second);
        }
        catch {
            modified = null;
        }

        long size = ParseLong (sizeText);
        Rebex.Net.FtpItemType type;
        // For *DIR entries a trailing '/' is trimmed from the name and the size is forced to 0.
        if ((objectType == "*DIR")) {
            type = Rebex.Net.FtpItemType.Directory;
            name = name.TrimEnd (new char[] { '/' });
            size = 0;
        }
        else
            type = Rebex.Net.FtpItemType.File;

        return CreateItem (ymjdo.vvaks, name, size, type, false, modified, null, null, null, owner, null);
    }

    /// <summary>
    /// As a last resort, a line is accepted as a bare file name only if it has none of the listed
    /// characters. For example, "readme.txt" passes, while "a b" or "[DIR]" does not.
    /// </summary>
    private static Rebex.Net.FtpItem ParseNameOnly (string line)
    {
        if ((line.IndexOfAny (new char[] { ' ', '$', ':', '[', ']', '<', '>' }) == -1))
            return CreateSimpleItem (ymjdo.ljrup, line, 0, Rebex.Net.FtpItemType.File, null, null);

        return null;
    }

    /// <summary>
    /// A shortcut for formats that carry no symlink flag, creation time, permissions, owner or
    /// group.
    /// </summary>
    private static Rebex.Net.FtpItem CreateSimpleItem (ymjdo format, string name, long size, Rebex.Net.FtpItemType type, System.Nullable<System.DateTime> modified, string symlinkTarget)
    {
        return CreateItem (format, name, size, type, false, modified, null, symlinkTarget, null, null, null);
    }

    /// <summary>
    /// Negative sizes, such as -1 from ParseLong, become 0. A null or empty name yields no item.
    /// The same name is passed for both name arguments of FtpItem.
    /// </summary>
    private static Rebex.Net.FtpItem CreateItem (ymjdo format, string name, long size, Rebex.Net.FtpItemType type, bool isSymlink, System.Nullable<System.DateTime> modified, System.Nullable<System.DateTime> created, string symlinkTarget, System.Nullable<Rebex.Net.FtpItemPermissions> permissions, string owner, string group)
    {
        if ((size < 0))
            size = 0;

        if (string.IsNullOrEmpty (name))
            return null;

        return new Rebex.Net.FtpItem (format, name, name, size, type, isSymlink, modified, created, symlinkTarget, permissions, owner, group);
    }

    /// <summary>
    /// Fact-style lines are passed on untrimmed, so spaces at the edges of their names are kept.
    /// All other lines are trimmed, and lines shorter than two characters are rejected, which keeps
    /// each parser's line[0] access in range.
    /// </summary>
    public static Rebex.Net.FtpItem guryh (string line, Rebex.Net.FtpListingType listingType, Rebex.Net.FtpSettings settings, bool includeCurrentDirectory, bool includeDotEntries)
    {
        if ((line == null))
            return null;

        if ((listingType == Rebex.Net.FtpListingType.MachineProcessingList))
            return vesja (line, includeCurrentDirectory, includeDotEntries);

        line = line.Trim ();
        if ((line.Length < 2))
            return null;

        Rebex.Net.FtpItem item;
        bool isHeader;
        item = ParseEplf (line); if ((item != null))
            return item;

        item = ParseUnix (line); if ((item != null))
            return item;

        item = ParseVms (line); if ((item != null))
            return item;

        item = ParseWindows (line); if ((item != null))
            return item;

        item = ParseOs2 (line); if ((item != null))
            return item;

        item = ParseMvs (line); if ((item != null))
            return item;

        item = ParseTandem (line); if ((item != null))
            return item;

        item = ParseMailbox (line, out isHeader); if ((item != null))
            return item;

        // A mailbox separator or header line ends the search here, so the AS/400 and bare-name
        // parsers never see it.
        if ((isHeader))
            return null;

        item = ParseAs400 (line, settings); if ((item != null))
            return item;

        item = ParseNameOnly (line); if ((item != null))
            return item;

        return null;
    }

}

}
