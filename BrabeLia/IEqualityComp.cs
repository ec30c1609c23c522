using System.Collections.Generic;

namespace BrabeLia
{
    /// <summary>
    /// 传入比较两个对象的委托
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public delegate bool CompareDelegate<T>(T x, T y);

    /// <summary>
    /// 比较两个对象类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObCompare<T> : IEqualityComparer<T>
    {
        private CompareDelegate<T>? compare;

        public ObCompare(CompareDelegate<T> d)
        => compare = d;

        /// <summary>
        /// Returns false whenever no delegate is set.
        /// </summary>
        public bool Equals(T? x, T? y)
        {
            return compare != null && compare(x, y);
        }

        /// <summary>
        /// The hash comes from ToString, so items the delegate treats as equal must also give equal
        /// ToString results, or hash-based collections will miss them. A null obj throws.
        /// </summary>
        public int GetHashCode(T obj)
        {
            return obj.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// 传入比较两个对象的委托
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    /// <returns></returns>
    public delegate int CompareCommDelegate<T>(T x, T y);

    /// <summary>
    /// 比较两个对象类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ObCompareComm<T> : IComparer<T>
    {
        private CompareCommDelegate<T>? compare;

        public ObCompareComm(CompareCommDelegate<T> d)
        => compare = d;

        /// <summary>
        /// When no delegate is set, every pair compares equal (0).
        /// </summary>
        public int Compare(T? x, T? y)
        {
            if (compare != null)
                return compare(x, y);
            else
                return 0;
        }
    }
}
