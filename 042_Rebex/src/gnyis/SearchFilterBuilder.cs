using System;

using Rebex.Net;
using Rebex.Exchange;

using Rebex;

namespace gnyis
{
	/// <summary>
	/// Contains methods for building search filters.
	/// </summary>
	internal static class SearchFilterBuilder
	{
		/// <summary>
		/// Creates a filter expression that will search for items containing the specified text in the specified field,
		/// matching either of two comparison options.
		/// </summary>
		/// <param name="text">The text to be found.</param>
		/// <param name="field">The field to search in.</param>
		/// <returns>Filter expression.</returns>
		internal static pcoup CreateAddressFilter(string text, fulmu field)
		{
			// The two options yield two contains expressions that are joined by an either-of node,
			// so a match under either one selects the item.
			euxse first = CreateFieldContainsExpression(text, TextMatchOption.Option1, field);
			euxse second = CreateFieldContainsExpression(text, TextMatchOption.Option4, field);
			pkqdf either = new pkqdf();
			either.zwwjz = new pcoup[] { first, second };
			return either;
		}

		/// <summary>
		/// Creates a filter expression that will search for items containing the specified text in the specified field.
		/// </summary>
		/// <param name="text">The text to be found.</param>
		/// <param name="field">The field to search in.</param>
		/// <returns>Filter expression.</returns>
		internal static pcoup CreateSingleAddressFilter(string text, fulmu field)
		{
			// A single expression with one option, without the either-of wrapper.
			return CreateFieldContainsExpression(text, TextMatchOption.Option0, field);
		}

		private static euxse CreateFieldContainsExpression(string text, TextMatchOption option, fulmu field)
		{
			euxse expression = new euxse();
			expression.lrdpe = new tlqkt();
			expression.lrdpe.ilynr = text;
			expression.oplsd = option;
			// The same flags are also set in CreateContainsExpression; change both together so the
			// two filter paths stay consistent.
			expression.odxhq = true;
			expression.jwdig = gjrul.yzcou;
			expression.lfnxs = true;
			rohmn fieldUri = XmlValues.CreateFieldUri(field);
			expression.hajwi = fieldUri;
			return expression;
		}

		/// <summary>
		/// Creates a filter expression that compares the specified text with the key field.
		/// </summary>
		/// <param name="text">The text to be compared.</param>
		/// <returns>Filter expression.</returns>
		internal static pcoup CreateKeyComparisonFilter(string text)
		{
			tlqkt constant = XmlValues.CreateText(text);
			return CreateComparison(XmlValues.CreateFieldUri(fulmu.kwyar), constant);
		}

		/// <summary>
		/// Creates a filter expression that compares the specified text with the key field using the secondary comparison.
		/// </summary>
		/// <param name="text">The text to be compared.</param>
		/// <returns>Filter expression.</returns>
		internal static pcoup CreateSecondaryKeyComparisonFilter(string text)
		{
			tlqkt constant = XmlValues.CreateText(text);
			return CreateSecondaryComparison(XmlValues.CreateFieldUri(fulmu.kwyar), constant);
		}

		internal static pcoup CreateContainsFilter(string text, fulmu field, System.Nullable<fulmu> alternativeField)
		{
			euxse first = CreateContainsExpression(text);
			first.hajwi = XmlValues.CreateFieldUri(field);
			// With no alternative field, the single expression is returned without an either-of
			// wrapper.
			if (!alternativeField.HasValue)
			{
				return first;
			}

			euxse second = CreateContainsExpression(text);
			// Set again although CreateContainsExpression already assigns the same value.
			second.jwdig = gjrul.yzcou;
			second.hajwi = XmlValues.CreateFieldUri(alternativeField.Value);
			pkqdf either = new pkqdf();
			either.zwwjz = new pcoup[] { first, second };

			return either;
		}

		/// <summary>
		/// Creates a contains expression for the specified value.
		/// </summary>
		/// <param name="value">String text that the field should contain.</param>
		/// <returns>Contains expression.</returns>
		internal static euxse CreateContainsExpression(string value)
		{
			euxse expression = new euxse();
			expression.lrdpe = new tlqkt();
			expression.lrdpe.ilynr = value;
			expression.oplsd = TextMatchOption.Option1;
			expression.odxhq = true;
			expression.jwdig = gjrul.yzcou;
			expression.lfnxs = true;

			return expression;
		}

		/// <summary>
		/// The comparison holds the given constant and path objects by reference, with no copy.
		/// </summary>
		internal static vauqb CreateComparison(lyzur path, tlqkt constant)
		{
			vauqb comparison = new vauqb();
			comparison.ezdmq = new snzsf();
			comparison.ezdmq.mjixq = constant;
			comparison.pvbgq = path;
			return comparison;
		}

		internal static pcoup CreateSecondaryComparison(lyzur path, tlqkt constant)
		{
			sbrpk comparison = new sbrpk();
			comparison.ezdmq = new snzsf();
			comparison.ezdmq.mjixq = constant;
			comparison.pvbgq = path;
			return comparison;
		}

		/// <summary>
		/// Creates a filter expression that will search for items whose specified date field falls on the specified day.
		/// </summary>
		/// <param name="day">The day which is checked for being greater than lbound and lower than ubound.</param>
		/// <param name="field">The date field.</param>
		/// <returns>Filter expression.</returns>
		internal static pcoup CreateDayFilter(DateTime day, fulmu field)
		{
			// The two bounds are built from the same day so that together they span one day
			// starting at midnight.
			hwoxt lowerBound = new hwoxt();
			lowerBound.pvbgq = XmlValues.CreateFieldUri(field);
			lowerBound.ezdmq = new snzsf();
			// Both bounds go through CreateDateTime, so the day's local midnight is converted to
			// UTC; a 24-hour span is assumed even on clock-change days.
			lowerBound.ezdmq.mjixq = XmlValues.CreateDateTime(day.Date);
			qzraw upperBound = new qzraw();
			upperBound.pvbgq = XmlValues.CreateFieldUri(field);
			upperBound.ezdmq = new snzsf();
			upperBound.ezdmq.mjixq = XmlValues.CreateDateTime(day.Date.AddDays(1));
			// Both bounds must hold for a match.
			rshzm both = new rshzm();
			both.zwwjz = new pcoup[] { lowerBound, upperBound };

			return both;
		}
	}
}
