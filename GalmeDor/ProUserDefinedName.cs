namespace GalmeDor
{
    /// <summary>
    /// 用户自定义特殊名称
    /// </summary>
    public class ProUserDefinedName
    {

        /// <summary>
        /// 序号
        /// </summary>
        public virtual string quotaId { get; set; }

        /// <summary>
        /// 名
        /// </summary>
        public virtual string quotaName { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public virtual string price { get; set; }

        /// <summary>
        /// 日期
        /// </summary>
        public virtual string dataTime { get; set; }

        /// <summary>
        /// Brush颜色序号
        ///  0：蓝字，保密或免密
        /// 1：黑字，公开
        /// 2：绿字，登录用户
        ///  3：橙字，付费
        /// 20：蓝底，保密或免密
        ///  21：白底，公开
        ///  22：绿底，登录用户
        ///  23：橙底，付费
        /// </summary>
        public virtual int myIndex { get; set; }
    }
}
