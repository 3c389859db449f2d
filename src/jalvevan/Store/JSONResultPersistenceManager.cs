/*
 * Thin wrapper over a SQLite connection for JSONResult rows: newest-first reads by Id, plus
 * insert, update and delete that do nothing on null input.
 */
using System.Collections;
using SQLite;
using UnityEngine;
using System.Linq;

namespace Jalvevan.Store
{
    public class JSONResultPersistenceManager
    {

        private SQLiteConnection connection;

        public JSONResultPersistenceManager(SQLiteConnection conn)
        {
            this.connection = conn;
        }
        /// <summary>
        /// Lazy, so the query runs only when the caller enumerates the result.
        /// </summary>
        public IEnumerable LoadResults(int max)
        {
            foreach (var r in connection.Table<DataModel.JSONResult>().OrderByDescending(r => r.Id).Take(max))
            {
                yield return r;
            }
        }

        public int RemoveResult(DataModel.JSONResult result)
        {
            if (result == null) return 0;
            // Returns the number of rows deleted, 0 for a null result.
            return this.connection.Delete(result);
        }

        public void SaveResult(DataModel.JSONResult result)
        {
            if (result == null) return;
            this.connection.Insert(result);
        }

        public int UpdateResult(DataModel.JSONResult result)
        {
            if (result == null) return 0;
            // Returns the number of rows updated; 0 also covers a null result.
            return this.connection.Update(result);
        }
    }
}
