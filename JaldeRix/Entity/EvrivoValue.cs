namespace JaldeRix.Entity
{
    /// <summary>
    /// 下拉选项一行：appSettings[sourceTypeKey] 为其 JSON 数组（EVRIVOOption2.GetAppsettingValue）。
    /// </summary>
    public class EvrivoValue
    {
        public string evrivoId { get; set; }
        public string evrivoNameCn { get; set; }
    }
}
