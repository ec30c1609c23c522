/*
 * Reads and writes the quota cache through the QuotaInfo and QuotaFullInfo services, wrapping
 * their save, delete and query calls. A marker file in a .chachekeep folder under the application
 * base directory gates reads of the type tree: while that file exists, GetCacheQuotaInfo returns
 * null without querying. The two save helpers can first delete the matching store, and then save
 * only the item types they recognise. Both helpers log any exception and swallow it.
 */
using Newtonsoft.Json;
using GalmeDor;
using EvroRel;
using System;
using System.Collections.Generic;
using System.IO;

namespace ElveMex
{
    public class ProCache
    {
        /// <summary>
        /// HasAnyResponseCache joins these folder and marker names onto the application base
        /// directory.
        /// </summary>
        private readonly string CHKeepFolder = ".chachekeep";
        private readonly string finalMarkerFileName = ".chachekeepFinal";
        private string CHFileName;

        public ProCache(string chFileName)
        {
            // The name is stored as an absolute path; GetFullPath resolves a relative name against
            // the current directory.
            CHFileName = Path.GetFullPath(chFileName);
        }

        /// <summary>
        /// Items that are not ProRespQuotaType are skipped silently. The delete runs inside the
        /// same try, so an exception partway through leaves the store cleared and only partly
        /// refilled.
        /// </summary>
        private void SaveCacheInfo<T>(List<T> qInfoList, bool clearOld)
        {
            try
            {
                if (clearOld)
                {
                    DeleteAllRepoCacheQTypeInfo();
                }

                foreach (var item in qInfoList)
                {
                    //只保存ProRespQuotaType类型的项目
                    if (item is ProRespQuotaType)
                    {
                        ProRespQuotaType tempQInfo = item as ProRespQuotaType;
                        if (null != tempQInfo)
                        {
                            SaveFromQuotaType(tempQInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveCacheInfo", ex);
            }
        }

        private void SaveCacheDetailInfo<T>(List<T> qInfoList, bool clearOld)
        {
            try
            {
                if (clearOld)
                {
                    DeleteAllDetailCacheInfo();
                }
                

                foreach (var item in qInfoList)
                {
                    // Each item is tested against both types independently, and items of neither
                    // type are skipped.
                    if (item is proQuotaInfo)
                    {
                        proQuotaInfo saveItem = item as proQuotaInfo;

                        if (saveItem != null)
                        {
                            SaveFromQuotaInfo(saveItem, true);
                        }
                    }

                    if (item is ProMyGroupInfo)
                    {
                        ProMyGroupInfo saveItem = item as ProMyGroupInfo;

                        if (saveItem != null)
                        {
                            SaveFromGroupInfo(saveItem, true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.Error("SaveCacheDetailInfo", "添加编码详细信息", ex);
            }
        }
        /// <summary>
        /// Queries the tree with shareValid set to true and isSub set to false.
        /// </summary>
        public List<ProRespQuotaType> GetCacheQuotaInfo(LANG_TYPE lang)
        {
            return QueryTypeTreeInfoAddinMethod(true, false, lang);
        }

        private void SaveFromQuotaType(ProRespQuotaType typeInfos)
        {
            ProQuotaInfoService.QuotaInfo.SaveFromQuotaType(typeInfos);
        }

        private void SaveFromQuotaInfo(proQuotaInfo quotaInfo, bool clearOld)
        {
            ProQuotaFullInfoService.QuotaFullInfo.SaveFromQuotaInfo(quotaInfo, clearOld);
        }

        private void SaveFromGroupInfo(ProMyGroupInfo quotaGroupInfo, bool clearOld)
        {
            ProQuotaFullInfoService.QuotaFullInfo.SaveFromGroupInfo(quotaGroupInfo, clearOld);
        }
        public List<ProQuotaInfoShow> QueryQuotaFullInfo(string quotaIds, LANG_TYPE lang)
        {
            return ProQuotaFullInfoService.QuotaFullInfo.QueryQuotaFullInfo(quotaIds, lang);
        }

        private List<ProRespQuotaType> QueryTypeTreeInfoAddinMethod(bool shareValid, bool isSub, LANG_TYPE lang)
        {
            // Returns null rather than an empty list when the marker exists, so callers must
            // handle null.
            if (HasAnyResponseCache() == false)
            {
                return null;
            }
            return ProQuotaInfoService.QuotaInfo.QueryTreeInfo(shareValid, isSub, lang);
        }


        private bool HasAnyResponseCache()
        {
            // Returns true when the marker file is absent. For example, with base directory
            // C:\App\ the file checked is C:\App\.chachekeep\.chachekeepFinal.
            return !File.Exists(AppDomain.CurrentDomain.BaseDirectory + CHKeepFolder + "\\" + finalMarkerFileName);
        }

        private void DeleteAllRepoCacheQTypeInfo()
        {
            ProQuotaInfoService.QuotaInfo.DeleteAll();
        }

        private void DeleteAllDetailCacheInfo()
        {
            ProQuotaFullInfoService.QuotaFullInfo.DeleteAll();
        }

    }
}
