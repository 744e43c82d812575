/*
 * Builds and parses a message of type vvytu made of user name, service name and method name,
 * followed by fields that depend on the method. Each constructor fixes the method name and fills
 * only the fields for that method. jcdgf writes the fields in the same order the reader
 * constructor reads them, so the two must change together. Any failure while reading is wrapped in
 * one SshException.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using Rebex.Net.Protocols.Ssh;

namespace krqyc
{
	class dcmri : nauuh
	{
		private string userName;
		private string serviceName;
		private string methodName;
		private string methodText;
		private string optionalText;

		private string[] methodList;

		private string dataName;
		private byte[] data;
		private byte[] optionalData;

		private hzsfw[] keys;

        private byte[] blob;


		protected override void jcdgf(fzgkq writer)
		{
			// The method name selects the layout. A name that matches no branch is written as the
			// default name set by the two-argument constructor, and any other fields are dropped.
			writer.jpotq(userName);
			writer.jpotq(serviceName);

			if (methodName == ca.cp(15323))
			{
				writer.jpotq(methodName);
				// The flag goes before the text and tells the reader whether the optional text
				// follows. Writer and reader must keep this order.
				writer.eevsq(optionalText != null);
				writer.jpotq(methodText);

				if (optionalText != null)
					writer.jpotq(optionalText);
			}
			else if (methodName == ca.cp(15245))
			{
				writer.jpotq(methodName);
				writer.eevsq(optionalData != null);
				writer.jpotq(dataName);
				writer.xhqfb(data);

				if (optionalData != null)
					writer.xhqfb(optionalData);
			}
			else if (methodName == ca.cp(15312))
			{
				writer.jpotq(methodName);
				// An empty string always sits between the method name and the list of names.
				writer.jpotq("");
				writer.vatbe(methodList);
			}
			else if (methodName == ca.cp(1915))
			{
				writer.jpotq(methodName);
				writer.xhqfb(blob);
			}
			else if (methodName == ca.cp(15293))
			{
				writer.jpotq(methodName);

				// Writes the key count as an integer, then each key's blob. keys must be non-null
				// here or the loop throws.
				writer.lsgcs(keys.Length);
				foreach (hzsfw key in keys)
					writer.xhqfb(key.tvqya());
			}
			else
			{
				writer.jpotq(ca.cp(15235));
			}
		}


		public dcmri(string user, string service)
			: base(slale.vvytu)
		{
			userName = user;
			serviceName = service;
			methodName = (string)ca.cp(15235);
		}
        public static dcmri xrlup(string user, string service, hzsfw[] hostKeys)
        {
            // Starts from the default method and then replaces it, so the name and keys are set
            // together. The array reference is stored as passed.
            var instance = new dcmri(user, service);
            instance.methodName = (string)ca.cp(15293);
            instance.keys = hostKeys;
            return instance;
        }

        public dcmri(string user, string service, string text)
			: base(slale.vvytu)
		{
			userName = user;
			serviceName = service;
			methodName = (string)ca.cp(15323);
			methodText = text;
		}

		public dcmri(string user, string service, byte[] value)
			: base(slale.vvytu)
		{
			userName = user;
			serviceName = service;
			methodName = (string)ca.cp(1915);
            blob = value;
		}

		public dcmri(string user, string service, string[] methods)
			: base(slale.vvytu)
		{
			userName = user;
			serviceName = service;
			methodName = (string)ca.cp(15312);
            methodList = methods;
        }

		public dcmri(string user, string service, string name, byte[] value, byte[] optionalValue)
			: base(slale.vvytu)
		{
			userName = user;
			serviceName = service;
			methodName = (string)ca.cp(15245);
			dataName = name;
			data = value;
			optionalData = optionalValue;
		}


		public dcmri(fzgkq reader)
			: base(slale.vvytu)
		{
			try
			{
				userName = reader.hhcdo();
				serviceName = reader.hhcdo();
				methodName = reader.hhcdo();

				// Unknown method names are accepted and leave every method-specific field null. A
				// later jcdgf then writes the default method name.
				if (methodName == ca.cp(15235))
				{
					// no data
				}
				else if (methodName == ca.cp(15323))
				{
					bool hasOptionalText = reader.jmfbg();
					methodText = reader.hhcdo();

					if (hasOptionalText)
					{
						optionalText = reader.hhcdo();
					}
				}
				else if (methodName == ca.cp(15245))
				{
					bool hasOptionalData = reader.jmfbg();
					dataName = reader.hhcdo();

					data = reader.ttwpw();
					if (hasOptionalData)
					{
						optionalData = reader.ttwpw();
					}
				}
				else if (methodName == ca.cp(1915))
				{
					blob = reader.ttwpw();
				}
				else if (methodName == ca.cp(15293))
				{
					int count = reader.lorcw();

					// More than 255 keys are rejected before any allocation. Example: a count of 3
					// reads three blobs into keys[0], keys[1] and keys[2]. A negative count fails
					// at the array allocation and is wrapped like any other error.
					if (count > 255)
						throw new SshException(false, xpkjc.rywku, (string)ca.cp(1868));

					keys = new hzsfw[count];

					int i = 0;
					while (count > 0)
					{
						var keyBlob = reader.ttwpw();
						keys[i] = hzsfw.jlhpe(keyBlob);

						i++;
						count--;
					}
				}
			}
			catch (Exception ex)
			{
				// Everything thrown inside the try, including the count check above, is rethrown
				// as one SshException with the original as inner exception.
				throw new SshException(false, xpkjc.rywku, (string)ca.cp(15461), ex);
			}
		}


		public string rktsn
		{
			get { return userName; }
		}

		public string jptwf
		{
			get { return serviceName; }
		}

		public string scids
		{
			get { return methodName; }
		}

		public string mjqws
		{
			get { return methodText; }
		}

		public string dydzy
		{
			get { return optionalText; }
		}

		public string zdkyr
		{
			get { return dataName; }
		}

		public byte[] bdbtl
		{
			get { return data; }
		}

		public byte[] txvkc
		{
			get { return optionalData; }
		}

		public byte[] aqpcs
		{
			get { return blob; }
		}

		public System.Collections.Generic.IEnumerable<hzsfw> qhzdb
		{
			get { return keys; }
		}
	}
}
