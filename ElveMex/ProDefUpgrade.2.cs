/*
 * Brings an indicator definition read from a sheet up to the definition data version the add-in
 * currently uses. The constructor stores that current version. upgrade compares it with the
 * definition's own version through versionCompare. When the definition is older than the current
 * version and not newer than 1.2.1, UpgradeDefFor106 runs: it marks every indicator as checked and
 * stamps the current version onto the definition. Versions are compared only in three-part dotted
 * numeric form.
 */
using GalmeDor;
using System;

namespace ElveMex
{
    /// <summary>
    /// 专业版Excel插件自定义指标升级
    /// </summary>
    public class ProDefUpgrade
    {
        /// <summary>
        /// 当前使用定义数据版本
        /// </summary>
        private string dataVersion;

        #region 定义升级版本号
        /// <summary>
        /// 定义文件版本号1.0.6时的数据版本
        /// </summary>
        private readonly string version106 = "1.0.6";
        /// <summary>
        /// 本次升级版本
        /// </summary>
        private readonly string newVersion = "1.2.1";
        #endregion

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="version">当前使用定义数据版本</param>
        public ProDefUpgrade(string version) => dataVersion = version;

        /// <summary>
        /// 定义升级
        /// 定义升级涉及到的源文件数据格式变化
        /// </summary>
        /// <param name="src">专业版自定义指标数据</param>
        /// <returns>1、指标定义upgrade成功| 2、版本不用升级upgrade成功</returns>
        public bool upgrade(ProDefine src)
        {
            // Without both versions nothing can be compared, so false is returned and the
            // definition is left unchanged.
            if (string.IsNullOrEmpty(dataVersion) || string.IsNullOrEmpty(src.dataVersion))
            {
                return false;
            }
            //版本比较，使用版本 > 定义文件版本 ； 定义文件版本 <= 本次升级版本
            if (versionCompare(dataVersion, src.dataVersion) > 0 && versionCompare(src.dataVersion, newVersion) <= 0)
            {
                // Example: current version 1.2.1 and definition 1.0.6 compare as 1 and then -1, so
                // the upgrade runs. A definition at 1.2.2 fails the second test whatever the
                // current version is.
                UpgradeDefFor106(src);
            }
            // True is returned whether or not anything was changed.
            return true;
        }

        /// <summary>
        /// 版本比较
        /// 本方法用来比较两个版本信息，判断是否是目标版本
        /// </summary>
        /// <param name="VerisonA">需要比较的版本</param>
        /// <param name="VerisonB">实际版本</param>
        /// <returns>VerisonA版本比VerisonB版本高
        ///           返回1    |  VerisonA版本比VerisonB版本低  返回-1； 其他则返回0 </returns>
        private int versionCompare(string VerisonA,string VerisonB)
        {
            // 0 is also the result for equal strings, for strings without exactly three parts, and
            // whenever parsing fails. All such inputs count as the same version.
            int state = 0;
            // The comparison ignores case and surrounding spaces, so " 1.0.6" equals "1.0.6".
            try
            {
                //带比较版本和实际版本都不同
                if (VerisonA.ToLower().Trim() != VerisonB.ToLower().Trim())
                {
                    //将字符串版本拆分成数组
                    string[] A = VerisonA.ToLower().Trim().Split(new char[] { '.' });
                    string[] B = VerisonB.ToLower().Trim().Split(new char[] { '.' });
                    //拆分后数组格式是xx.xx.xx 格式
                    if (A.Length == 3 && B.Length == 3)
                    {
                        //取xxx.xx.xx第一个数
                        int x1 = int.Parse(A[0]);
                        // Each part is compared as an integer, so 1.10.0 ranks above 1.9.0, which
                        // a string comparison would get wrong.
                        int x2 = int.Parse(B[0]);
                        // 第一个版本位置大于第二个版本
                        if (x1 > x2)
                        {
                            state = 1;
                        }
                        // 第一个版本位置小于第二个版本
                        else if (x1 < x2)
                        {
                            state = -1;
                        }
                        else
                        {
                            //第二位的比较
                            int y1 = int.Parse(A[1]);
                            int y2 = int.Parse(B[1]);
                            if (y1 > y2)
                            {
                                state = 1;
                            }
                            else if (y1 < y2)
                            {
                                state = -1;
                            }
                            else
                            {
                                //第三位的比较
                                int z1 = int.Parse(A[2]);
                                int z2 = int.Parse(B[2]);
                                if (z1 > z2)
                                {
                                    state = 1;
                                }
                                else if (z1 < z2)
                                {
                                    state = -1;
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // A non-numeric part makes int.Parse throw, and the failure is only logged. state
                // is still 0 at that point: it is set only after both parts of a level parse, and
                // deeper levels are reached only when the earlier ones are equal.
                LogUtil.WriteLog("升级指标定义", string.Format("[VerisonA:{0},VerisonB:{1}]", VerisonA, VerisonB), ex);
            }

            return state;
        }

        /// <summary>
        /// 升级1.0.6定义文件格式
        /// </summary>
        /// <param name="proDefine"></param>
        private void UpgradeDefFor106(ProDefine proDefine)
        {
            LogUtil.WriteLog("升级指标定义", $"升级指标定义 {dataVersion} => {proDefine.dataVersion}");
            // The format change for this upgrade is that every indicator's checkState becomes
            // true.
            foreach (var item in proDefine.quotaInfo)
            {
                item.checkState = true;
            }
            // Stamping the current version makes a second upgrade call on the same definition
            // compare as equal, so the change is skipped.
            proDefine.dataVersion = dataVersion;
        }

    }
}
