/*
 * Holds one cell position as an integer row and column, plus a column text in AlikeCol that is not
 * kept in step with iCol.
 */
namespace GalmeDor {
    public class CellAddress {
        private string _alikeCol;
        private int _iCol;
        private int _iRow;

        public string AlikeCol {
            get => _alikeCol;

            set => _alikeCol = value;
        }

        public int iCol {
            get => _iCol;

            set => _iCol = value;
        }

        public int iRow {
            get => _iRow;

            set => _iRow = value;
        }
    }
}
