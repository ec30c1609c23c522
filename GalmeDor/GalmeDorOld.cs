using System.Security.Permissions;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Windows.Forms;


namespace GalmeDor
{
    /// <summary>
    /// 数据和指标关系
    /// </summary>
    public class TypeAndDataOld
    {
        /// <summary>
        /// 指标名称
        /// </summary>
        public virtual string typeName { get; set; }

        /// <summary>
        /// 指标优先级
        /// </summary>
        public virtual int order { get; set; }

        /// <summary>
        /// 频度
        /// </summary>
        public virtual string frequency { get; set; }

        /// <summary>
        /// 频度优先级(越小越优先)
        /// </summary>
        public virtual int frequencyOrder { get; set; }

        /// <summary>
        /// 日期字段
        /// </summary>
        public virtual string dateField { get; set; }

        /// <summary>
        /// 指标
        /// </summary>
        public virtual TypeByAccOld type { get; set; }

        /// <summary>
        /// 指标和日期确定出来之后返回的数据
        /// </summary>
        public virtual CommonDataOld data { get; set; }
    }

    /// <summary>
    /// 指标表
    /// </summary>
    public class TypeByAccOld
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        public virtual string Im_item { get; set; }

        /// <summary>
        /// 指标名(Excel)
        /// </summary>
        public virtual string Im_onename { get; set; }

        /// <summary>
        /// 指标名(WORD)
        /// </summary>
        public virtual string Im_twoname { get; set; }

        /// <summary>
        /// 服务器端指标名称(pt_name)
        /// </summary>
        public virtual string Im_name { get; set; }

        /// <summary>
        /// 指标优先级
        /// </summary>
        public virtual int Im_order { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string Im_remark { get; set; }

        /// <summary>
        /// 是否是收藏
        /// </summary>
        public virtual int Im_orsmm { get; set; }

        /// <summary>
        /// 指标ID(图表分析的指标ID)(pt_id)
        /// </summary>
        public virtual int Im_ptid { get; set; }

        /// <summary>
        /// 更新规则是否确定
        /// </summary>
        public virtual string PT_UpdateOK { get; set; }

        /// <summary>
        /// 数据更新周期规则
        /// </summary>
        public virtual string PT_Recurrence { get; set; }

        #region --插件指标转换
        //必要的插件参数
        /// <summary>
        /// 插件ID
        /// </summary>
        public virtual int PTA_ID { get; set; }

        /// <summary>
        /// 插件自定义的参数--前端加密的key
        /// </summary>
        public virtual string PTA_Ext_EnName { get; set; }

        /// <summary>
        /// 付费指标 1表示付费，0表示免费
        /// </summary>
        public virtual int IsFy { get; set; }

        /// <summary>
        /// Start and update times are kept as strings, so no date parsing happens here and callers
        /// must parse them themselves.
        /// </summary>
        public virtual string Start_Time { get; set; }

        public virtual string Update_Time { get; set; }
        #endregion
        //指标长表头数据
        public virtual List<OldField> Cols { get; set; }

        //选中的指标的设置集合存储
        public virtual List<OldField> SelectedCols { get; set; }

        /// <summary>
        /// The three selection lists below are separate from SelectedCols, and nothing in this
        /// class keeps their lengths or order in step.
        /// </summary>
        public virtual List<string> SelectedColNames { get; set; }

        public virtual List<string> SelectedDbColNames { get; set; }

        /// <summary>
        /// Column indexes are held as strings rather than ints, so any arithmetic on them needs a
        /// parse first.
        /// </summary>
        public virtual List<string> SelectedColNameIndex { get; set; }

        //预览内容
        public virtual List<List<string>> PreviewContent { get; set; }

        /// <summary>
        /// 指标菜单中指标的顺序
        /// </summary>
        public virtual int order { get; set; }

        /// <summary>
        /// Position of the date column among the columns; nothing here checks it against the length
        /// of Cols.
        /// </summary>
        public virtual int dateIndex { get; set; }

        /// <summary>
        /// 上次取得的日期
        /// </summary>
        public virtual string lastDateValue { get; set; }
    }




