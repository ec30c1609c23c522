// Stand-in for the DataPro data server: dated series of the data set and the calculations the add-in
// asks for in its formula string (plain series, frequency conversion, computed formula, X-over-X growth).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace DataProServer
{
    /// <summary>One item of the formula string: T{type}({id}) or T{type}({id}:{name}:{precision}:{refer}).</summary>
    public class CalcItem
    {
        public int Type;
        public string Id, Name = "", Refer = "";
        public int Precision;
    }

    public partial class DataServer
    {
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private JObject Quota(string id) => Db["quotas"].FirstOrDefault(q => (string)q["id"] == id) as JObject;

        /// <summary>Dates of a series: "m" month ends, "b" working days, "d" calendar days from start.</summary>
        private SortedDictionary<DateTime, double?> Series(JObject q)
        {
            var s = new SortedDictionary<DateTime, double?>();
            DateTime d = DateTime.Parse((string)q["start"], Inv);
            foreach (JToken v in q["v"])
            {
                s[d] = v.Type == JTokenType.Null ? (double?)null : (double)v;
                switch ((string)q["step"])
                {
                    case "m": d = new DateTime(d.Year, d.Month, 1).AddMonths(2).AddDays(-1); break;
                    case "b": do d = d.AddDays(1); while (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday); break;
                    default: d = d.AddDays(1); break;
                }
            }
            return s;
        }

        public static List<CalcItem> ParseCalc(string calc)
        {
            var items = new List<CalcItem>();
            var starts = Regex.Matches(calc ?? "", @"(?:^|,)T(-?\d+)\(").Cast<Match>().ToList();
            for (int i = 0; i < starts.Count; i++)
            {
                int from = starts[i].Index + starts[i].Length;
                int to = (i + 1 < starts.Count ? calc.LastIndexOf(')', starts[i + 1].Index) : calc.LastIndexOf(')'));
                // id:name:precision:refer; a name may itself hold colons, the precision is the last ":number:".
                Match parts = Regex.Match(calc.Substring(from, Math.Max(to, from) - from), @"^([^:]*)(?::(.*?):(-?\d+):(.*))?$", RegexOptions.Singleline);
                var it = new CalcItem { Type = int.Parse(starts[i].Groups[1].Value), Id = parts.Groups[1].Value };
                if (parts.Groups[4].Success)
                {
                    it.Name = parts.Groups[2].Value;
                    int.TryParse(parts.Groups[3].Value, out it.Precision);
                    it.Refer = parts.Groups[4].Value;
                }
                items.Add(it);
            }
            return items;
        }

        /// <summary>The indicator an item rests on: its own id, else the longest known id named in its refer info.</summary>
        private JObject BaseQuota(CalcItem it) => Quota(it.Id) ?? IdIn(it.Refer);

        private JObject IdIn(string text) => Db["quotas"].Cast<JObject>()
            .Where(q => (text ?? "").Contains((string)q["id"])).OrderByDescending(q => ((string)q["id"]).Length).FirstOrDefault();

        /// <summary>The item's values; an id the data set lacks gives an empty series.</summary>
        private SortedDictionary<DateTime, double?> Compute(CalcItem it)
        {
            if (string.IsNullOrEmpty(it.Refer))
            {
                JObject q = Quota(it.Id);
                return q == null ? new SortedDictionary<DateTime, double?>() : Series(q);
            }
            SortedDictionary<DateTime, double?> result;
            Match trans = Regex.Match(it.Refer, "^BASIC_DATA_TRANS\\((\\w+)\\[\"([^\"]*)\"\\]\\);\"([^\"]*)\"");
            if (trans.Success)
                result = Resample(Series(Quota(trans.Groups[1].Value) ?? throw Unknown(trans.Groups[1].Value)), trans.Groups[2].Value, trans.Groups[3].Value);
            else if (it.Refer.Contains("#"))
                result = Formula(it.Refer);
            else
                result = Growth(it.Refer);
            foreach (DateTime d in result.Keys.ToList())
                if (result[d].HasValue) result[d] = Math.Round(result[d].Value, it.Precision > 0 ? it.Precision : 4);
            return result;
        }

        private static ApiError Unknown(string what) => new ApiError(10020005, "指标或计算式无法识别: " + what);

        /// <summary>Period end of a date for a frequency name (Chinese or English).</summary>
        private static Func<DateTime, DateTime> Period(string freq)
        {
            string f = freq.ToLowerInvariant();
            if (f.Contains("半年") || f.Contains("half")) return d => new DateTime(d.Year, d.Month <= 6 ? 6 : 12, d.Month <= 6 ? 30 : 31);
            if (f.Contains("年") || f.Contains("year") || f.Contains("annual")) return d => new DateTime(d.Year, 12, 31);
            if (f.Contains("季") || f.Contains("quarter") || f.Contains("season")) return d => MonthEnd(d.Year, (d.Month + 2) / 3 * 3);
            if (f.Contains("旬") || f.Contains("ten")) return d => d.Day > 20 ? MonthEnd(d.Year, d.Month) : new DateTime(d.Year, d.Month, d.Day > 10 ? 20 : 10);
            if (f.Contains("月") || f.Contains("month")) return d => MonthEnd(d.Year, d.Month);
            if (f.Contains("周") || f.Contains("week")) return d => d.AddDays((7 - (int)d.DayOfWeek) % 7);
            if (f.Contains("日") || f.Contains("day") || f.Contains("daily")) return d => d;
            throw Unknown(freq);
        }

        private static DateTime MonthEnd(int y, int m) => new DateTime(y, m, DateTime.DaysInMonth(y, m));

        /// <summary>Converts to a lower frequency; the option picks sum, average or first value, else the period's last value.</summary>
        private static SortedDictionary<DateTime, double?> Resample(SortedDictionary<DateTime, double?> s, string target, string option)
        {
            var period = Period(target);
            string o = option.ToLowerInvariant();
            Func<List<double>, double> agg = o.Contains("sum") || o.Contains("total") || o.Contains("累") || o.Contains("和") ? (Func<List<double>, double>)(v => v.Sum())
                : o.Contains("avg") || o.Contains("average") || o.Contains("mean") || o.Contains("均") ? v => v.Average()
                : o.Contains("first") || o.Contains("初") ? v => v[0] : (Func<List<double>, double>)(v => v[v.Count - 1]);
            var result = new SortedDictionary<DateTime, double?>();
            foreach (var g in s.Where(p => p.Value.HasValue).GroupBy(p => period(p.Key)))
                result[g.Key] = agg(g.Select(p => p.Value.Value).ToList());
            return result;
        }

        /// <summary>X-over-X growth in percent: year-over-year when the refer info says so, else against the previous period.</summary>
        private SortedDictionary<DateTime, double?> Growth(string refer)
        {
            JObject q = IdIn(refer) ?? throw Unknown(refer);
            string r = refer.ToLowerInvariant();
            bool yoy = r.Contains("同比") || r.Contains("yoy") || r.Contains("year");
            if (!yoy && !(r.Contains("环比") || r.Contains("mom") || r.Contains("pop") || r.Contains("previous") || r.Contains("period"))) throw Unknown(refer);
            var s = Series(q);
            var result = new SortedDictionary<DateTime, double?>();
            double? prev = null;
            foreach (var p in s)
            {
                double? basis = yoy ? s.Where(x => x.Key <= p.Key.AddYears(-1) && x.Key > p.Key.AddYears(-1).AddDays(-7)).Select(x => x.Value).LastOrDefault() : prev;
                result[p.Key] = p.Value.HasValue && basis.HasValue && basis.Value != 0 ? (p.Value / basis - 1) * 100 : null;
                if (p.Value.HasValue) prev = p.Value;
            }
            return result;
        }

        /// <summary>A computed formula "#t##t#…": numbers, + - * / ( ), abs, a postfix ^2, and indicator tokens (a token naming a known id).</summary>
        private SortedDictionary<DateTime, double?> Formula(string refer)
        {
            var tokens = Regex.Matches(refer, "#([^#]*)#").Cast<Match>().Select(m => m.Groups[1].Value.Trim()).ToList();
            var used = new Dictionary<string, SortedDictionary<DateTime, double?>>();
            int pos = 0;
            Func<DateTime, double?> expr = Sum();
            if (pos != tokens.Count) throw Unknown(refer);
            var dates = used.Values.SelectMany(s => s.Keys).Distinct().Where(d => used.Values.All(s => s.ContainsKey(d)));
            var result = new SortedDictionary<DateTime, double?>();
            foreach (DateTime d in dates) result[d] = expr(d);
            return result;

            Func<DateTime, double?> Sum()
            {
                var left = Product();
                while (pos < tokens.Count && (tokens[pos] == "+" || tokens[pos] == "-"))
                {
                    bool plus = tokens[pos++] == "+";
                    var l = left; var r = Product();
                    left = d => plus ? l(d) + r(d) : l(d) - r(d);
                }
                return left;
            }

            Func<DateTime, double?> Product()
            {
                var left = Unary();
                while (pos < tokens.Count && (tokens[pos] == "*" || tokens[pos] == "/"))
                {
                    bool times = tokens[pos++] == "*";
                    var l = left; var r = Unary();
                    left = d => times ? l(d) * r(d) : (r(d) == 0 ? null : l(d) / r(d));
                }
                return left;
            }

            Func<DateTime, double?> Unary()
            {
                var u = Primary();
                while (pos < tokens.Count && tokens[pos] == "^2") { pos++; var b = u; u = d => b(d) * b(d); }
                return u;
            }

            Func<DateTime, double?> Primary()
            {
                if (pos >= tokens.Count) throw Unknown(refer);
                string t = tokens[pos++];
                if (t == "-") { var u = Unary(); return d => -u(d); }
                if (t.Equals("abs", StringComparison.OrdinalIgnoreCase)) { var u = Unary(); return d => u(d).HasValue ? Math.Abs(u(d).Value) : (double?)null; }
                if (t == "(")
                {
                    var inner = Sum();
                    if (pos >= tokens.Count || tokens[pos++] != ")") throw Unknown(refer);
                    return inner;
                }
                JObject q = Quota(t);
                if (q == null && double.TryParse(t, NumberStyles.Float, Inv, out double c)) return d => c;
                q = q ?? IdIn(t) ?? throw Unknown(t);
                var s = used[(string)q["id"]] = Series(q);
                return d => s.TryGetValue(d, out double? v) ? v : null;
            }
        }
    }
}
