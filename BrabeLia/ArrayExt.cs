/*
 * Row-level helpers for two-dimensional arrays that build a new array and leave the input
 * untouched: one flips the row order, the other drops a single row.
 */
namespace BrabeLia
{
    public static class ArrayExt
    {
        /// <summary>
        /// Row i of the result is row rows-1-i of the input, with columns kept in order;
        /// [[1,2],[3,4],[5,6]] becomes [[5,6],[3,4],[1,2]].
        /// </summary>
        public static T[,] Reverse<T>(this T[,] array)
        {
            var rows = array.GetLength(0);
            var columns = array.GetLength(1);

            var result = new T[rows, columns];
            var outerRowIndex = rows - 1;
            var resultRowIndex = 0;

            for (; outerRowIndex > -1; outerRowIndex--)
            {
                for (int colIndex = 0, outerColIndex = 0; colIndex < array.GetLength(1); colIndex++)
                {
                    result[resultRowIndex, outerColIndex] = array[outerRowIndex, colIndex];
                    outerColIndex++;
                }

                resultRowIndex++;
            }

            return result;
        }

        /// <summary>
        /// The result has one fewer row, and rows below rowToRemove shift up by one. An index
        /// outside 0..rows-1 skips nothing, so the last copied row overruns the result and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static T[,] RemoveAt<T>(this T[,] array, int rowToRemove)
        {
            var result = new T[array.GetLength(0) - 1, array.GetLength(1)];

            for (int rowIndex = 0, outerRowIndex = 0; rowIndex < array.GetLength(0); rowIndex++)
            {
                if (rowIndex == rowToRemove)
                {
                    continue;
                }

                for (int colIndex = 0, outerColIndex = 0; colIndex < array.GetLength(1); colIndex++)
                {
                    result[outerRowIndex, outerColIndex] = array[rowIndex, colIndex];
                    outerColIndex++;
                }

                outerRowIndex++;
            }

            return result;
        }
    }
}
