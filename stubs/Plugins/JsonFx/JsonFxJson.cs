// Stand-in for the JsonFx serializer's own namespace JsonFx.Json (the files import it; the reader is the one in Pathfinding.Serialization.JsonFx).
namespace JsonFx.Json
{
    public static class JsonReader
    {
        public static T Deserialize<T>(string value)
        {
            return Pathfinding.Serialization.JsonFx.JsonReader.Deserialize<T>(value);
        }
    }
}
