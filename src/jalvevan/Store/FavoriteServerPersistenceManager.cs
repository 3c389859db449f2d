/*
 * Keeps one favorite server row in a SQLite table in step with the favorite changes that
 * GlobalTestConfiguration raises. The constructor subscribes to FavoriteChanged. Each change
 * deletes the tracked row and raises OnRemoved, then inserts a row built from the new server and
 * raises OnSaved. The tracked row comes from the last change or from enumerating LoadResults.
 * GetFavoriteServer reads the table directly, returning the row with the highest Id.
 */
using SQLite;
using Jalvevan.Analytics;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store.DataModel;
using System.Collections;
using System.Linq;
using UnityEngine;
namespace Jalvevan.Store
{
    public class FavoriteServerPersistenceManager
    {
        private SQLiteConnection connection;
        public delegate void OnFavoriteServerSaved(FavoriteServer server);

        /// <summary>
        /// Starts as an empty lambda, so OnSaved can be invoked without a null check unless a
        /// caller assigns null.
        /// </summary>
        public OnFavoriteServerSaved OnSaved = (FavoriteServer s) =>
        {
        };

        public delegate void OnFavoriteServerRemoved(FavoriteServer server);

        public OnFavoriteServerRemoved OnRemoved = (FavoriteServer s) =>
        {
        };

        /// <summary>
        /// Row that the next favorite change deletes; null means nothing is tracked.
        /// </summary>
        private FavoriteServer favoriteServer;

        public FavoriteServerPersistenceManager(SQLiteConnection conn)
        {
            this.connection = conn;
            GlobalTestConfiguration.Instance.FavoriteChanged += onFavoriteChanged;
        }

        public IEnumerable LoadResults(int max)
        {
            foreach (FavoriteServer s in connection.Table<FavoriteServer>().OrderByDescending(r => r.Id).Take(max))
            {

                // Each yielded row overwrites the tracked one, so after a full enumeration it is
                // the last yielded row, the lowest Id among the newest max.
                favoriteServer = s;
                yield return s;
            }
        }

        public int RemoveResult(FavoriteServer server)
        {
            if (server == null) return 0;
            int result = this.connection.Delete(server);
            // Delete returns the number of rows removed, so OnRemoved fires only when the row
            // existed.
            if (result == 1)
            {
                OnRemoved(server);
            }
            return result;
        }

        private void onFavoriteChanged(settingsServersServer server)
        {
            if (favoriteServer != null)
            {
                // Unlike RemoveResult, the delete count is not checked, so OnRemoved fires even if
                // the row was already gone.
                this.connection.Delete(favoriteServer);
                OnRemoved(favoriteServer);
                favoriteServer = null;
            }
            // A null server means the favorite was cleared, so only the removal above happens.
            if (server == null)
            {
                return;
            }
            // A stored row of the same server that is not tracked (LoadResults has not run) is
            // replaced rather than inserted again under its primary key.
            favoriteServer = new FavoriteServer(server);
            this.connection.InsertOrReplace(favoriteServer);
            OnSaved(favoriteServer);
        }

        public FavoriteServer GetFavoriteServer()
        {
            var query = connection.Table<FavoriteServer>().OrderByDescending(r => r.Id).Take(1);

            // Returns null for an empty table, where First would throw.
            if (query.Count() == 0) return null;
            return query.First();
        }
    }
}
