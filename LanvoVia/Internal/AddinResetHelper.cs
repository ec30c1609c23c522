/*
 * Resets the add-in's caches and settings, then closes a given form. ResetAndClose calls
 * ClearCaches, which clears three cache objects and then calls ResetLocalConfig. ResetLocalConfig
 * overwrites the fields of Basis.LocalConf and Basis.ProxyCfg and turns proxy use off. Only after
 * all that is the reset logged and the form closed.
 */
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Nodes;
using GalmeDor;
using ElveMex;
using System;
using System.Windows.Forms;

namespace LanvoVia.Internal {
    internal class AddinResetHelper {

        internal static void ResetAndClose(XtraForm form)
        {
            ClearCaches();
            EvroRel.LogUtil.Info(a.bs.꽊(), a.bs.껶());
            // Invoke runs Close on the thread that owns the form, so this can be called from a
            // worker thread.
            form.Invoke(new Action(() => { form.Close(); }));
        }

        private static void ClearCaches()
        {
            ProCacheJs firstCache = new ProCacheJs(a.bs.꽜());
            firstCache.ClearCache();
            ProCacheJs secondCache = new ProCacheJs(a.bs.꼵());
            secondCache.ClearCache();
            ProCacheCommJs commonCache = new ProCacheCommJs(a.bs.꽒());
            commonCache.ClearCache();
            ResetLocalConfig();
        }
        private static void ResetLocalConfig()
        {
            Basis.LocalConf.OptionNullText = a.bs.꼏();
            Basis.LocalConf.OptionNullType = 0;
            Basis.LocalConf.OptionNullAs = 0;
            Basis.LocalConf.OptionTitleRefresh = false;
            Basis.LocalConf.ReminderOnlyData = true;
            Basis.LocalConf.OptionFullUpdate = true;
            Basis.UseProxy = false;
            Basis.ProxyCfg.ProxyAddress = a.bs.꽡();
            Basis.ProxyCfg.ProxyPort = a.bs.꽡();
            Basis.ProxyCfg.ProxyUser = a.bs.꽡();
            Basis.ProxyCfg.ProxyPsd = a.bs.꽡();
            Basis.ProxyCfg.ProxyDomain = a.bs.꽡();
            // A failure here is ignored; the fields set above keep their new values.
            try
            {
                ProLocalConfigService.LocalConfig.ResetLocalConf();
            }
            catch (Exception)
            {
            }
        }
    }
}
