/*
 * Collects device identifiers once per process from WMI and the local-machine registry, and serves
 * them through a lazily created singleton. The first read of Instance runs init. init fills the
 * machine name, a product-UUID string, the CPU id, the registry OS value, the machine GUID and the
 * board serial. When a query fails, it falls back to DeviceMsg placeholders. The getters only
 * return these cached fields, so the values never change after that first read. LoginHelper reads
 * them to tag its login requests.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;
using EvroRel;

namespace BrabeLia
{
    /// <summary>
    /// 设备信息读取帮助类
    /// </summary>
    public class DeviceHelper
    {
        private static readonly object myLockHelper = new object();
        /// <summary>
        /// volatile so a thread that sees a non-null instance without taking the lock also sees the
        /// fields init wrote.
        /// </summary>
        private static volatile DeviceHelper instance = null;
        private string uuid;
        private string cpuID;
        private string machineName;
        private string osVer;
        private string sentryUa;
        private string ua;
        private DeviceHelper() { }

        /// <summary>
        /// 获取一种单例类的写法
        /// </summary>
        public static DeviceHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (myLockHelper)
                    {
                        // The second check inside the lock stops two threads that both passed the
                        // outer check from each creating and initialising an instance.
                        if (instance == null)
                        {
                            var created = new DeviceHelper();
                            // init runs before the reference is published, so no caller gets an
                            // instance whose fields are still unset.
                            created.init();
                            instance = created;
                        }
                    }
                }
                return instance;
            }
        }

        private void init()
        {
            var deviceDict = new Dictionary<string, string>();
            machineName = Environment.MachineName;
            // osVer holds the product-UUID string from GetProductUuid, not a version number, and
            // GetOSVersion returns this value.
            osVer = GetProductUuid();
            deviceDict.Add(DeviceMsg.MACHINETAG, machineName);
            deviceDict.Add(DeviceMsg.OSTAG, osVer);
            //获取cpu id

            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(DeviceMsg.CPUSRC))
                {
                    using (ManagementObjectCollection moc = searcher.Get())
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            cpuID = mo.Properties[DeviceMsg.ID].Value.ToString();
                            deviceDict.Add(DeviceMsg.CPUTAG, cpuID);
                            // Only the first object returned by the CPU query is used.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A failure in the query or in reading the property records DeviceMsg.CPNull both
                // in the dictionary and in cpuID.
                deviceDict.Add(DeviceMsg.CPUTAG, DeviceMsg.CPNull);
                cpuID = DeviceMsg.CPNull;
            }
            string osVersion = DeviceMsg.Unknown;
            string boxID = DeviceMsg.Unknown;
            string machineGuid = DeviceMsg.Unknown;
            // x64 and x86
            Microsoft.Win32.RegistryKey regKey = null;
            Microsoft.Win32.RegistryKey boxRegKey = null;
            // On a 64-bit OS the 64-bit registry view is opened explicitly, so a 32-bit process
            // reads the real keys rather than the WOW6432Node copies.
            Microsoft.Win32.RegistryKey view = Environment.Is64BitOperatingSystem
                ? RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64)
                : RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32);
            try
            {
                regKey = view.OpenSubKey(DeviceMsg.NTREG);
                // A missing key or value keeps osVersion at DeviceMsg.Unknown; only an exception
                // sets DeviceMsg.OsReadFailed.
                if (regKey?.GetValue(DeviceMsg.OSREG) != null)
                {
                    osVersion = regKey.GetValue(DeviceMsg.OSREG).ToString();
                }
            }
            catch (Exception)
            {
                osVersion = DeviceMsg.OsReadFailed;
            }
            finally
            {
                regKey?.Close();
            }
            try
            {
                boxRegKey = view.OpenSubKey(DeviceMsg.BOXREG);
                if (boxRegKey?.GetValue(DeviceMsg.GUIDVAL) != null)
                {
                    // Braces are stripped from both ends, so "{ab-12}" is stored as "ab-12".
                    machineGuid = boxRegKey.GetValue(DeviceMsg.GUIDVAL).ToString().TrimStart(new char[1] { '{' }).TrimEnd(new char[1] { '}' });
                }
            }
            catch (Exception)
            {
                machineGuid = DeviceMsg.GuidReadFailed;
            }
            finally
            {
                boxRegKey?.Close();
            }

            deviceDict.Add(DeviceMsg.OSREG, osVersion);
            deviceDict.Add(DeviceMsg.GUIDVAL, machineGuid);
            view?.Close();
            ua = DeviceMsg.UA;
            var jsonOS = JsonConvert.SerializeObject(deviceDict);
            var Msg = string.Format(DeviceMsg.DeviceInfoFormat, Environment.NewLine, machineName, osVer, cpuID, osVersion, machineGuid);
            LogUtil.Info(DeviceMsg.LogTag, DeviceMsg.DeviceInfoRead);

            try
            {
                using (var mc = new ManagementClass(DeviceMsg.BOARD))
                {
                    using (var moc = mc.GetInstances())
                    {
                        // Each board instance adds its serial under the same key, so a second
                        // instance makes Add throw, and the catch then replaces uuid with
                        // machineGuid.
                        foreach (var prop in moc)
                        {
                            uuid = prop[DeviceMsg.SerialNumber].ToString().ToUpper();
                            deviceDict.Add(DeviceMsg.SerialNumber, uuid);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure falls back to the registry machine GUID, so uuid ends up as either
                // the upper-cased board serial or the GUID string or its placeholder.
                uuid = machineGuid;
            }

            // sentryUa combines the board serial (or GUID fallback), the registry OS value and the
            // machine GUID through DeviceMsg.SentryUaFormat.
            sentryUa = string.Format(DeviceMsg.SentryUaFormat, Environment.NewLine, uuid, osVersion, machineGuid);
        }

        /// <summary>
        /// Returns DeviceMsg.UuidPrefix plus the UUID of the first product entry. A blank UUID, an
        /// empty result or any exception falls through to DeviceMsg.UnknownDeviceFormat, filled
        /// with Environment.OSVersion.Version.
        /// </summary>
        private static string GetProductUuid()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(DeviceMsg.PUIDSRC))
                {
                    using (var collection = searcher.Get())
                    {
                        foreach (var item in collection)
                        {
                            var uuid = ((ManagementObject)item).Properties[DeviceMsg.UUID]?.Value?.ToString();
                            if (string.IsNullOrWhiteSpace(uuid))
                            {
                                break;
                            }

                            return DeviceMsg.UuidPrefix + uuid;
                        }
                    }
                }
            }
            catch { }
            return string.Format(DeviceMsg.UnknownDeviceFormat, Environment.OSVersion.Version);
        }
        public string GetMyUUID()
        {
            return uuid;
        }
        public string GetCPUID()
        {
            return cpuID;
        }
        public string GetOSVersion()
        {
            return osVer;
        }
        public string GetUA()
        {
            return ua;
        }
        public string GetSentryUA()
        {
            return sentryUa;
        }
    }
}
