#region Using directives

using System;
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// Abstraction layer of a protocol fragment.
	/// </summary>
	[Serializable]
	internal abstract class Fragment
	{
		/// <summary>
		/// Fixed at construction; nothing here changes it afterwards.
		/// </summary>
		private TlsContentType _contentType;

		/// <summary>
		/// When overriden in a derived class, gets the fragment size.
		/// </summary>
		/// <returns>Returns the size in bytes.</returns>
		/// <remarks>
		/// This property is required to predict correct index offset in the SSL stream.
		/// <para>
		/// This value should not change from the time the method <b>compress</b> is invoked,
		/// to the time of <b>decrypt</b> invocation.
		/// Any size change violates the protocol and can lead to connection hang-up.
		/// </para>
		/// </remarks>
		public abstract int Length
		{
			get;
		}

		/// <summary>
		/// When overriden in a derived class, copies the fragment to destination array at specified position.
		/// </summary>
		/// <param name="array">Target array.</param>
		/// <param name="index">Position in target array to begin with copying.
		/// <para>
		/// The array length must be large enough (<i>index</i>+<i>Length</i>) to contain the whole fragment.
		/// Use the <see cref="Fragment.Length">Length</see> property to get the fragment size.
		/// </para>
		/// </param>
		public abstract void CopyTo(byte[] array, int index);

		/// <summary>
		/// Gets type of fragment (
		/// <see cref="Rebex.Net.TlsContentType.ChangeCipherSpec">ChangeCipherSpec</see>,
		/// <see cref="Rebex.Net.TlsContentType.Alert">Alert</see>,
		/// <see cref="Rebex.Net.TlsContentType.Handshake">Handshake</see>,
		/// <see cref="Rebex.Net.TlsContentType.ApplicationData">ApplicationData</see>).
		/// </summary>
		public TlsContentType ContentType
		{
			get
			{
				return _contentType;
			}
		}

		/// <summary>
		/// Creates new byte array filled with fragment's data.
		/// </summary>
		/// <returns>Byte array of fragment's data.</returns>
		public byte[] ToArray()
		{
			// Relies on Length being exact: if CopyTo writes less, the tail stays zero; if it
			// writes more, the copy fails.
			byte[] array = new byte[Length];
			CopyTo(array, 0);
			return array;
		}

		/// <summary>
		/// Initiates a new instance of <i>Fragment</i>.
		/// </summary>
		/// <param name="contentType">Type of content transferred by this fragment.
		/// <para>
		/// <i>contentType</i> must be set properly, because it is not always practical to process
		/// fragment and determine its type by the content.
		/// </para>
		/// </param>
		public Fragment(TlsContentType contentType)
		{
			// The type is taken as given and never checked against the content, so a wrong value
			// goes out as is.
			_contentType = contentType;
		}
	}
}
