/*
 * Maps between fact names and ozluh values, parses a semicolon-separated fact list, and formats a
 * feature list and an options reply. FactsByName and NamesByFact hold the same five pairs in
 * opposite directions, so a change to one must be made in both. DefaultFacts lists four of the
 * five, leaving out lnznv.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace bhchn;

internal static class MlstFacts
{
	public static readonly ozluh[] DefaultFacts = new ozluh[4]
	{
		ozluh.uujss,
		ozluh.yuhle,
		ozluh.oauad,
		ozluh.qzncl
	};

	/// <summary>
	/// Keys compare case-insensitively, so Parse accepts names in any case.
	/// </summary>
	private static readonly Dictionary<string, ozluh> FactsByName = new Dictionary<string, ozluh>(StringComparer.OrdinalIgnoreCase)
	{
		{
			global::ca.cp(479),
			ozluh.uujss
		},
		{
			global::ca.cp(448),
			ozluh.yuhle
		},
		{
			global::ca.cp(459),
			ozluh.oauad
		},
		{
			global::ca.cp(434),
			ozluh.lnznv
		},
		{
			global::ca.cp(443),
			ozluh.qzncl
		}
	};

	private static readonly Dictionary<ozluh, string> NamesByFact = new Dictionary<ozluh, string>
	{
		{
			ozluh.uujss,
			global::ca.cp(479)
		},
		{
			ozluh.yuhle,
			global::ca.cp(448)
		},
		{
			ozluh.oauad,
			global::ca.cp(459)
		},
		{
			ozluh.lnznv,
			global::ca.cp(434)
		},
		{
			ozluh.qzncl,
			global::ca.cp(443)
		}
	};

	/// <summary>
	/// Unknown and empty names are dropped without error. Order and duplicates are kept, so the
	/// same name given twice yields its fact twice.
	/// </summary>
	public static ozluh[] Parse(string value)
	{
		List<ozluh> list = new List<ozluh>();
		string[] names = value.Split(';');
		foreach (string name in names)
		{
			if (FactsByName.TryGetValue(name, out var fact))
			{
				list.Add(fact);
			}
		}
		return list.ToArray();
	}

	/// <summary>
	/// Lists every known name in FactsByName enumeration order, each ending with ';', with '*'
	/// after the names whose fact is in enabledFacts.
	/// </summary>
	public static string FormatFeatureList(ozluh[] enabledFacts)
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (KeyValuePair<string, ozluh> item in FactsByName)
		{
			stringBuilder.Append(item.Key);
			if (Array.IndexOf(enabledFacts, item.Value) >= 0)
			{
				stringBuilder.Append('*');
			}
			stringBuilder.Append(';');
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// The space after the fixed prefix appears only when facts is non-empty; every name, including
	/// the last, ends with ';'.
	/// </summary>
	public static string FormatOptionsReply(ozluh[] facts)
	{
		StringBuilder stringBuilder = new StringBuilder(global::ca.cp(483));
		if (facts.Length != 0)
		{
			stringBuilder.Append(' ');
		}
		foreach (ozluh fact in facts)
		{
			stringBuilder.Append(GetName(fact));
			stringBuilder.Append(';');
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// A fact not in NamesByFact throws NotSupportedException with its numeric value in the
	/// message.
	/// </summary>
	public static string GetName(ozluh fact)
	{
		if (NamesByFact.TryGetValue(fact, out var name))
		{
			return name;
		}
		throw new NotSupportedException($"{global::ca.cp(489)}{(int)fact}{global::ca.cp(18395)}");
	}
}
