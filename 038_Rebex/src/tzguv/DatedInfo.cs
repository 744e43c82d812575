using System;

namespace tzguv
{
    /// <summary>
    /// Stores <see cref="DateTime"/> connected with specific file or directory.
    /// </summary>
    public class DatedInfo : IEquatable<DatedInfo>
    {
        /// <summary>
        /// Multiplier mixing the three time hash codes in GetHashCode, so equal times in different
        /// fields give different hashes.
        /// </summary>
        private const int M = 397;

        private static DatedInfo s_empty;

        private DateTime _creationTimeUtc;
        private DateTime _lastAccessTimeUtc;
        private DateTime _lastWriteTimeUtc;

        static DatedInfo()
        {
            // Built through the public constructor, so MinValue (Kind Unspecified) is normalized
            // to UTC like any other input and compares equal to a DatedInfo made from MinValue
            // values.
            Empty = new(DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DatedInfo"/> class
        /// with specific time of Creation, LastAccess and LastWrite.
        /// </summary>
        /// <param name="creationTimeUtc">Time stored in <see cref="CreationTimeUtc"/>.</param>
        /// <param name="lastAccessTimeUtc">Time stored in <see cref="LastAccessTimeUtc"/>.</param>
        /// <param name="lastWriteTimeUtc">Time stored in <see cref="LastWriteTimeUtc"/>.</param>
        public DatedInfo(
            DateTime? creationTimeUtc = default,
            DateTime? lastAccessTimeUtc = default,
            DateTime? lastWriteTimeUtc = default)
        {
            // A null argument means "now", so new DatedInfo() stamps all three times with the
            // current UTC time rather than leaving them empty.
            CreationTimeUtc = NormalizeDateTime(creationTimeUtc ?? DateTime.UtcNow);
            LastAccessTimeUtc = NormalizeDateTime(lastAccessTimeUtc ?? DateTime.UtcNow);
            LastWriteTimeUtc = NormalizeDateTime(lastWriteTimeUtc ?? DateTime.UtcNow);
        }

        /// <summary>
        /// Unspecified values are relabelled as UTC without shifting the clock, but the rebuild
        /// keeps whole seconds only: 10:15:30.750 becomes 10:15:30 UTC. Local values are converted,
        /// and UTC values pass through with their fractions intact.
        /// </summary>
        private DateTime NormalizeDateTime(DateTime dateTime)
        {
            return dateTime.Kind switch
            {
                DateTimeKind.Unspecified => new DateTime(
                    dateTime.Year,
                    dateTime.Month,
                    dateTime.Day,
                    dateTime.Hour,
                    dateTime.Minute,
                    dateTime.Second,
                    DateTimeKind.Utc),
                DateTimeKind.Local => dateTime.ToUniversalTime(),
                _ => dateTime,
            };
        }

        /// <summary>
        /// Gets the instance of <see cref="DatedInfo"/> with stored <see cref="DateTime.MinValue"/> in all properties.
        /// </summary>
        public static DatedInfo Empty
        {
            get => s_empty;
            private set => s_empty = value;
        }

        /// <summary>
        /// Gets time of Creation for assigned node.
        /// </summary>
        public DateTime CreationTimeUtc
        {
            get => _creationTimeUtc;
            private set => _creationTimeUtc = value;
        }

        /// <summary>
        /// Gets time of last access for assigned node.
        /// </summary>
        public DateTime LastAccessTimeUtc
        {
            get => _lastAccessTimeUtc;
            private set => _lastAccessTimeUtc = value;
        }

        /// <summary>
        /// Gets time of last write for assigned node.
        /// </summary>
        public DateTime LastWriteTimeUtc
        {
            get => _lastWriteTimeUtc;
            private set => _lastWriteTimeUtc = value;
        }

        /// <summary>
        /// Determines whether the specified <paramref name="other"/> is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>Returns true when both objects are equal.</returns>
        public bool Equals(DatedInfo other)
        {
            // Null is never equal, so a.Equals(null) stays false even when a is Empty.
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // DateTime equality compares ticks only, so Kind is ignored; normalization has already
            // made every stored value UTC.
            return CreationTimeUtc.Equals(other.CreationTimeUtc) &&
                LastAccessTimeUtc.Equals(other.LastAccessTimeUtc) &&
                LastWriteTimeUtc.Equals(other.LastWriteTimeUtc);
        }

        /// <summary>
        /// Sets the new <see cref="CreationTimeUtc"/> and returns new instance.
        /// </summary>
        /// <param name="creationTimeUtc">New created <see cref="CreationTimeUtc"/>.</param>
        /// <returns>Instance of <see cref="DatedInfo"/>.</returns>
        public DatedInfo WithCreationTimeUtc(DateTime creationTimeUtc)
        {
            // Going through the constructor means the new value is normalized as well, and
            // Unspecified input loses its sub-second part.
            return new DatedInfo(creationTimeUtc, LastAccessTimeUtc, LastWriteTimeUtc);
        }

        /// <summary>
        /// Sets the new <see cref="LastAccessTimeUtc"/> and returns new instance.
        /// </summary>
        /// <param name="lastAccessTimeUtc">New created <see cref="LastAccessTimeUtc"/>.</param>
        /// <returns>Instance of <see cref="DatedInfo"/>.</returns>
        public DatedInfo WithLastAccessTimeUtc(DateTime lastAccessTimeUtc)
        {
            return new DatedInfo(CreationTimeUtc, lastAccessTimeUtc, LastWriteTimeUtc);
        }

        /// <summary>
        /// Sets the new <see cref="LastWriteTimeUtc"/> and returns new instance.
        /// </summary>
        /// <param name="lastWriteTimeUtc">New created <see cref="LastWriteTimeUtc"/>.</param>
        /// <returns>Instance of <see cref="DatedInfo"/>.</returns>
        public DatedInfo WithLastWriteTimeUtc(DateTime lastWriteTimeUtc)
        {
            return new DatedInfo(CreationTimeUtc, LastAccessTimeUtc, lastWriteTimeUtc);
        }

        /// <summary>
        /// Returns true when the specified <paramref name="dateTimeInfo"/> is empty.
        /// </summary>
        /// <param name="dateTimeInfo">Instance of <see cref="DatedInfo"/> to inspect.</param>
        /// <returns>Returns true when specified object is empty.</returns>
        public static bool IsEmpty(DatedInfo dateTimeInfo)
        {
            // A null reference counts as empty, so callers can pass a missing value without
            // checking it first.
            return dateTimeInfo == null || Equals(dateTimeInfo, Empty);
        }

        /// <summary>
        /// ==
        /// </summary>
        public static bool operator ==(DatedInfo left, DatedInfo right)
        {
            // Routed through the static object.Equals, which handles nulls on either side before
            // calling the overridden Equals, so null == null is true.
            return Equals(left, right);
        }

        /// <summary>
        /// !=
        /// </summary>
        public static bool operator !=(DatedInfo left, DatedInfo right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>Returns true when both objects are equal.</returns>
        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type match keeps equality symmetric if a subclass ever compares against the
            // base type.
            return obj.GetType() == GetType() && Equals((DatedInfo)obj);
        }

        /// <summary>
        /// Serves as the hash function.
        /// </summary>
        public override int GetHashCode()
        {
            // Example: with hashes c, a and w, the result is ((c*397) ^ a) * 397 ^ w.
            // Multiplication may overflow and wrap, which is fine for a hash.
            return ((CreationTimeUtc.GetHashCode() * M) ^
                LastAccessTimeUtc.GetHashCode()) * M ^
                LastWriteTimeUtc.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Uses DateTime's default formatting, so the output carries no sub-second precision
            // and no Kind marker.
            return StringFormatter.Format("CreateTime: {0}, LastAccessTime: {1}, LastWriteTime: {2}", CreationTimeUtc, LastAccessTimeUtc, LastWriteTimeUtc);
        }
    }
}
