/*
 * A singleton converter that reads a UserObject from bytes, either creating a new object after
 * ensuring initialization or filling in an existing one.
 */
namespace Rebex.Net
{
	internal class UserObjectDataConverter : UserObjectConverter
	{
		public static UserObjectConverter Instance { get { return instance; } }

		private UserObjectDataConverter()
		{
		}

		public UserObject Deserialize(byte[] data)
		{
			UserObject.EnsureInitialized();
			return UserObject.Read(UserObject.OpenReader(data));
		}

		public void Deserialize(byte[] data, UserObject value)
		{
			UserObject.Read(UserObject.OpenReader(data), value);
		}

		private static readonly UserObjectConverter instance = new UserObjectDataConverter();
	}
}
