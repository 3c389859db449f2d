/*
 * Holds the name and sponsor of a server that served test traffic alongside the primary one;
 * JalvevanResult writes these into JSON.
 */
namespace Jalvevan.Store.DataModel {
    [System.Serializable]
    public class SecondaryServer
    {
        public string mServerName;
        public string mSponsor;

        public SecondaryServer(string serverName, string sponsor)
        {
            mServerName = serverName;
            mSponsor = sponsor;
        }

        public string getServerName()
        {
            return mServerName;
        }

        public string getSponsor()
        {
            return mSponsor;
        }
    }
}
