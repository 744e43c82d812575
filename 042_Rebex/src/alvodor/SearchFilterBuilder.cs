/*
 * Builds filter objects for a search request. Each builder fills a new expression or comparison
 * object with a text or value constant and a field URI taken from ejmav.jgtmc. Some builders pair
 * two such objects in the ayfno array of a combining object, either zxvby or esfiz. The contains
 * builders differ only in the dfmxd mode they set and in whether a second field is added, and
 * every call creates new objects.
 */
namespace alvodor
{
    internal static class SearchFilterBuilder
    {
        /// <summary>
        /// Returns a zxvby holding two contains expressions over the same text and field, the first
        /// with mode ghhwy and the second with mode pajzl.
        /// </summary>
        internal static hcqsc CreateDualModeContains(string text, wrqzm field)
        {
            pmacm first = SearchFilterBuilder.CreateContainsExpression(text, dfmxd.ghhwy, field);
            pmacm second = SearchFilterBuilder.CreateContainsExpression(text, dfmxd.pajzl, field);
            zxvby result = new zxvby();
            zxvby resultFilter = result;
            hcqsc[] items = new hcqsc[2];
            items[0] = first;
            items[1] = second;
            resultFilter.ayfno = items;
            return result;
        }
        internal static hcqsc CreateContains(string text, wrqzm field)
        {
            // Uses mode vsaky and, unlike CreateFieldContains, gets its field URI set inside the
            // helper.
            pmacm expression = SearchFilterBuilder.CreateContainsExpression(text, dfmxd.vsaky, field);
            return expression;
        }
        /// <summary>
        /// Sets the same flags as CreateBaseContains but takes the mode as a parameter and also
        /// assigns fnqkq from ejmav.jgtmc(field).
        /// </summary>
        private static pmacm CreateContainsExpression(string text, dfmxd mode, wrqzm field)
        {
            pmacm expression = new pmacm();
            expression.eittu = new ucvgh();
            expression.eittu.xyeab = text;
            expression.aawku = mode;
            expression.hmetz = true;
            expression.nosgt = fjncu.zxppa;
            expression.fuqda = true;
            juuia fieldUri = ejmav.jgtmc(field);
            expression.fnqkq = fieldUri;
            return expression;
        }
        internal static hcqsc CreateIsEqual(string value)
        {
            ucvgh constant = ejmav.cybma(value);
            // Always compares against the fixed field wrqzm.ikqln, after ejmav.cybma turns the
            // value into a constant.
            hcqsc filter = SearchFilterBuilder.CreateIsEqualTo(ejmav.jgtmc(wrqzm.ikqln), constant);
            return filter;
        }
        internal static hcqsc CreateIsNotEqual(string value)
        {
            ucvgh constant = ejmav.cybma(value);
            hcqsc filter = SearchFilterBuilder.CreateIsNotEqualTo(ejmav.jgtmc(wrqzm.ikqln), constant);
            return filter;
        }
        internal static hcqsc CreateFieldContains(string text, wrqzm field, System.Nullable<wrqzm> alternateField)
        {
            pmacm first = SearchFilterBuilder.CreateBaseContains(text);
            first.fnqkq = ejmav.jgtmc(field);
            // With no alternate field the single expression is returned directly; otherwise a
            // zxvby holds the expression for field first and for alternateField second.
            if (!alternateField.HasValue)
            {
                return first;
            }
            pmacm second = SearchFilterBuilder.CreateBaseContains(text);
            second.nosgt = fjncu.zxppa;
            second.fnqkq = ejmav.jgtmc(alternateField.Value);
            zxvby result = new zxvby();
            zxvby resultFilter = result;
            hcqsc[] items = new hcqsc[2];
            items[0] = first;
            items[1] = second;
            resultFilter.ayfno = items;
            return result;
        }
        /// <summary>
        /// Leaves fnqkq unset, so callers must assign the field URI afterwards, as
        /// CreateFieldContains does.
        /// </summary>
        internal static pmacm CreateBaseContains(string text)
        {
            pmacm expression = new pmacm();
            expression.eittu = new ucvgh();
            expression.eittu.xyeab = text;
            expression.aawku = dfmxd.ghhwy;
            expression.hmetz = true;
            expression.nosgt = fjncu.zxppa;
            expression.fuqda = true;
            return expression;
        }
        /// <summary>
        /// Returns the concrete qipuj type, while CreateIsNotEqualTo fills an ovlwt with the same
        /// constant and field layout and returns it as hcqsc.
        /// </summary>
        internal static qipuj CreateIsEqualTo(yqtjs fieldUri, ucvgh constant)
        {
            qipuj filter = new qipuj();
            filter.hiwcy = new vqamx();
            filter.hiwcy.brbsd = constant;
            filter.crfbn = fieldUri;
            return filter;
        }
        internal static hcqsc CreateIsNotEqualTo(yqtjs fieldUri, ucvgh constant)
        {
            ovlwt filter = new ovlwt();
            filter.hiwcy = new vqamx();
            filter.hiwcy.brbsd = constant;
            filter.crfbn = fieldUri;
            return filter;
        }
        internal static hcqsc CreateDayRange(System.DateTime day, wrqzm field)
        {
            // Both bounds come from day.Date, so the time of day is dropped. For a time of 14:30,
            // the lower bound is that day's midnight and the upper bound is the next midnight.
            // Both are converted by ejmav.rujrg and paired in an esfiz.
            jiwrt lowerBound = new jiwrt();
            lowerBound.crfbn = ejmav.jgtmc(field);
            lowerBound.hiwcy = new vqamx();
            lowerBound.hiwcy.brbsd = ejmav.rujrg(day.Date);
            ejctn upperBound = new ejctn();
            upperBound.crfbn = ejmav.jgtmc(field);
            upperBound.hiwcy = new vqamx();
            vqamx upperValue = upperBound.hiwcy;
            esfiz result;
            System.DateTime date = day.Date;
            upperValue.brbsd = ejmav.rujrg(date.AddDays(1d));
            result = new esfiz();
            esfiz resultFilter = result;
            hcqsc[] items = new hcqsc[2];
            items[0] = lowerBound;
            items[1] = upperBound;
            resultFilter.ayfno = items;
            return result;
        }
    }
}
