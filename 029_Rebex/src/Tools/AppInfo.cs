/*
 * Wraps a non-empty application name in a value type whose equality, hashing and conversion to
 * string all depend on that name alone.
 */
namespace Tools
{
	using System;
	using Rebex;

	internal struct AppInfo : IEquatable<AppInfo>
	{
		private string value;

		public AppInfo(string name)
			: this()
		{
			// A null name can come only from the default struct, which skips this constructor.
			if (string.IsNullOrEmpty(name))
				throw new ArgumentException("name");

			Name = name;
		}

		public string Name
		{
			get { return value; }
			private set { this.value = value; }
		}

		public bool Equals(AppInfo other)
		{
			return string.Equals(Name, other.Name);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// A plain string holding the same name is not equal.
			return obj is AppInfo && Equals((AppInfo)obj);
		}

		public override int GetHashCode()
		{
			// A default instance hashes to 0, which agrees with Equals treating two null names as
			// equal.
			return Name == null ? 0 : Name.GetHashCode();
		}

		public static bool operator ==(AppInfo left, AppInfo right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(AppInfo left, AppInfo right)
		{
			return !left.Equals(right);
		}

		public static implicit operator string(AppInfo @this)
		{
			return @this.Name;
		}

		public override string ToString()
		{
			return StringUtil.Format("Name: {0}", Name);
		}

	} // struct AppInfo

} // namespace Tools
