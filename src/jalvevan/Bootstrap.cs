using System.IO;
using System.Linq;
using SQLite;
using Jalvevan.Analytics;
using Jalvevan.Server.Config;
using Jalvevan.Store;
using Jalvevan.Store.DataModel;
using UnityEngine;

namespace Jalvevan
{
    /// <summary>
    /// The start of the program, carried by the scene: sets up analytics and the result store,
    /// restores the favourite server, then retrieves the server config.
    /// </summary>
    public class Bootstrap : MonoBehaviour
    {
        /// <summary>
        /// Where the server config comes from; empty means DEFAULT_URL.
        /// </summary>
        public string ConfigUrl;

        private ServerConfigRetriever retriever;

        void Awake()
        {
            AnalyticsFactory.Tracker = new AnalyticsTracker();

            var connection = new SQLiteConnection(Path.Combine(Application.persistentDataPath, "jalvevan.db"));
            connection.CreateTable<JalvevanResult>();
            connection.CreateTable<JSONResult>();
            connection.CreateTable<FavoriteServer>();

            var results = new ResultPersistenceManager(connection);
            GlobalTestConfiguration.Instance.SetResultPersistenceManager(results);
            GlobalTestConfiguration.Instance.SetJSONResultPersistenceManager(new JSONResultPersistenceManager(connection));
            new AnalyticsEventRecorder(results);

            // LoadResults remembers the stored row, so setting it again replaces that row.
            var favorites = new FavoriteServerPersistenceManager(connection);
            GlobalTestConfiguration.Instance.SetFavoriteServerPersistenceManager(favorites);
            foreach (var favorite in favorites.LoadResults(1).Cast<FavoriteServer>().ToList())
            {
                GlobalTestConfiguration.Instance.SetFavoriteServer(favorite.ToSettingsServer());
            }
        }

        void Start()
        {
            retriever = new ServerConfigRetriever(GlobalTestConfiguration.Instance.SetServerConfig,
                (error) => Debug.LogError("Unable to retrieve the server config: " + error));
            retriever.Retrieve(this, string.IsNullOrEmpty(ConfigUrl) ? ServerConfigRetriever.DEFAULT_URL : ConfigUrl, null);
        }
    }
}
