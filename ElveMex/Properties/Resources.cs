namespace ElveMex.Properties
{
    /// <summary>
    /// ProConfig 的数据库模板。模板文件不在仓库中：为空（SQLite 把空文件当作空库，表由 UseAutoSyncStructure 建立）。
    /// </summary>
    internal static class Resources
    {
        internal static byte[] EvrivoData => new byte[0];
        internal static byte[] EVRIVOConfig => new byte[0];
    }
}
