namespace Rebex.Net
{
	/// <summary>
	/// Holds information about Microsoft Graph user.
	/// </summary>
	/// <remarks>
	/// <para>This class is intentionally non-public as a simple type abstraction of Json response.</para>
	/// </remarks>
	class GraphApiUser
	{
		/// <summary>
		/// The unique identifier for the user. Inherited from directoryObject.
		/// </summary>
		public string Id { get; set; }

		/// <summary>
		/// The user principal name (UPN) of the user. The UPN is an Internet-style login name for the user based
		/// on the Internet standard RFC 822. By convention, this should map to the user's email name.
		/// The general format is alias@domain, where domain must be present in the tenant's collection of
		/// verified domains. This property is required when a user is created.
		/// </summary>
		public string UserPrincipalName { get; set; }

		/// <summary>
		/// The SMTP address for the user. Changes to this property
		/// update the user's proxyAddresses collection to include the value as an SMTP address.
		/// Also, if userPrincipalName originally had no value, mail and userPrincipalName will automatically
		/// synchronize.
		/// </summary>
		public string Mail { get; set; }

		/// <summary>
		/// The name displayed in the address book for the user. This property is required when a user is created,
		/// and it cannot be cleared during updates. Query on displayName.
		/// Supports $orderby.
		/// </summary>
		public string DisplayName { get; set; }
	}

	/// <summary>
	/// A helper class for deserializing Graph API users.
	/// </summary>
	static class GraphApiUserJsonSerializer
	{
		/// <summary>
		/// Absent members give null properties; the body must be a JSON object for the lookups to
		/// work.
		/// </summary>
		public static GraphApiUser Deserialize(string jsonValue)
		{
			// No response checking here: parse failures come straight from JsonObject.Parse,
			// unlike the message list deserializer.
			JsonValue value = JsonObject.Parse(jsonValue);
			return new GraphApiUser
			{
				Id = (string)value["id"],
				UserPrincipalName = (string)value["userPrincipalName"],
				Mail = (string)value["mail"],
				DisplayName = (string)value["displayName"],
			};
		}
	}
}
