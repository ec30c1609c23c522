namespace GalmeDor
{
    /// <summary>
    /// 控件信息
    /// </summary>
    public class RibbonControlInfo
    {

        /// <summary>
        /// 标签
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// 是否按下
        /// </summary>
        public bool Pressed { get; set; }
    }
}