    /// <summary>
    /// 指标表
    /// </summary>
    public class TypeTreeList
    {

        #region 筛选指标方式属性
        /// <summary>
        /// 树菜单层级关系标识
        /// </summary>
        public virtual string keyName { get; set; }

        /// <summary>
        /// 指标API的格式要求为[指标名称].[频度]
        /// </summary>
        public virtual string apiName { get; set; }

        /// <summary>
        /// 展示树菜单中的指标标题
        /// </summary>
        public virtual string showName { get; set; }

        /// <summary>
        /// 父菜单名称
        /// </summary>
        public virtual string parentName { get; set; }

        /// <summary>
        /// 菜单级别
        /// </summary>
        public virtual int level { get; set; }

        /// <summary>
        /// 指标的属性（日期字段、指标ID、频率等）
        /// </summary>
        public virtual TypeByAccOld tpInfo { get; set; }

        /// <summary>
        /// 未用到
        /// </summary>
        public virtual OldField fldInfo { get; set; }

        #endregion--筛选指标方式属性

    }

    /// <summary>
    /// 检查更新的返回结果
    /// </summary>
    public class UpgradeInfo
    {
        /// <summary>
        /// 是否需要更新
        /// </summary>
        public bool need_update { get; set; }

        /// <summary>
        /// 文件相关信息
        /// </summary>
        public File_Info file_info { get; set; }
    }

    /// <summary>
    /// Payload of an update check; it is only meaningful when need_update is true.
    /// </summary>
    public class File_Info
    {
        /// <summary>
        /// 文件名
        /// </summary>
        public string file_name { get; set; }

        /// <summary>
        /// 文件hash
        /// </summary>
        public string file_hash { get; set; }

        /// <summary>
        /// 版本号 4位，为客户端内部版本号
        /// </summary>
        public string version { get; set; }

        /// <summary>
        /// 语言版本 1=>中文，2=>英文
        /// </summary>
        public string i_version { get; set; }

        /// <summary>
        /// 更新文案
        /// </summary>
        public string content { get; set; }

        /// <summary>
        /// 英文文案
        /// </summary>
        public string content_en { get; set; }

        /// <summary>
        /// 子URL
        /// </summary>
        public string sub_url { get; set; }

        /// <summary>
        /// build号，目前为4位，为外部版本号
        /// </summary>
        public string build { get; set; }

        /// <summary>
        /// 服务器语言 en-US zh-CN
        /// </summary>
        public string lang { get; set; }
    }


    /// <summary>
    /// 保存到本地的用户配置
    /// </summary>
    public class UserConfig
    {

        /// <summary>
        /// 代理设置
        /// </summary>
        public Proxysetting proxySetting { get; set; }

        /// <summary>
        /// Token stored with the local settings and saved with the rest of this object.
        /// </summary>
        public string auth_token { get; set; }

        /// <summary>
        /// These proxy fields repeat those in Proxysetting; nothing in this class keeps the two
        /// copies in step, so readers must agree on which copy they use.
        /// </summary>
        public bool enableProxy { get; set; }

        public string host { get; set; }

        public string port { get; set; }

        public string username { get; set; }

        /// <summary>
        /// The password is a plain string and is saved in whatever form the serializer writes.
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// Kept apart from username, which belongs to the proxy login.
        /// </summary>
        public string user_name { get; set; }
    }

    /// <summary>
    /// 代理配置功能
    /// </summary>
    public class Proxysetting
    {
        /// <summary>
        /// The remaining fields are ignored when this is false.
        /// </summary>
        public bool enableProxy { get; set; }

        public string host { get; set; }

        /// <summary>
        /// The port is a string, so it must be parsed and range-checked before use.
        /// </summary>
        public string port { get; set; }

        public string username { get; set; }

        public string password { get; set; }
    }
}
