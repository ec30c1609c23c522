/*
 * Builds one set of identifiers for the local Windows machine per process and exposes them through
 * getters. Instance creates the object lazily and runs Make before publishing it. Make reads the
 * machine name and OS version from Environment, takes a processor ID from a WMI query, and reads
 * two values from the LocalMachine registry hive. It then writes most of these to a JSON log,
 * reads a UUID from a WMI class, and joins the pieces into two combined strings, ua and sentryUA.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using GalmeDor;
using System;
using System.Collections.Generic;
using System.Management;

namespace BrabeLia {
    public class MyUUID {
        /// <summary>
        /// Assigned only after Make has returned, through the local created variable, so the object
        /// is filled before it is stored here.
        /// </summary>
        private static MyUUID instance;
        private static readonly object myLock = new object();
        private string MyUUIDcode;
        private string cpuID;
        private string machineName;
        private string osVersion;
        private string ua;
        private string sentryUA;
        private MyUUID() { }
        public static MyUUID Instance {
            get {
                // Double-checked locking: the outer check skips the lock once the object exists,
                // and the inner check stops a second waiting thread from building it again.
                if (instance == null) {
                    lock (myLock) {
                        if (instance == null) {
                            MyUUID created = new MyUUID();
                            created.Make();
                            instance = created;
                        }
                    }
                }
                return instance;
            }
        }

        private void Make() {
            Dictionary<string, string> logInfo = new Dictionary<string, string>();

            // Get Machine name;
            machineName = Environment.MachineName;
            osVersion = Environment.OSVersion.Version.ToString();
            logInfo.Add(ValConstants.CODE_MACHINE_NAME, machineName);
            logInfo.Add(ValConstants.CODE_OS_VER, osVersion);

            // Get CPU info
            try {
                ManagementObjectSearcher myProcessorObject = new ManagementObjectSearcher(ValConstants.CPUID_Q);
                ManagementObjectCollection myProcessorObjectCollection = myProcessorObject.Get();

                // The break keeps only the first processor object the query returns.
                foreach (ManagementObject obj in myProcessorObjectCollection) {
                    cpuID = obj.Properties[ValConstants.CPUID_PROPERTY].Value.ToString();
                    logInfo.Add(ValConstants.CODE_CPU_ID, cpuID);
                    break;
                }

                myProcessorObjectCollection.Dispose();
                myProcessorObject.Dispose();
            }
            catch (Exception e) {
                // Any failure in the WMI query stores STRING_ERROR as the CPU ID, both in the log
                // data and in the field.
                logInfo.Add(ValConstants.CODE_CPU_ID, ValConstants.STRING_ERROR);
                cpuID = ValConstants.STRING_ERROR;
            }

            string machineGuid = "";
            string productId = "";
            RegistryKey localGuidKet = null;
            RegistryKey localProductKet = null;
            RegistryKey localMachine;

            // The view follows the OS bitness so that a 32-bit process on 64-bit Windows reads the
            // 64-bit keys rather than the redirected 32-bit ones.
            if (Environment.Is64BitOperatingSystem)
                localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            else
                localMachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

            try {
                localGuidKet = localMachine.OpenSubKey(ValConstants.WINDOWS_GUID_PATH);

                // If the key or value is missing, machineGuid keeps its initial value; only an
                // exception sets it to STRING_ERROR.
                if (localGuidKet?.GetValue(ValConstants.WINDOWS_GUID_PROPERTY) != null) {
                    machineGuid = localGuidKet.GetValue(ValConstants.WINDOWS_GUID_PROPERTY).ToString();
                }
            }
            catch (Exception e) {
                machineGuid = ValConstants.STRING_ERROR;
            }
            finally {
                if (localGuidKet != null)
                    localGuidKet.Close();
            }

            try {
                localProductKet = localMachine.OpenSubKey(ValConstants.WINDOWS_PRODUCT_PATH);

                if (localProductKet?.GetValue(ValConstants.WINDOWS_PRODUCT_PROPERTY) != null) {
                    // Braces are trimmed from both ends, so a stored value of {ABC} becomes ABC.
                    productId = localProductKet.GetValue(ValConstants.WINDOWS_PRODUCT_PROPERTY).ToString().TrimStart('{').TrimEnd('}');
                }
            }
            catch (Exception e) {
                productId = ValConstants.STRING_ERROR;
            }
            finally {
                if (localProductKet != null)
                    localProductKet.Close();
            }

            logInfo.Add(ValConstants.WINDOWS_GUID_PROPERTY, machineGuid);
            logInfo.Add(ValConstants.WINDOWS_PRODUCT_PROPERTY, productId);

            if (localMachine != null)
                localMachine.Close();

            // ua joins the name, GUID and product ID with SEPARATOR, and each part may hold the
            // error string.
            ua = machineName + ValConstants.SEPARATOR + machineGuid + ValConstants.SEPARATOR + productId;

            string logJson = JsonConvert.SerializeObject(logInfo);
            string userInformation = string.Format(ValConstants.STRING_DEVICE_INFO, machineName, osVersion, cpuID, machineGuid, productId);
            // The log is written before the UUID step, so the JSON holds no UUID entry.
            LogUtil.WriteLog(ValConstants.CODE_PC_INFOMATION, logJson);

            // MyUUID
            try {
                using (ManagementClass managementClass = new ManagementClass(ValConstants.CS_PRODUCT_Q))
                using (ManagementObjectCollection managementObjectCollection = managementClass.GetInstances()) {
                    foreach (ManagementObject managementObject in managementObjectCollection) {
                        // The UUID is upper-cased before it is stored.
                        MyUUIDcode = managementObject[ValConstants.CS_UUID_PROPERTY].ToString().ToUpper();
                        logInfo.Add(ValConstants.CS_UUID_PROPERTY, MyUUIDcode);
                    }
                }
            }
            catch (Exception e) {
                // On failure the product ID takes the UUID's place, so GetMyUUID still returns a
                // machine value.
                MyUUIDcode = productId;
            }

            // sentryUA puts a ValConstants prefix before each of the UUID, the GUID and the
            // product ID.
            sentryUA = ValConstants.SE_MACHINE_NAME + MyUUIDcode + ValConstants.SE_BIOS + machineGuid + ValConstants.SE_CPU + productId;
        }

        /// <summary>
        /// All the getters return values cached by Make and never query the system again.
        /// </summary>
        public string GetMyUUID() {
            return MyUUIDcode;
        }

        public string GetCPUID() {
            return cpuID;
        }

        public string GetOSVersion() {
            return osVersion;
        }

        public string GetUA() {
            return ua;
        }

        public string GetSentryUA() {
            return sentryUA;
        }
    }
}
