using System;

namespace przdo
{
    /// <summary>
    /// Represents DateTime information about the node.
    /// </summary>
    /// <remarks>All DateTimes are in UTC format.</remarks>
    public class DateTimeInfo : IEquatable<DateTimeInfo>
    {
        private static DateTimeInfo empty;

        private DateTime created, modified, accessed;

        private const int HashMultiplier = 397;

        static DateTimeInfo()
        {
            // All three fields are MinValue with Kind Utc; IsNullOrEmpty compares against this
            // instance by value.
            Empty = new DateTimeInfo(DateTime.MinValue, DateTime.MinValue, DateTime.MinValue);
        }

        /// <summary>
        /// Instantiate new DateTimeInfo instance.
        /// </summary>
        /// <param name="dateCreated">The date when the node was created.</param>
        /// <param name="dateModified">The date when the node was changed at the contents or properties and as a consequence the .Modified value was changed.</param>
        /// <param name="dateAccessed">The date when the node was read from or written to.</param>
        public DateTimeInfo(DateTime? dateCreated = null, DateTime? dateModified = null, DateTime? dateAccessed = null)
        {
            DateTime? a = dateCreated;

            // A missing value becomes the current UTC time, so leaving all three arguments out
            // gives "now", not Empty.
            Created = ToUtc(a ?? DateTime.UtcNow);

            a = dateModified;
            Modified = ToUtc(a ?? DateTime.UtcNow);

            a = dateAccessed;
            Accessed = ToUtc(a ?? DateTime.UtcNow);
        }

        private DateTime ToUtc(DateTime value)
        {
            // Unspecified values are taken as already UTC, not converted from local time.
            switch (value.Kind)
            {
                case DateTimeKind.Unspecified:
                    // Only the Kind changes, so Unspecified input keeps all its ticks
                    // just as Utc and Local input does.
                    return DateTime.SpecifyKind(value, DateTimeKind.Utc);

                case DateTimeKind.Local:
                    // Local values convert with the machine's current time zone rules.
                    return value.ToUniversalTime();
            }

            return value;
        }

        /// <summary>
        ///  A special instance representing no DateTime information. All properties are set to <see cref="F:System.DateTime.MinValue"></see>.
        /// </summary>
        public static DateTimeInfo Empty
        {
            get
            {
                return empty;
            }
            private set
            {
                empty = value;
            }
        }

        /// <summary>
        /// Gets the date when the node was created.
        /// </summary>
        /// <value>The date of the creation.</value>
        public DateTime Created
        {
            get
            {
                return created;
            }
            private set
            {
                created = value;
            }
        }

        /// <summary>
        /// Gets the date when the node was changed at the contents or properties and as a consequence the .Modified value was changed.
        /// </summary>
        /// <value>The date of the changes.</value>
        public DateTime Modified
        {
            get
            {
                return modified;
            }
            private set
            {
                modified = value;
            }
        }

        /// <summary>
        /// Gets the date when the node was read from or written to.
        /// </summary>
        /// <value>The date of the node.</value>
        public DateTime Accessed
        {
            get
            {
                return accessed;
            }
            private set
            {
                accessed = value;
            }
        }

        /// <summary>
        /// The equals.
        /// </summary>
        /// <param name="other">
        /// The other.
        /// </param>
        /// <returns>
        /// Returns true or false.
        /// </returns>
        public bool Equals(DateTimeInfo other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // DateTime.Equals compares ticks only, so values differing only in Kind are equal; the
            // constructor already brings all to UTC.
            return Created.Equals(other.Created) && Modified.Equals(other.Modified) && Accessed.Equals(other.Accessed);
        }

        /// <summary>
        /// The with created.
        /// </summary>
        /// <param name="created">
        /// The created.
        /// </param>
        /// <returns>
        /// Returns DateTimeInfo.
        /// </returns>
        public DateTimeInfo WithCreated(DateTime created)
        {
            // Each With method builds a new instance through the constructor, so the new value
            // also goes through ToUtc.
            return new DateTimeInfo(created, Modified, Accessed);
        }

        /// <summary>
        /// The with modified.
        /// </summary>
        /// <param name="modified">
        /// The modified.
        /// </param>
        /// <returns>
        /// Returns DateTimeInfo.
        /// </returns>
        public DateTimeInfo WithModified(DateTime modified)
        {
            return new DateTimeInfo(Created, modified, Accessed);
        }

        /// <summary>
        /// The with accessed.
        /// </summary>
        /// <param name="accessed">
        /// The accessed.
        /// </param>
        /// <returns>
        /// Returns DateTimeInfo.
        /// </returns>
        public DateTimeInfo WithAccessed(DateTime accessed)
        {
            return new DateTimeInfo(Created, Modified, accessed);
        }

        /// <summary>
        /// Convenience method. The value is null or is equal to <see cref="P:Rebex.IO.DateTimeInfo.Empty"/>.
        /// </summary>
        /// <param name="info"></param>
        /// <returns>Returns true if the value is null or is equal to <see cref="P:Rebex.IO.DateTimeInfo.Empty"/>.</returns>
        public static bool IsNullOrEmpty(DateTimeInfo info)
        {
            if (info == null)
            {
                return true;
            }
            // Calls Object.Equals, which reaches the typed Equals, so an instance built with three
            // MinValue values counts as empty too.
            return Equals(info, Empty);
        }

        /// <summary>
        /// The ==.
        /// </summary>
        /// <param name="left">
        /// The left from the equation.
        /// </param>
        /// <param name="right">
        /// The right from the equation.  
        /// </param>
        /// <returns>
        /// Return true when equals.
        /// </returns>
        public static bool operator ==(DateTimeInfo left, DateTimeInfo right)
        {
            return Equals(left, right);
        }

        /// <summary>
        /// The !=.
        /// </summary>
        /// <param name="left">
        /// The left.
        /// </param>
        /// <param name="right">
        /// The right.
        /// </param>
        /// <returns>
        /// Return true when not equals.
        /// </returns>
        public static bool operator !=(DateTimeInfo left, DateTimeInfo right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:Rebex.IO.DateTimeInfo"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:Rebex.IO.DateTimeInfo"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:Rebex.IO.DateTimeInfo"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() == GetType())
            {
                return Equals((DateTimeInfo)obj);
            }

            return false;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"></see>.
        /// </returns>
        public override int GetHashCode()
        {
            // Mixes the three hashes with 397 so that swapping Created and Modified usually gives
            // a different hash; overflow wraps, which is fine for hashing.
            return ((Created.GetHashCode() * HashMultiplier) ^ Modified.GetHashCode()) * HashMultiplier ^ Accessed.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            return roihn.dtqqj(bg.ck(46860), Created, Modified, Accessed);
        }
    }
}
