/*
 * Holds process-wide test settings in one lazily created shared instance. These are the server
 * lists, the current, favorite, selected and auto-selected servers, the config sections sent by
 * the server, and a location. Most getters and setters go through one reader-writer lock, so reads
 * can overlap while a write shuts them out. Setters that change the favorite, selected or
 * auto-selected server or the server config replace an update token with a fresh GUID. After
 * leaving the lock they raise the matching change delegate. The persistence manager slots and the
 * update token getter take no lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Jalvevan.Analytics;
using Jalvevan.Server.Config.Generated;
using Jalvevan.Store;
using Jalvevan.Store.DataModel;

namespace Jalvevan
{
    /// <summary>
    /// Single shared settings holder reached through Instance. Callers read and replace its fields
    /// through paired Get/Set methods and learn of changes through the public delegate fields.
    /// </summary>
    public class GlobalTestConfiguration
    {

        /// <summary>
        /// Marked volatile so a thread that reads it outside the lock sees the instance written
        /// inside the lock.
        /// </summary>
        private static volatile GlobalTestConfiguration instance;
        /// <summary>
        /// Used only to create the instance. The settings fields are guarded by rwl instead.
        /// </summary>
        private static object syncRoot = new Object();
        private GPSLocation location;
        public DateTime ConfigRetrievedTime { get; set; }
        /// <summary>
        /// Each change delegate starts as an empty lambda, so the setters can invoke it with no
        /// null check. Subscribers attach with +=.
        /// </summary>
        public OnFavoriteServerChanged FavoriteChanged = new OnFavoriteServerChanged((a) => { });
        public OnSelectedServerChanged SelectedChanged = new OnSelectedServerChanged((a) => { });
        public OnAutoSelectedServerChanged AutoSelectedChanged = new OnAutoSelectedServerChanged((a) => { });
        public OnSettingsConfigChanged SettingsConfigChanged = new OnSettingsConfigChanged((a) => { });
        public OnSettingsClientChanged SettingsClientChanged = new OnSettingsClientChanged((a) => { });
        public OnSettingsServersChanged SettingsServersChanged = new OnSettingsServersChanged((a) => { });
        public OnResultPersistenceCreated ResultPersistenceCreated = new OnResultPersistenceCreated((a) => { });
        /// <summary>
        /// Guards the server, selection, config and location fields. It is entered and released
        /// within each method, and the delegates are invoked only after release.
        /// </summary>
        ReaderWriterLockSlim rwl = new ReaderWriterLockSlim();
        settingsServersServer currentServer;
        List<settingsServersServer> currentServers;
        settingsServersServer autoSelectedServer, selectedServer, favoriteServer;
        SelectedServerMethod selectedServerMethod;
        string serverSelectionJSON;
        settingsConfig config;
        settingsClient client;
        settingsServers servers;
        settingsPacketLoss packetloss;
        settingsResultUpload resultUpload;
        ResultPersistenceManager resultPersistence;
        FavoriteServerPersistenceManager favoritePersistence;
        JSONResultPersistenceManager JSONResultPersistence;
        /// <summary>
        /// Replaced by a new GUID string on each change of the favorite, selected or auto-selected
        /// server or the server config. A caller holding an earlier value can compare it to see
        /// whether any of these changed.
        /// </summary>
        string updateToken;

        /// <summary>
        /// Private, so the only instance is the one Instance creates.
        /// </summary>
        GlobalTestConfiguration() { }
        public static GlobalTestConfiguration Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each creating one.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new GlobalTestConfiguration();
                    }
                }
                return instance;
            }
        }

        public void SetCurrentServers(List<settingsServersServer> servers)
        {
            rwl.EnterWriteLock();
            try
            {
                // Stores the caller's list reference itself. The lock covers only this swap, not
                // later edits to the list's contents.
                currentServers = servers;
            }
            finally
            {
                rwl.ExitWriteLock();
            }
        }

        public List<settingsServersServer> GetCurrentServers()
        {
            rwl.EnterReadLock();
            try
            {
                // The return value is read before the finally block releases the read lock.
                return currentServers;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public void SetCurrentServer(settingsServersServer server )
        {
            rwl.EnterWriteLock();
            try
            {
                // Unlike the other server setters, this changes neither the update token nor any
                // delegate.
                currentServer = server;
            }
            finally
            {
                rwl.ExitWriteLock();
            }
        }

        public settingsServersServer GetCurrentServer()
        {
            rwl.EnterReadLock();
            try
            {
                return currentServer;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public SelectedServerMethod GetCurrentSelectedServerMethod()
        {
            rwl.EnterReadLock();
            try
            {
                // Reflects whichever of SetSelectedServer or SetAutoSelectedServer last got a
                // non-null server. Before either has, it is auto, the enum's zero value.
                return selectedServerMethod;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public void SetFavoriteServer(settingsServersServer server)
        {

            rwl.EnterWriteLock();
            try
            {
                favoriteServer = server;
                updateToken = Guid.NewGuid().ToString();
            }
            finally
            {
                rwl.ExitWriteLock();
            }

             // Raised after the write lock is released, so a handler can call the getters on this
             // thread without re-entering the lock. It is raised even when server is null.
             FavoriteChanged.Invoke(server);
        }

        public settingsServersServer GetFavoriteServer()
        {
            rwl.EnterReadLock();
            try
            {
                return favoriteServer ;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }
        public void SetSelectedServer(settingsServersServer server)
        {
            rwl.EnterWriteLock();
            try
            {
                selectedServer = server;
                // A null server clears the selection but leaves the method as it was. After a
                // manual pick, SetSelectedServer(null) leaves the method manual with no selected
                // server, yet the token still changes.
                if (server != null)
                {
                    selectedServerMethod = SelectedServerMethod.manual;
                }
                updateToken = Guid.NewGuid().ToString();
            }
            finally
            {
                rwl.ExitWriteLock();
            }

            // No event is raised when the selection is cleared.
            if (server != null)
            {
                SelectedChanged.Invoke(server);
            }
        }

        public settingsServersServer GetSelectedServer()
        {
            rwl.EnterReadLock();
            try
            {
                return selectedServer;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public void SetServerSelectionJSON(string serverSelectionJSON)
        {
            rwl.EnterWriteLock();
            try
            {
                // Kept as an opaque string; nothing here parses it.
                this.serverSelectionJSON = serverSelectionJSON;
            }
            finally
            {
                rwl.ExitWriteLock();
            }
        }

        public string GetServerSelectionJSON()
        {
            rwl.EnterReadLock();
            try
            {
                return serverSelectionJSON;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }
        public void SetAutoSelectedServer(settingsServersServer server)
        {
            rwl.EnterWriteLock();
            try
            {
                // Mirrors SetSelectedServer. A non-null server switches the method to auto, and a
                // null one only clears the field.
                autoSelectedServer = server;
                if (server != null)
                {
                    selectedServerMethod = SelectedServerMethod.auto;
                }
                updateToken = Guid.NewGuid().ToString();
            }
            finally
            {
                rwl.ExitWriteLock();
            }
            if (server != null)
            {
                AutoSelectedChanged.Invoke(server);
            }
        }

        public settingsServersServer GetAutoSelectedServer()
        {
            rwl.EnterReadLock();
            try
            {
                return autoSelectedServer;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        /// <summary>
        /// Both accessors take the lock. SetServerConfig fills this only while it is still null.
        /// </summary>
        public GPSLocation Location
        {
            get
            {
                rwl.EnterReadLock();
                try
                {
                    return location;
                }
                finally
                {
                    rwl.ExitReadLock();
                }
            }
            set
            {
                rwl.EnterWriteLock();
                try
                {
                    location = value;
                }
                finally
                {
                    rwl.ExitWriteLock();
                }
            }
        }

        public delegate void OnFavoriteServerChanged(settingsServersServer server);
        public delegate void OnSelectedServerChanged(settingsServersServer server);
        public delegate void OnAutoSelectedServerChanged(settingsServersServer server);
        public delegate void OnSettingsConfigChanged(settingsConfig config);
        public delegate void OnSettingsClientChanged(settingsClient client);
        public delegate void OnSettingsServersChanged(settingsServers servers);
        public delegate void OnResultPersistenceCreated(ResultPersistenceManager manager);

        /// <summary>
        /// Auto is 0, so it is the field's value until a selection setter runs.
        /// </summary>
        public enum SelectedServerMethod
        {
            auto = 0,
            manual = 1
        }
        
        public void SetServerConfig(settingsClient client, settingsConfig config, settingsServers servers, 
            settingsTraceroute traceroute, settingsPacketLoss packetloss , settingsResultUpload resultUpload)
        {
            rwl.EnterWriteLock();
            try
            {
                // Stamped in UTC at the moment the new sections are stored.
                ConfigRetrievedTime = DateTime.UtcNow;
                this.config = config;
                this.servers = servers;
                this.packetloss = packetloss;
                this.resultUpload = resultUpload;
                this.client = client;
                // Runs only while no location exists, so a location already set through Location
                // is kept.
                if (location == null)
                {
                    try {
                        location = new GPSLocation();
                        // Parsing with the invariant culture makes "52.5" read as 52.5 even where
                        // the local decimal separator is a comma. A value that is not a number
                        // raises FormatException.
                        location.latitude = Double.Parse(client.lat, System.Globalization.CultureInfo.InvariantCulture);
                        location.longitude = Double.Parse(client.lon, System.Globalization.CultureInfo.InvariantCulture);
                        location.locationSrc = (int)JalvevanResult.LocationSource.Ip;
                        location.timezone_id = TimeZone.CurrentTimeZone.StandardName;
                        DateTime date = DateTime.UtcNow;
                        // If the local time zone can't be resolved, the offset is computed from
                        // the UTC time set just above.
                        try {
                            date = DateTime.Now;
                        } catch (TimeZoneNotFoundException) { };
                        // Offset in whole seconds, so UTC+2 gives 7200 and UTC-5 gives -18000.
                        location.timezone_offset = (int)TimeZone.CurrentTimeZone.GetUtcOffset(date).TotalSeconds;
                        
                    } catch (FormatException)
                    {
                        // No half-filled location is kept, so a later config can still fill it.
                        location = null;
                        // The log message carries both raw strings.
                        AnalyticsFactory.Tracker.logMessage("Unable parse location lat/lon "+ client.lat+"/"+client.lon);
                    }
                }
                // The token changes on every config update, whether or not a location was derived.
                updateToken = Guid.NewGuid().ToString();
            }
            finally
            {
                rwl.ExitWriteLock();
            }

            // Raised outside the lock, one after another: config, then client, then servers.
            SettingsConfigChanged.Invoke(config);
            SettingsClientChanged.Invoke(client);
            SettingsServersChanged.Invoke(servers);
        }

        public settingsConfig GetServerConfigOptions()
        {
            rwl.EnterReadLock();
            try
            {
                return config;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public settingsClient GetServerConfigClient()
        {
            rwl.EnterReadLock();
            try
            {
                return client;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public settingsResultUpload GetResultUploadConfig()
        {
            rwl.EnterReadLock();
            try
            {
                return resultUpload;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public settingsPacketLoss GetPacketLossConfig()
        {
            rwl.EnterReadLock();
            try
            {
                return packetloss;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        public settingsServers GetServers()
        {
            rwl.EnterReadLock();
            try
            {
                return servers;
            }
            finally
            {
                rwl.ExitReadLock();
            }
        }

        internal void SetResultPersistenceManager(ResultPersistenceManager resultPersistence)
        {
            // Neither this nor its getter takes rwl. The delegate fires at once with whatever was
            // passed, null included.
            this.resultPersistence = resultPersistence;
            ResultPersistenceCreated(resultPersistence);
        }

        public ResultPersistenceManager GetResultPersistenceManager()
        {
            return this.resultPersistence;
        }

        internal void SetFavoriteServerPersistenceManager(FavoriteServerPersistenceManager favoritePersistence)
        {
            // Plain assignment with no lock and no change delegate.
            this.favoritePersistence = favoritePersistence;
        }

        public FavoriteServerPersistenceManager GetFavoriteServerPersistenceManager()
        {
            return this.favoritePersistence;
        }

        internal void SetJSONResultPersistenceManager(JSONResultPersistenceManager resultPersistence)
        {
            // Plain assignment with no lock and no change delegate, like the favorite persistence
            // slot.
            this.JSONResultPersistence = resultPersistence;
        }

        public JSONResultPersistenceManager GetJSONResultPersistenceManager()
        {
            return this.JSONResultPersistence;
        }

        public string UpdateToken
        {
            get
            {
                // Null until the first setter that replaces it has run. This read takes no lock.
                return updateToken;
            }
        }
    }
}
