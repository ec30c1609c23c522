// Stand-in for the DataPro data server: the endpoints the add-in, the upgrade program and the transfer use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static GalmeDor.Constants;

namespace DataProServer
{
    public partial class DataServer
    {
        private readonly Dictionary<string, string> captchas = new Dictionary<string, string>();
        private readonly HashSet<string> read = new HashSet<string>();
        private readonly Random random = new Random();

        #region login
        [Api(pathInfo.LoginUrl)]
        private object Login(Req r)
        {
            JObject user = Db["accounts"].Cast<JObject>().FirstOrDefault(a => (string)a["account"] == r.P(W.Account));
            if (user == null || !string.Equals((string)user["password"], r.P(W.Password), StringComparison.OrdinalIgnoreCase))
                throw new ApiError(10001, r.En ? "Wrong account or password" : "账号或密码错误");
            if (DateTime.Parse((string)user["expires"], Inv) < DateTime.Today)
                throw new ApiError(20003, r.En ? "Account expired" : "账号已过期");
            string token = Guid.NewGuid().ToString("N");
            tokens[token] = user;
            return new JObject { ["token"] = token, ["email_verify"] = "" };
        }

        [Api(pathInfo.LoginUrl_metal)]
        private object LoginGlobal(Req r) => Login(r);

        /// <summary>Token check of Basis.CheckToken: code 0 keeps the saved login.</summary>
        [Api(pathInfo.AddInCheckLogUrl)]
        private object CheckLogin(Req r) => new JObject { ["user_name"] = (string)Auth(r)["account"] };

        [Api(pathInfo.CaptchaUrl)]
        private object Captcha(Req r)
        {
            string phone = r.P(W.Phone) ?? throw new ApiError(10020005, "缺少手机号");
            captchas[phone] = random.Next(1000, 10000).ToString();
            return new JObject { ["count_down"] = 60, ["need_image_code"] = false, ["captcha"] = captchas[phone] };
        }

        [Api(pathInfo.LoginSMSUrl)]
        private object LoginSms(Req r)
        {
            string phone = r.P(W.Phone) ?? "";
            if (!captchas.TryGetValue(phone, out string captcha) || captcha != r.P(W.Captcha))
                throw new ApiError(10020005, r.En ? "Invalid captcha" : "验证码无效");
            captchas.Remove(phone);
            Console.WriteLine("SMS code for {0}: {1}", phone, random.Next(100000, 1000000));
            return new JObject { ["count_down"] = 60 };
        }
        #endregion

        #region indicator tree, search, info
        /// <summary>Whether the account of the call (set by Auth) may see the type's data.</summary>
        private bool Allowed(string typeCode) => current["auth"].Any(a => (string)a == "*" || (typeCode ?? "").StartsWith((string)a));

        private JObject TypeOf(string code) => Db["types"].FirstOrDefault(t => (string)t["code"] == code) as JObject;

        private string TypeAll(string code, bool en) => TypeOf(code) == null ? "" :
            (string.IsNullOrEmpty((string)TypeOf(code)["parent"]) ? "" : TypeAll((string)TypeOf(code)["parent"], en) + "/") + (string)TypeOf(code)[en ? "name_en" : "name"];

        private JObject TypeNode(JObject t, bool deep)
        {
            string code = (string)t["code"];
            var children = Db["types"].Cast<JObject>().Where(c => (string)c["parent"] == code).ToList();
            return new JObject
            {
                ["type_code"] = code, ["type_name"] = t["name"], ["type_name_en"] = t["name_en"], ["parent_code"] = t["parent"],
                ["type_level"] = code.Length / 2, ["type_all"] = TypeAll(code, false), ["list_order"] = Db["types"].ToList().IndexOf(t),
                ["is_quota"] = 0, ["is_last"] = children.Count == 0 ? 1 : 0, ["real_id"] = "", ["auth_level"] = Allowed(code) ? 20 : 10,
                ["data_origin"] = "std", ["data_state"] = "1", ["has_auth"] = Allowed(code) ? 1 : 0, ["former_id"] = "",
                ["next_list"] = deep ? new JArray(children.Select(c => TypeNode(c, true))) : null
            };
        }

