/*
 * Holds a status code, a list of OldField entries and a table of string content.
 */
namespace GalmeDor {
    using System.Collections.Generic;

    public class CommonDataOld {
        private int _status;
        private List<OldField> _field;
        private List<List<string>> _content;

        public virtual int Status {
            get => _status;

            set => _status = value;
        }

        public virtual List<OldField> Field {
            get => _field;

            set => _field = value;
        }

        /// <summary>
        /// Each inner list is one row of strings, and nothing ties its length to Field.
        /// </summary>
        public virtual List<List<string>> Content {
            get => _content;

            set => _content = value;
        }
    }
}
