// Stand-in for the FreeSql ORM (FreeSqlBuilder, IFreeSql, Select/Delete/InsertOrUpdate): only the members
// DataPro calls. Each connection string gets one in-memory database for the life of the process; a table
// is a list of entities of one type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

public interface IFreeSql
{
    FreeSql.Select<T> Select<T>() where T : class;
    FreeSql.Delete<T> Delete<T>() where T : class;
    FreeSql.InsertOrUpdate<T> InsertOrUpdate<T>() where T : class;
}

namespace FreeSql
{
    public enum DataType { MySql, SqlServer, PostgreSQL, Oracle, Sqlite }

    public class FreeSqlBuilder
    {
        private string _connectionString;

        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString)
        {
            // The data type is ignored; FreeSql uses it to choose the database provider.
            _connectionString = connectionString;
            return this;
        }

        // Tables are made on first use, so structure sync has nothing left to do.
        public FreeSqlBuilder UseAutoSyncStructure(bool value) => this;

        public IFreeSql Build() => MemoryDb.Open(_connectionString);
    }

    internal class MemoryDb : IFreeSql
    {
        private static readonly Dictionary<string, MemoryDb> Opened = new Dictionary<string, MemoryDb>();
        private readonly Dictionary<Type, IList> _tables = new Dictionary<Type, IList>();

        public static MemoryDb Open(string connectionString)
        {
            lock (Opened)
            {
                if (!Opened.TryGetValue(connectionString ?? string.Empty, out var db))
                    Opened[connectionString ?? string.Empty] = db = new MemoryDb();
                return db;
            }
        }

        private List<T> Table<T>()
        {
            lock (_tables)
            {
                if (!_tables.TryGetValue(typeof(T), out var table))
                    _tables[typeof(T)] = table = new List<T>();
                return (List<T>)table;
            }
        }

        public Select<T> Select<T>() where T : class => new Select<T>(Table<T>());
        public Delete<T> Delete<T>() where T : class => new Delete<T>(Table<T>());
        public InsertOrUpdate<T> InsertOrUpdate<T>() where T : class => new InsertOrUpdate<T>(Table<T>());
    }

    public class Select<T> : IEnumerable<T>
    {
        private readonly List<T> _table;
        private Func<T, bool> _where = _ => true;

        internal Select(List<T> table) { _table = table; }

        public Select<T> Where(Expression<Func<T, bool>> exp)
        {
            var before = _where;
            var now = exp.Compile();
            _where = t => before(t) && now(t);
            return this;
        }

        public List<T> ToList()
        {
            // The returned list holds the stored objects themselves, so changing one changes the
            // table without any update call; FreeSql builds new objects from database rows.
            lock (_table) return _table.Where(_where).ToList();
        }

        public IEnumerator<T> GetEnumerator() => ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Delete<T>
    {
        private readonly List<T> _table;
        private Func<T, bool> _where = _ => false;

        internal Delete(List<T> table) { _table = table; }

        public Delete<T> Where(Expression<Func<T, bool>> exp)
        {
            // A second Where replaces the first here, whereas FreeSql joins chained Where
            // conditions with AND.
            _where = exp.Compile();
            return this;
        }

        public int ExecuteAffrows()
        {
            lock (_table) return _table.RemoveAll(t => _where(t));
        }
    }

    public class InsertOrUpdate<T>
    {
        private readonly List<T> _table;
        private List<T> _source = new List<T>();
        private Func<T, object> _key;

        internal InsertOrUpdate(List<T> table) { _table = table; }

        // Rows whose key (tempPrimarys) equals a stored row's key replace it; without a key every row is added.
        public InsertOrUpdate<T> SetSource(IEnumerable<T> source, Expression<Func<T, object>> tempPrimarys = null)
        {
            _source = source?.ToList() ?? new List<T>();
            // With no tempPrimarys, FreeSql matches rows on the entity's primary key instead.
            _key = tempPrimarys?.Compile();
            return this;
        }

        public int ExecuteAffrows()
        {
            lock (_table)
            {
                foreach (var row in _source)
                {
                    int at = _key == null ? -1 : _table.FindIndex(t => Equals(_key(t), _key(row)));
                    if (at >= 0) _table[at] = row; else _table.Add(row);
                }
            }
            return _source.Count;
        }
    }
}
