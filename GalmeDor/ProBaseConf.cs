/*
 * Holds per-user display preferences as plain mutable fields behind virtual properties, with no
 * validation or links between options; each getter returns its backing field and each setter
 * overwrites it. Only ReminderOnlyData starts true, the other flags start false, both enum options
 * start at the enum's zero value, and OptionNullText starts null. Because every property is
 * virtual, a subclass can override how values are read or written.
 */
namespace GalmeDor
{
    /// <summary>
    /// 个人设置
    /// </summary>
    public class ProBaseConf
    {
        /// <summary>
        /// 全列刷新
        /// </summary>
        private bool _optionFullUpdate;

        public virtual bool OptionFullUpdate
        {
            get { return _optionFullUpdate; }
            set { _optionFullUpdate = value; }
        }

        /// <summary>
        /// 清空无数据列
        /// </summary>
        private bool _optionAutoClean;

        public virtual bool OptionAutoClean
        {
            get { return _optionAutoClean; }
            set { _optionAutoClean = value; }
        }

        /// <summary>
        /// 表头自动刷新
        /// </summary>
        private bool _optionTitleRefresh;

        public virtual bool OptionTitleRefresh
        {
            get { return _optionTitleRefresh; }
            set { _optionTitleRefresh = value; }
        }

        /// <summary>
        /// 卷尾数据做提醒
        /// </summary>
        private bool _reminderOnlyData = true;

        /// <summary>
        /// Initialized to true, so a new instance has this option on while every other flag is off.
        /// </summary>
        public virtual bool ReminderOnlyData
        {
            get { return _reminderOnlyData; }
            set { _reminderOnlyData = value; }
        }

        /// <summary>
        /// 空值替换类型
        /// </summary>
        private NULL_VALUE_FILL_TYPE _optionNullAs;

        public virtual NULL_VALUE_FILL_TYPE OptionNullAs
        {
            get { return _optionNullAs; }
            set { _optionNullAs = value; }
        }

        /// <summary>
        /// 空值类型
        /// </summary>
        private NULL_VALUE_SHOW_TYPE _optionNullType;

        public virtual NULL_VALUE_SHOW_TYPE OptionNullType
        {
            get { return _optionNullType; }
            set { _optionNullType = value; }
        }

        /// <summary>
        /// 空值类型为Le时替换文本
        /// </summary>
        private string _optionNullText;

        /// <summary>
        /// Starts null, and the setter stores any string, including null or empty, without checks.
        /// </summary>
        public virtual string OptionNullText
        {
            get { return _optionNullText; }
            set { _optionNullText = value; }
        }
    }
}
