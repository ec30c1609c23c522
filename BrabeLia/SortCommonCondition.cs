namespace BrabeLia
{
    /// <summary>
    /// 汎用文字列比較デリゲート
    /// </summary>

    public delegate int CompareCommDelegate<T>(T x, T y);

}