        /// <summary>Root (flag) gives the whole nested tree; a type code gives that node's children with their subtrees.</summary>
        [Api(pathInfo.getStdFirstTypeUrl, Enc = true)]
        private object TreeNodes(Req r)
        {
            Auth(r);
            string parent = r.P(W.TypeCode) ?? "";
            return Db["types"].Cast<JObject>().Where(t => (string)t["parent"] == parent).Select(t => TypeNode(t, true)).ToList();
        }

        [Api(pathInfo.getFristChildTypeUrl, Enc = true)]
        private object TreeItems(Req r)
        {
            Auth(r);
            string code = r.P(W.TypeCode) ?? throw new ApiError(10020005, "Typecode不能为空！");
            return new JObject
            {
                ["quota_list"] = new JArray(Db["quotas"].Where(q => (string)q["type"] == code).Select(q => new JObject
                {
                    ["quota_id"] = q["id"], ["quota_name"] = q[r.En ? "name_en" : "name"], ["type_code"] = code, ["type_all"] = TypeAll(code, r.En),
                    ["auth_level"] = Allowed(code) ? 20 : 10, ["data_state"] = "1", ["has_auth"] = Allowed(code) ? 1 : 0
                }))
            };
        }

        [Api(pathInfo.sdataSearchURL, Enc = true)]
        private object Search(Req r)
        {
            Auth(r);
            string kw = r.P(W.Keyword) ?? "";
            int page = Math.Max(1, r.I(W.Page, 1)), size = Math.Max(1, r.I(W.Size, 20));
            var hits = Db["quotas"].Where(q => kw.Length > 0 && ((string)q["id"] == kw || ((string)q["name"]).IndexOf(kw, StringComparison.OrdinalIgnoreCase) >= 0
                || ((string)q["name_en"]).IndexOf(kw, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            return new JObject
            {
                ["total"] = hits.Count, ["page"] = page, ["size"] = size,
                ["hits"] = new JArray(hits.Skip((page - 1) * size).Take(size).Select(q => new JObject
                {
                    ["quota_id"] = q["id"], ["real_id"] = q["id"], ["quota_name"] = q[r.En ? "name_en" : "name"], ["match_id"] = (string)q["id"] == kw,
                    ["data_state"] = "1", ["has_auth"] = Allowed((string)q["type"]) ? 1 : 0,
                    ["highlight"] = new JArray(((string)q[r.En ? "name_en" : "name"]).Replace(kw, "<em>" + kw + "</em>"))
                }))
            };
        }

        /// <summary>The flat list (types and indicators), paged.</summary>
        [Api(pathInfo.getStdQuotaListUrl)]
        private object QuotaList(Req r)
        {
            Auth(r);
            var all = Db["types"].Cast<JObject>().Select(t => TypeNode(t, false)).Concat(Db["quotas"].Select(q => new JObject
            {
                ["type_code"] = q["id"], ["type_name"] = q["name"], ["type_name_en"] = q["name_en"], ["parent_code"] = q["type"], ["type_level"] = ((string)q["type"]).Length / 2 + 1,
                ["type_all"] = TypeAll((string)q["type"], false), ["list_order"] = 0, ["is_quota"] = 1, ["is_last"] = 1, ["real_id"] = q["id"],
                ["auth_level"] = Allowed((string)q["type"]) ? 20 : 10, ["data_origin"] = "std", ["data_state"] = "1", ["has_auth"] = Allowed((string)q["type"]) ? 1 : 0
            })).ToList();
            return Paged(r, all, "my_quota_list");
        }

        private static JObject Paged(Req r, IList<JObject> all, string listName)
        {
            int size = Math.Max(1, r.I(W.PageSize, r.I("pageSize", 20))), page = Math.Max(1, r.I(W.Page, 1));
            return new JObject
            {
                ["page_info"] = new JObject { ["total"] = all.Count, ["page_size"] = size, ["current_page"] = page, ["total_page"] = (all.Count + size - 1) / size },
                [listName] = new JArray(all.Skip((page - 1) * size).Take(size))
            };
        }

        [Api(pathInfo.getQuotaInfoUrl)]
        private object QuotaInfo(Req r)
        {
            Auth(r);
            return (r.P(W.Ids) ?? "").Split(',').Select(Quota).Where(q => q != null).Select(q =>
            {
                string type = (string)q["type"];
                var s = Series(q);
                var info = new JObject
                {
                    ["quota_id"] = q["id"], ["real_id"] = q["id"], ["value_type"] = "number", ["data_start"] = s.Keys.First().ToString("yyyy-MM-dd"),
                    ["data_end"] = s.Keys.Last().ToString("yyyy-MM-dd"), ["latest_update"] = s.Keys.Last().ToString("yyyy-MM-dd 18:00:00"),
                    ["has_auth"] = Allowed(type) ? 1 : 0, ["auth_finish"] = "2099-12-31", ["list_order"] = 0, ["precision"] = q["precision"],
                    ["auth_level"] = Allowed(type) ? 20 : 10, ["tags"] = "", ["type_code"] = type, ["type_all_code"] = type, ["refer_type"] = 0, ["refer_info"] = "",
                    ["data_state"] = "1", ["resp_state"] = "0", ["resp_desc"] = "",
                    ["update_rule"] = new JObject { ["rule_desc"] = q["freq"] + "更新", ["release_time"] = "18:00", ["rule_full"] = "", ["notice"] = "" },
                    ["type_all_paths"] = new JArray(Enumerable.Range(1, type.Length / 2).Select(n => TypeOf(type.Substring(0, n * 2)))
                        .Select(t => new JObject { ["name"] = t["name"], ["code"] = t["code"], ["quota_id"] = q["id"] }))
                };
                foreach (var (key, field) in new[] { ("quota_name", "name"), ("unit", "unit"), ("source", "source"), ("frequency", "freq"), ("mark", null), ("area", null), ("spec", null), ("type_all", null) })
                {
                    info[key] = field == null ? (key == "type_all" ? TypeAll(type, false) : "") : q[field];
                    info[key + "_en"] = field == null ? (key == "type_all" ? TypeAll(type, true) : "") : q[field == "freq" ? "freq_en" : field + "_en"];
                }
                return info;
            }).ToList();
        }
        #endregion

        #region data
        [Api(pathInfo.getStdDataWithCalcUrl, Enc = true)]
        private object StdData(Req r) => Data(r, false);

        [Api(pathInfo.getStdIncrementDataOLE, Enc = true)]
        private object StdIncrement(Req r) => Data(r, true);

        /// <summary>
        /// Columns of the formula string in the date range, with the null option applied; the increment
        /// (ids only) keeps the rows dated after the reply's earlier latest_update.
        /// </summary>
        private object Data(Req r, bool increment)
        {
            Auth(r);
            string calc = r.P(W.Calc) ?? "";
            var items = increment ? calc.Split(',').Where(s => s.Length > 0).Select(id => new CalcItem { Id = id }).ToList() : ParseCalc(calc);
            if (items.Count == 0) throw new ApiError(10020005, "RespQuotaCalc为空");
            DateTime? from = Day(r.P(W.Start)), to = Day(r.P(W.End));
            var quotas = items.Select(BaseQuota).ToList();
            var cols = items.Select((it, i) => quotas[i] != null && !Allowed((string)quotas[i]["type"]) ? new SortedDictionary<DateTime, double?>() : Compute(it)).ToList();
            var dates = cols.SelectMany(c => c.Keys).Distinct().Where(d => (from == null || d >= from) && (to == null || d <= to)).OrderBy(d => d).ToList();
            if (r.P(W.FillCalendar) == "1" && dates.Count > 1)
                dates = Enumerable.Range(0, (dates.Last() - dates[0]).Days + 1).Select(n => dates[0].AddDays(n)).ToList();
            long latest = cols.Where(c => c.Count > 0).Select(c => Unix(c.Keys.Last())).DefaultIfEmpty(0).Max();
            if (increment && long.TryParse(r.P(W.Last), out long last))
                dates = dates.Where(d => Unix(d) > last).ToList();

            int option = r.I(W.NullOption, 0);
            string text = r.P(W.NullText);
            var rows = dates.Select(d => new List<object> { d.ToOADate() }).ToList();
            foreach (var c in cols)
            {
                object prev = null;
                for (int i = 0; i < dates.Count; i++)
                {
                    object v = c.TryGetValue(dates[i], out double? x) && x.HasValue ? (object)x.Value : null;
                    if (v != null) prev = v;
                    rows[i].Add(v ?? (option == 2 ? prev ?? text : option == 1 ? W.NullMark : option == 0 ? null : text));
                }
            }
            if (r.P(W.Sort) == "0") rows.Reverse();

            var heads = new JArray(new JObject { ["quota_id"] = "", ["quota_name"] = r.En ? "day" : "日度" });
            for (int i = 0; i < items.Count; i++)
            {
                JObject q = quotas[i];
                bool derived = !string.IsNullOrEmpty(items[i].Refer);
                heads.Add(new JObject
                {
                    ["quota_id"] = items[i].Id, ["real_id"] = derived || q == null ? items[i].Id : q["id"],
                    ["quota_name"] = derived && items[i].Name.Length > 0 ? items[i].Name : (string)q?[r.En ? "name_en" : "name"] ?? "",
                    ["unit"] = derived ? "" : (string)q?[r.En ? "unit_en" : "unit"] ?? "", ["frequency"] = (string)q?[r.En ? "freq_en" : "freq"] ?? "",
                    ["value_type"] = "number", ["permission_state"] = q == null || Allowed((string)q["type"]) ? 1 : 0, ["tags"] = "",
                    ["data_start"] = cols[i].Count > 0 ? cols[i].Keys.First().ToString("yyyy-MM-dd") : "", ["data_latest"] = cols[i].Count > 0 ? cols[i].Keys.Last().ToString("yyyy-MM-dd") : "",
                    ["data_state"] = "1", ["mark"] = "", ["source"] = (string)q?[r.En ? "source_en" : "source"] ?? "", ["list_order"] = i, ["country"] = "", ["currency"] = "",
                    ["precision"] = derived && items[i].Precision > 0 ? items[i].Precision : (int?)q?["precision"] ?? 2, ["calc_type"] = items[i].Type,
                    ["refer_info"] = items[i].Refer, ["last_update"] = cols[i].Count > 0 ? cols[i].Keys.Last().ToString("yyyy-MM-dd 18:00:00") : ""
                });
            }
            return new JObject
            {
                ["all_no_auth"] = quotas.All(q => q != null && !Allowed((string)q["type"])), ["latest_update"] = latest,
                ["field"] = heads, ["content"] = JArray.FromObject(rows)
            };
        }

        private static long Unix(DateTime d) => (long)(d - new DateTime(1970, 1, 1)).TotalSeconds;

        private static DateTime? Day(string s) =>
            DateTime.TryParseExact(s ?? "", new[] { "yyyy-MM-dd", "yyyy/MM/dd", "yyyy/M/d", "yyyyMMdd", "yyyy-MM", "yyyy" }, Inv, DateTimeStyles.None, out DateTime d) ? d : (DateTime?)null;

        /// <summary>MTD type tree.</summary>
        [Api(pathInfo.getMyQuotaListUrl)]
        private object MtdTree(Req r)
        {
            Auth(r);
            var list = Db["mtd_types"].Select(t => new JObject
            {
                ["type_code"] = t["code"], ["type_name"] = t["name"], ["type_name_en"] = t["name_en"], ["parent_code"] = t["parent"],
                ["type_level"] = ((string)t["code"]).Length / 2, ["is_quota"] = 0
            }).Concat(Db["mtd"].Select(q => new JObject
            {
                ["type_code"] = q["id"], ["type_name"] = q["name"], ["type_name_en"] = q["name_en"], ["parent_code"] = q["type"], ["type_level"] = 3, ["is_quota"] = 1
            }));
            foreach (JObject o in list.ToList()) { o["type_all"] = ""; o["list_order"] = 0; o["auth_level"] = 20; o["data_origin"] = "mtd"; }
            return new JObject { ["my_quota_list"] = new JArray(list) };
        }

        /// <summary>MTD rows of the asked ids in the month range, one value column per id.</summary>
        [Api(pathInfo.getMtdDataUrl)]
        private object MtdData(Req r)
        {
            Auth(r);
            var quotas = (r.P(W.Ids) ?? "").Split(',').Select(id => Db["mtd"].FirstOrDefault(q => (string)q["id"] == id)).Where(q => q != null).ToList();
            if (quotas.Count == 0) throw new ApiError(10020005, "指标不存在");
            string from = r.P(W.Start) ?? "", to = r.P(W.End) ?? "";
            var months = quotas.SelectMany(q => q["rows"].Select(x => (string)x[0])).Distinct()
                .Where(m => (from == "" || string.CompareOrdinal(m, from.Substring(0, Math.Min(7, from.Length))) >= 0) && (to == "" || string.CompareOrdinal(m, to.Substring(0, Math.Min(7, to.Length))) <= 0))
                .OrderBy(m => m).ToList();
            var field = new JArray(new JObject { ["column_name"] = "date", ["column_show"] = r.En ? "Date" : "日期", ["list_order"] = 0, ["unit"] = "", ["value_type"] = "date" });
            foreach (var q in quotas)
                field.Add(new JObject { ["column_name"] = q["id"], ["column_show"] = q[r.En ? "name_en" : "name"], ["list_order"] = field.Count, ["unit"] = q["unit"], ["value_type"] = "number" });
            return new JObject
            {
                ["field"] = field,
                ["content"] = new JArray(months.Select(m => new JArray(new[] { m }.Concat(quotas.Select(q => (string)q["rows"].FirstOrDefault(x => (string)x[0] == m)?[1] ?? ""))))),
                ["base_info"] = new JObject
                {
                    ["quota_id"] = quotas[0]["id"], ["quota_name"] = quotas[0][r.En ? "name_en" : "name"], ["permission_state"] = "1",
                    ["data_start"] = quotas[0]["rows"].First()[0], ["data_latest"] = quotas[0]["rows"].Last()[0]
                }
            };
        }
        #endregion

        #region my groups
        private JArray Groups(JObject user)
        {
            var all = (JObject)(Db["groups"] ?? (Db["groups"] = new JObject()));
            return (JArray)(all[(string)user["account"]] ?? (all[(string)user["account"]] = new JArray()));
        }

        private JObject Group(Req r, string id) =>
            Groups(Auth(r)).Cast<JObject>().FirstOrDefault(g => (string)g["id"] == id) ?? throw new ApiError(10020005, r.En ? "Group not found" : "分组不存在");

        [Api(pathInfo.getMyCustomGroupUrl)]
        private object GroupList(Req r) => new JObject
        {
            ["group_info_list"] = new JArray(Groups(Auth(r)).Select(g => new JObject { ["group_id"] = g["id"], ["g_name"] = g["name"], ["create_time"] = g["created"] }))
        };

        [Api(pathInfo.getMyCustomGroupWithIdUrl, Prefix = true)]
        private object GroupItems(Req r)
        {
            Auth(r);
            return Group(r, r.Tail)["items"].Select(it =>
            {
                JObject q = Quota((string)it["quota_id"]) ?? IdIn((string)it["refer_info"]) ?? new JObject();
                string type = (string)q["type"] ?? "";
                return new JObject
                {
                    ["quota_id"] = it["quota_id"], ["real_id"] = (string)it["real_id"] ?? (string)it["quota_id"],
                    ["quota_name"] = string.IsNullOrEmpty((string)it["quota_name"]) ? q["name"] : it["quota_name"], ["quota_name_en"] = q["name_en"],
                    ["mark"] = "", ["mark_en"] = "", ["unit"] = q["unit"], ["en_unit"] = q["unit_en"], ["value_type"] = "number", ["source"] = q["source"], ["source_en"] = q["source_en"],
                    ["list_order"] = 0, ["data_start"] = "", ["data_end"] = "", ["latest_update"] = "", ["status"] = 1, ["disabled"] = 0,
                    ["precision"] = (int?)it["precision"] > 0 ? it["precision"] : q["precision"] ?? 2, ["auth_level"] = Allowed(type) ? 20 : 10, ["auth_finish"] = "2099-12-31",
                    ["has_auth"] = Allowed(type) ? 1 : 0, ["frequency"] = q["freq"], ["en_frequency"] = q["freq_en"], ["type_code"] = type, ["type_all_code"] = type,
                    ["type_all"] = TypeAll(type, false), ["type_all_en"] = TypeAll(type, true), ["tags"] = "", ["option_str"] = "",
                    ["refer_type"] = it["data_type"] ?? 0, ["refer_info"] = it["refer_info"] ?? "", ["res_state"] = 0, ["data_state"] = "1"
                };
            }).ToList();
        }

        /// <summary>QuotaIdInfo: url-encoded JSON objects (add) or the formula string (update2).</summary>
        private static JArray GroupItemsOf(string info)
        {
            if (string.IsNullOrEmpty(info)) return new JArray();
            if (info.StartsWith("T")) return new JArray(ParseCalc(info).Select(c => new JObject
            {
                ["data_type"] = c.Type, ["quota_id"] = c.Id, ["quota_name"] = c.Name, ["precision"] = c.Precision, ["refer_info"] = c.Refer
            }));
            string json = Uri.UnescapeDataString(info.Replace('+', ' '));
            return JArray.Parse(json.StartsWith("[") ? json : "[" + json + "]");
        }

        [Api(pathInfo.addMyCustomGroupUrl)]
        private object GroupAdd(Req r)
        {
            JArray groups = Groups(Auth(r));
            string name = r.P("GroupName");
            if (string.IsNullOrWhiteSpace(name)) throw new ApiError(10020005, r.En ? "Group name is empty" : "分组名称不能为空");
            if (groups.Any(g => (string)g["name"] == name)) throw new ApiError(10020005, r.En ? "Group name exists" : "分组名称已存在");
            groups.Add(new JObject { ["id"] = "G" + Guid.NewGuid().ToString("N").Substring(0, 8), ["name"] = name, ["created"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), ["items"] = GroupItemsOf(r.P("QuotaIdInfo")) });
            return null;
        }

        [Api(pathInfo.deleteMyCustomGroupUrl)]
        private object GroupDelete(Req r)
        {
            Groups(Auth(r)).Remove(Group(r, r.P("TypeCode")));
            return null;
        }

        [Api(pathInfo.updateMyCustomGroupUrl)]
        private object GroupRename(Req r)
        {
            JObject g = Group(r, r.P("TypeCode"));
            if (!string.IsNullOrWhiteSpace(r.P("GroupName"))) g["name"] = r.P("GroupName");
            return null;
        }

        [Api(pathInfo.updateMyCustomGroupUrl2)]
        private object GroupUpdate(Req r)
        {
            GroupRename(r);
            Group(r, r.P("TypeCode"))["items"] = GroupItemsOf(r.P("QuotaIdInfo"));
            return null;
        }
        #endregion

        #region notices
        private string ReadKey(Req r, string kind, object id) => r.User["account"] + "|" + kind + "|" + id;

        private JObject Page(Req r, IEnumerable<JObject> all, string listName)
        {
            var list = all.ToList();
            int size = Math.Max(1, r.I("pageSize", 20)), page = Math.Max(1, r.I("page", 1));
            return new JObject
            {
                ["page_info"] = new JObject { ["total"] = list.Count, ["page_size"] = size, ["current_page"] = page, ["total_page"] = (list.Count + size - 1) / size },
                [listName] = new JArray(list.Skip((page - 1) * size).Take(size))
            };
        }

        [Api(pathInfo.dataChangeNotice)]
        private object DataChangeNotices(Req r)
        {
            Auth(r);
            return Page(r, Db["data_change"].Cast<JObject>().Reverse().Select(n =>
            {
                var o = (JObject)n.DeepClone();
                o["has_read"] = read.Contains(ReadKey(r, "1", n["unique_id"])) ? 1 : 0;
                return o;
            }), "list");
        }

        /// <summary>Type 1 new, 2 stopped, 3 info changes; category and indicator_name filter.</summary>
        [Api(pathInfo.quotaChangeNotice)]
        private object QuotaChangeNotices(Req r)
        {
            Auth(r);
            int type = r.I("type", 1);
            string name = r.P("indicator_name") ?? "";
            var cats = (r.Json["category"] as JArray)?.Select(c => (string)c).Where(c => !string.IsNullOrEmpty(c)).ToList() ?? new List<string>();
            var all = Db["quota_change"].Where(n => (int)n["type"] == type).Select(n =>
            {
                JObject q = Quota((string)n["quota_id"]);
                return new JObject
                {
                    ["unique_id"] = n["unique_id"], ["quota_id"] = n["quota_id"], ["real_id"] = n["quota_id"], ["quota_name"] = q[r.En ? "name_en" : "name"],
                    ["type_code"] = q["type"], ["type_all"] = q["type"], ["type_all_name"] = TypeAll((string)q["type"], r.En), ["frequency"] = q[r.En ? "freq_en" : "freq"],
                    ["category"] = n["category"], ["replace_info"] = n["replace"] ?? "", ["operate_date"] = n["date"], ["operate_type"] = type,
                    ["operate_type_show"] = new[] { "", "新增", "停更", "信息变更" }[type], ["operate_reason"] = n["reason"], ["change_before"] = n["before"],
                    ["change_after"] = n["after"], ["has_read"] = read.Contains(ReadKey(r, "2", n["unique_id"])) ? 1 : 0, ["has_auth"] = Allowed((string)q["type"]) ? 1 : 0
                };
            }).ToList();
            var shown = all.Where(n => (cats.Count == 0 || cats.Contains((string)n["category"])) && ((string)n["quota_name"]).IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0).Reverse();
            JObject result = Page(r, shown, "list");
            result["category_nums"] = new JArray(all.GroupBy(n => (string)n["category"]).Select(g => new JObject { ["category"] = g.Key, ["num"] = g.Count() }));
            return result;
        }

        [Api(pathInfo.innerNotice)]
        private object InnerNotices(Req r)
        {
            Auth(r);
            var all = Db["inner"].Cast<JObject>().Reverse().Select(n =>
            {
                var o = (JObject)n.DeepClone();
                o["Language"] = r.En ? "en" : "zh";
                o["RenewDate"] = DateTimeOffset.Parse((string)n["Date"], CultureInfo.InvariantCulture).ToUnixTimeSeconds();
                o["has_read"] = read.Contains(ReadKey(r, "0", n["ID"])) ? 1 : 0;
                return o;
            }).ToList();
            JObject page = Page(r, all, "data");
            page["length"] = all.Count;
            page["code"] = 0;
            return page;
        }

        /// <summary>type 0 internal, 1 data change, 2 indicator change; all=1 marks every notice of the type.</summary>
        [Api(pathInfo.setUserRead)]
        private object SetRead(Req r)
        {
            Auth(r);
            string type = r.P("type") ?? "0";
            var ids = r.P("all") == "1"
                ? (type == "0" ? Db["inner"].Select(n => (string)n["ID"]) : Db[type == "1" ? "data_change" : "quota_change"].Select(n => (string)n["unique_id"]))
                : (r.Json["messages"] as JArray ?? new JArray()).Select(m => (string)m);
            foreach (string id in ids) read.Add(ReadKey(r, type, id));
            return null;
        }
        #endregion

        #region feedback, upgrade, transfer
        /// <summary>Stores the form fields and the uploaded log zip in feedback/&lt;time&gt;/.</summary>
        [Api(pathInfo.feedbackUrl)]
        private object Feedback(Req r)
        {
            Auth(r);
            string dir = Path.Combine(Dir, "feedback", DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "fields.json"), JsonConvert.SerializeObject(r.Q, Formatting.Indented));
            foreach (var f in r.Files) File.WriteAllBytes(Path.Combine(dir, Path.GetFileName(f.Key)), f.Value);
            return null;
        }

        /// <summary>Both the add-in (one int parameter) and the upgrade program (?version=) ask here.</summary>
        [Api(pathInfo.upgradeCheckUrl)]
        private object Upgrade(Req r)
        {
            JObject up = (JObject)Db["upgrade"];
            string asked = r.P(W.Version) ?? r.Q.Values.FirstOrDefault(v => int.TryParse(v, out _));
            if (!int.TryParse(asked, out int version)) throw new ApiError(10020005, "缺少版本号");
            if (version >= (int)up["i_version"]) return new JObject { ["need_update"] = false };
            byte[] zip = Package();
            string hash = BitConverter.ToString(MD5.Create().ComputeHash(zip)).Replace("-", "").ToLowerInvariant();
            return new JObject
            {
                ["need_update"] = true,
                ["file_info"] = new JObject
                {
                    ["file_name"] = up["file_name"], ["file_hash"] = hash, ["version"] = up["version"], ["i_version"] = up["i_version"], ["content"] = up["content"],
                    ["content_en"] = up["content_en"], ["build"] = up["build"], ["sub_url"] = up["sub_url"], ["hand_move"] = false
                }
            };
        }

        /// <summary>The package: a zip of data/&lt;dir&gt; plus the built add-in dll ("from", relative to the server) when it exists.</summary>
        private byte[] Package()
        {
            string from = Path.Combine(Dir, (string)Db["upgrade"]["from"]);
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create))
                {
                    var files = Directory.GetFiles(Path.Combine(Dir, "data", (string)Db["upgrade"]["dir"])).Concat(File.Exists(from) ? new[] { from } : new string[0]);
                    foreach (string f in files.OrderBy(f => Path.GetFileName(f)))
                    {
                        var entry = zip.CreateEntry(Path.GetFileName(f));
                        entry.LastWriteTime = new DateTimeOffset(2024, 1, 1, 0, 0, 0, TimeSpan.Zero);
                        using (var s = entry.Open()) s.Write(File.ReadAllBytes(f), 0, (int)new FileInfo(f).Length);
                    }
                }
                return ms.ToArray();
            }
        }

        [Api("/pkg/", Prefix = true)]
        private object Download(Req r) => r.Tail == (string)Db["upgrade"]["file_name"] ? new Raw { Body = Package(), Type = "application/zip" } : throw new ApiError(404, "not found");

        /// <summary>Old-format blocks: each id or name of the old account string mapped to a current indicator.</summary>
        [Api(pathInfo.apiTransferUrl)]
        private object Transfer(Req r)
        {
            Auth(r);
            return (r.P(W.TransferAcc) ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(old =>
            {
                JObject q = Quota(old) ?? Db["quotas"].Cast<JObject>().FirstOrDefault(x => (string)x["name"] == old || (string)x["name_en"] == old);
                return new JObject { ["quota_id"] = q?["id"] ?? "", ["column_name"] = old, ["auth"] = q != null && Allowed((string)q["type"]) ? "1" : "0" };
            }).ToList();
        }
        #endregion
    }
}
