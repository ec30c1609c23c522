/*
 * Lists the kinds of indicator value, with codes spaced ten apart.
 */
namespace GalmeDor
{
    public enum DataCalcType
    {   //数值类型 0-普通指标 10-计算指标 20-频度指标
        normal = 0,
        express = 10,
        frequency = 20,
        function = 30,
        relative = 40,
        period = 50
    }
}
