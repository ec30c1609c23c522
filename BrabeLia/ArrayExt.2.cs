/*
 * Extension methods on two-dimensional arrays that build and return new arrays and leave the
 * source unchanged: one reverses the row order, the other drops a single row.
 */
namespace BrabeLia
{
    public static class ArrayExt
    {
        /// <summary>
        /// Row r moves to row rows-1-r while columns keep their order; for a 3x2 array, source row
        /// 2 becomes row 0. Elements are copied by assignment, so reference-type items are shared
        /// with the source.
        /// </summary>
        public static T[,] Reverse<T>(this T[,] array)
        {
            var sourceRows = array.GetLength(0);
            var sourceCols = array.GetLength(1);
            T[,] reverse = new T[sourceRows, sourceCols];
            int row = sourceRows - 1, newRow = 0, col, newCol;

            while (row > -1)
            {
                col = newCol = 0;

                while (col < array.GetLength(1))
                {
                    reverse[newRow, newCol] = array[row, col];
                    newCol++;
                    col++;
                }

                newRow++;
                row--;
            }

            return reverse;
        }

        /// <summary>
        /// rowToRemove must be in 0..rows-1; otherwise no row is skipped and the copy overruns the
        /// one-row-shorter result, throwing IndexOutOfRangeException. A zero-row source already
        /// fails when the negative-sized result is allocated.
        /// </summary>
        public static T[,] RemoveAt<T>(this T[,] array, int rowToRemove)
        {
            T[,] newArray = new T[array.GetLength(0) - 1, array.GetLength(1)];
            int row = 0, newRow = 0, col, newCol;

            while (row < array.GetLength(0))
            {
                col = newCol = 0;

                if (row != rowToRemove)
                {
                    while (col < array.GetLength(1))
                    {
                        newArray[newRow, newCol] = array[row, col];
                        newCol++;
                        col++;
                    }
                    newRow++;
                }

                row++;
            }

            return newArray;
        }
    }
}
