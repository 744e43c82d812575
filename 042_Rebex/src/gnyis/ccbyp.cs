/*
 * Reads an XML element into an mpegr. It fills iqgpj from the Role children under UserRoles and
 * uidpz from the Role children under ApplicationRoles. heirw returns the instance that ldtsy.mchvn
 * finds for a name, and only when that lookup gives null does it create a new one and pass it to
 * ldtsy.pqxye.
 */
namespace gnyis;

using System;
using System.Collections.Generic;
using System.Xml;

#nullable enable
internal class ccbyp : zfvls<mpegr>
{
	public static ccbyp heirw(string name) {
		ccbyp instance = ldtsy.mchvn<ccbyp>(name);

		if (instance == null) {
			instance = new ccbyp(name);
			ldtsy.pqxye(instance);
		}

		return instance;
	}

	public ccbyp(string name) : base(name) {
	}

	public override void sblzi(XmlReader reader, mpegr target) {
		if (qlyhz(reader)) {
			dspjo(reader);
		}

		do {
			if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
				string localName = reader.LocalName;

				switch (localName) {
				case "UserRoles":
					// ReadSubtree keeps the inner loop inside this list, and each Role's text is
					// taken by stepping once with Read and then reading Value.
					XmlReader userRolesReader = reader.ReadSubtree();
					List<string> userRoles = new List<string>();
					while (ugqqb(userRolesReader)) {
						if (
							(reader.NodeType == XmlNodeType.Element)
							&& (userRolesReader.LocalName == "Role")
						) {
							userRolesReader.Read();
							string userRole = userRolesReader.Value;

							userRoles.Add(userRole);
						}

						dspjo(userRolesReader);
					}

					// The list becomes an array even when no Role matched, so an empty UserRoles
					// still assigns an empty array.
					target.iqgpj = userRoles.ToArray();
					break;
				case "ApplicationRoles":
					XmlReader applicationRolesReader = reader.ReadSubtree();
					List<string> applicationRoles = new List<string>();
					while (ugqqb(applicationRolesReader)) {
						if (
							(reader.NodeType == XmlNodeType.Element)
							&& (applicationRolesReader.LocalName == "Role")
						) {
							applicationRolesReader.Read();
							string applicationRole = applicationRolesReader.Value;

							applicationRoles.Add(applicationRole);
						}

						dspjo(applicationRolesReader);
					}

					// Like UserRoles, this assigns an array of whatever Role texts were collected,
					// possibly none.
					target.uidpz = applicationRoles.ToArray();
					break;
				}
			}

			if (rvymr) {
				dspjo(reader);
			}

		} while (kqgdt(reader));

		return;
	}
}
#nullable disable
