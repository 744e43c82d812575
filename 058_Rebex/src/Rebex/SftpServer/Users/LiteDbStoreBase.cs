using System;
using System.Linq;
using LiteDB;

namespace Rebex.SftpServer.Users
{
	/// <summary>
	/// Base of the stores kept in a LiteDB database: one collection of BSON documents whose id is the user name.<br/>
	/// Holds the collection and the attribute names of the stored documents.
	/// </summary>
	public abstract class LiteDbStoreBase
	{
		internal const string UsernameAttr = "_id";
		internal const string PasswordAttr = "hash";
		internal const string KeysAttr = "keys";
		internal const string MappingsAttr = "paths";
		internal const string MappingsAttrPhysicalPath = "physicalPath";
		internal const string MappingsAttrVirtualPath = "virtualPath";
		internal const string MappingsAttrFlags = "fileAccess";
		internal const string AuthAttr = "passwordAuth";
		internal const string PasswordAuthAttr = "passwordAuthMode";
		internal const string SshAuthAttr = "publicKeyAuth";
		internal const string DomainAttr = "windowsAccount";
		internal const string ImpersonateAttr = "impersonate";
		internal const string RolesAttr = "roles";

		/// <summary>
		/// The documents of the store.
		/// </summary>
		protected readonly ILiteCollection<BsonDocument> m_collection;

		/// <summary>
		/// Opens the named collection of the database.
		/// </summary>
		protected LiteDbStoreBase(ILiteDatabase database, string collectionName)
		{
			if (database == null)
				throw new ArgumentNullException(nameof(database));

			m_collection = database.GetCollection(collectionName);
		}

		/// <summary>
		/// Matches the document of the user name; LiteDB's default collation ignores case.
		/// </summary>
		protected static BsonExpression GetWhereClause(string username)
		{
			return Query.EQ(UsernameAttr, username);
		}
	}

	internal static class LiteDbStoreExtensions
	{
		/// <summary>
		/// Maps each item of a BSON array; a missing or null value gives an empty array.
		/// </summary>
		public static T[] map<T>(this BsonValue value, Func<BsonValue, T> selector)
		{
			return value.IsNull ? Array.Empty<T>() : value.AsArray.Select(selector).ToArray();
		}

		/// <summary>
		/// Reads an enum stored as its number; a missing or null value gives the default.
		/// </summary>
		public static T defaultIfNull<T>(this BsonValue value, T defaultValue) where T : struct, Enum
		{
			return value.IsNull ? defaultValue : (T)Enum.ToObject(typeof(T), value.AsInt32);
		}
	}
}
