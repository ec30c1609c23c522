namespace BrabeLia
{
    /// <summary>
    /// 汎用文字列比較デリゲート
    /// </summary>
    public delegate bool CompareDelegate<T>(T x, T y);
}
