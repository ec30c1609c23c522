using System.Collections.Generic;

namespace GalmeDor
{
    /// <summary>
    /// 以老方式返回的数据格式
    /// </summary>
    public class CommonDataOld
    {
        /// <summary>
        /// 0、1、2、3
        /// </summary>
        public virtual int Status { get; set; }

        /// <summary>
        /// 老字段
        /// </summary>
        public virtual List<OldField> Field { get; set; }

        /// <summary>
        /// 以List<List<string>>返回的数据
        /// </summary>
        public virtual List<List<string>> Content { get; set; }
    }
}
