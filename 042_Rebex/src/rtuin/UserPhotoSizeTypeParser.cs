/*
 * Maps nine square size names, from "HR48x48" up to "HR648x648", to yxqzc members. The "HR" prefix
 * and the lowercase "x" are part of each name, so "48x48" or "HR48X48" are rejected.
 */
using System;

using System.CodeDom.Compiler;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;

namespace rtuin {
	internal class UserPhotoSizeTypeParser {
		public static yxqzc Parse(string value) {
			switch (value) {
				case "HR48x48":
					return yxqzc.xgbcp;
				case "HR64x64":
					return yxqzc.sinqm;
				case "HR96x96":
					return yxqzc.mlqru;
				case "HR120x120":
					return yxqzc.wnvfd;
				case "HR240x240":
					return yxqzc.xedge;
				case "HR360x360":
					return yxqzc.xyrrv;
				case "HR432x432":
					return yxqzc.buwcc;
				case "HR504x504":
					return yxqzc.spzai;
				case "HR648x648":
					return yxqzc.vohfj;
				// Sizes not listed, such as "HR128x128", reach here and throw, instead of being
				// rounded to a nearby supported size.
				default:
					throw new InvalidOperationException(hhbsn.ojryw("Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.", value));
			}
		}
	}
}
