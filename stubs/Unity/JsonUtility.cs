// Stand-in for Unity's UnityEngine.JsonUtility (the engine is not here): public fields to and from JSON.
using System.Web.Script.Serialization;

namespace UnityEngine
{
    public static class JsonUtility
    {
        public static string ToJson(object obj) { return new JavaScriptSerializer().Serialize(obj); }
        public static T FromJson<T>(string json) { return new JavaScriptSerializer().Deserialize<T>(json); }
    }
}
