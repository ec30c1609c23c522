/*
 * Collects machine identifiers once per process and caches them for the login request. The first
 * read of Instance builds the object and runs Init, which takes the machine name and OS version,
 * queries WMI for a processor property, reads two values under HKEY_LOCAL_MACHINE and queries WMI
 * for an address. The WMI queries and subkey reads each have their own catch that substitutes
 * Language.NoFind() or, for the address, the machine GUID, so one failing source does not stop the
 * later ones. The getters only return these cached strings and never query again.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using GalmeDor;
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;

namespace BrabeLia
{
    /// <summary>
    /// 获取计算机电脑和操作系统信息
    /// </summary>
    public class MyUUID
    {
        // 单例模式define
        private static MyUUID myuuid = null;
        private static readonly object padlock = new object();
        private string myUUid;
        //CPUID
        private string idc;
        private string myName;
        private string osVersion;

        private string myUUa;

        private string sentryUA;

        private MyUUID()
        {
        }

        /// <summary>
        /// Creates the instance and runs Init on first access; later reads return the cached object
        /// without probing again.
        /// </summary>
        public static MyUUID Instance
        {
            get
            {
                if (myuuid == null)
                {
                    lock (padlock)
                    {
                        myuuid = new MyUUID();
                        myuuid.Init();
                    }
                }
                return myuuid;
            }
        }

        private void Init()
        {
            Dictionary<string, string> osData = new Dictionary<string, string>();
            myName = Environment.MachineName;
            osVersion = Environment.OSVersion.Version.ToString();
            osData.Add(Language.MachindName(), myName);
            osData.Add(Language.OSVersion(), osVersion);

            //获取CPU信息

            try
            {
                // Only the first processor object is used, since the loop breaks after one; if the
                // query returns none, idc stays null and no processor entry is added to osData.
                ManagementObjectSearcher cpuInfor = new ManagementObjectSearcher("select * from Win32_Processor");//CPU序列号
                ManagementObjectCollection mobjInfor = cpuInfor.Get();
                foreach (ManagementObject mob in mobjInfor)
                {
                    idc = mob.Properties[Language.ProPcidName()].Value.ToString();
                    osData.Add(Language.SmmPcidName(), idc);
                    break;
                }
                mobjInfor.Dispose();
                cpuInfor.Dispose();
            }
            catch (Exception)
            {
                osData.Add(Language.SmmPcidName(), Language.NoFind());
                idc = Language.NoFind();
            }

            //读取注册表信息
            var instantName = Language.defEmpty();
            var machineGuidName = Language.defEmpty();
            RegistryKey root, userNode = null;
            // Choosing the view by OS bitness makes a 32-bit process on 64-bit Windows read the
            // 64-bit registry view rather than the redirected one.
            if (Environment.Is64BitOperatingSystem)
            {
                root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            }
            else
            {
                root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            }

            try
            {
                userNode = root.OpenSubKey(Language.UserNode());
                if (userNode != null)
                {
                    // A missing subkey or value leaves the Language.defEmpty() default; only an
                    // exception switches the value to Language.NoFind().
                    if (userNode.GetValue(Language.DefaultUserPath()) != null)
                    {
                        instantName = userNode.GetValue(Language.DefaultUserPath()).ToString();
                    }
                }
            }
            catch (Exception)
            {
                instantName = Language.NoFind();
            }
            finally
            {
                userNode?.Close();
            }

            try
            {
                userNode = root.OpenSubKey(Language.osCryNode());
                if (userNode != null)
                {
                    if (userNode.GetValue(Language.MachineGuid()) != null)
                    {
                        // Surrounding braces are stripped, so a stored "{x}" becomes "x".
                        machineGuidName = userNode.GetValue(Language.MachineGuid()).ToString().TrimStart('{').TrimEnd('}');
                    }
                }
            }
            catch (Exception)
            {
                machineGuidName = Language.NoFind();
            }
            finally
            {
                userNode?.Close();
            }
            osData.Add(Language.DefaultUserPath(), instantName);
            osData.Add(Language.MachineGuid(), machineGuidName);
            root?.Close();
            // myUUa joins machine name, the first registry value and the machine GUID with
            // Language.OSSeparator(); LoginHelper sends it as the activeuser field.
            myUUa = myName + Language.OSSeparator() + instantName + Language.OSSeparator() + machineGuidName;

            // osData is logged here, before the address step, so the address added below never
            // appears in this log entry.
            string js = JsonConvert.SerializeObject(osData);
            LogUtil.WriteLog(Language.LoginInit(), js);
            //获取网卡物理地址
            try
            {
                using (ManagementClass mc = new ManagementClass(Language.Win32NetCfg()))
                {
                    using (ManagementObjectCollection moc = mc.GetInstances())
                    {
                        // Each returned instance overwrites myUUid, so the last one wins; any
                        // exception falls back to the machine GUID, and if no instances are
                        // returned myUUid stays null.
                        foreach (ManagementObject mo in moc)
                        {
                            myUUid = mo[Language.SmmAddress()].ToString().ToUpper();
                            osData.Add(Language.SmmAddress(), myUUid);
                        }
                    }
                }
            }
            catch (Exception)
            {
                myUUid = machineGuidName;
            }
            // LoginHelper tags its log lines with this value; a null myUUid concatenates as empty
            // text.
            sentryUA = Language.SmmSentryName() + myUUid + Language.SmmAddName() + instantName + Language.SmmSplit() + machineGuidName;
        }

        /// <summary>
        /// 用于身份标识的UUID
        /// </summary>
        /// <returns></returns>
        public string GetMyUUID()
        {
            return myUUid;
        }
        public string GetCPUID()
        {
            return idc;
        }
        public string GetOSVersion()
        {
            return osVersion;
        }

        public string GetUA()
        {
            return myUUa;
        }

        public string GetSentryUA()
        {
            return sentryUA;
        }
    }
}
