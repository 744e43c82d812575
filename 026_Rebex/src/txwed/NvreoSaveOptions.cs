/*
 * Holds a serializable set of save settings: a Unicode flag and two AddressProcessing choices, one
 * for Bcc and one for Cc. Also declares the AddressProcessing enum, whose four values are numbered
 * explicitly from 0 to 3.
 */
using System;

using Rebex;

namespace txwed
{
	/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="SaveOptions"]/*'/>
	[Serializable]
	internal class SaveOptions
	{
		/// <summary>
		/// Starts as false because the constructor never assigns it.
		/// </summary>
		private bool useUnicode;
		private AddressProcessing addBcc;
		/// <summary>
		/// The constructor does not set this field, so it starts at the enum's zero value, jvvep.
		/// </summary>
		private AddressProcessing addCc;

		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="SaveOptions"]/property[@name="UseUnicode"]/*'/>
		public bool UseUnicode
		{
			get { return useUnicode; }
			set { useUnicode = value; }
		}

		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="SaveOptions"]/property[@name="AddBcc"]/*'/>
		public AddressProcessing AddBcc
		{
			get { return addBcc; }
			set { addBcc = value; }
		}

		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="SaveOptions"]/property[@name="AddCc"]/*'/>
		public AddressProcessing AddCc
		{
			get { return addCc; }
			set { addCc = value; }
		}

		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="SaveOptions"]/constructor[@name="Default"]/*'/>
		public SaveOptions()
		{
			// Only AddBcc gets a non-zero default, fbghl (3). AddCc keeps jvvep (0) and UseUnicode
			// keeps false, so a new instance differs from an all-zero one in this field alone.
			AddBcc = AddressProcessing.fbghl;
		}
	}

	/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="AddressProcessing"]/*'/>
	internal enum AddressProcessing
	{
		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="AddressProcessing"]/field[@name="Never"]/*'/>
		jvvep = 0,
		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="AddressProcessing"]/field[@name="Always"]/*'/>
		fodtg = 1,
		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="AddressProcessing"]/field[@name="ByError"]/*'/>
		mubfc = 2,
		/// <include file='XmlDoc/Msg/NvreoSaveOptions.xml' path='class/class[@name="AddressProcessing"]/field[@name="Auto"]/*'/>
		fbghl = 3
	}
}
