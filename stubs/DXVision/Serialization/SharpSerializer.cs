// Stand-in for the DXVision engine: deep copies of object graphs (types and shared references kept) and XML files
// of them (types kept); members marked ExcludeFromSerialization are left out, as in ZipSerializer.
using System.IO;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace DXVision.Serialization
{
    public static class SharpSerializer
    {
        const string Root = "SharpSerializer";

        // XML files name only the types that differ from the declared ones and repeat shared objects: the
        // JSON-to-XML mapping keeps arrays only as plain element lists.
        static readonly JsonSerializerSettings xmlWrite = ZipSerializer.CreateSettings(true, TypeNameHandling.Auto, PreserveReferencesHandling.None);
        static readonly JsonSerializerSettings xmlRead = ZipSerializer.CreateSettings(false, TypeNameHandling.Auto, PreserveReferencesHandling.None);

        /// <summary>A deep copy of the object graph.</summary>
        public static object Clone(object data)
        {
            if (data == null)
                return null;
            string json = JsonConvert.SerializeObject(data, typeof(object), ZipSerializer.WriteSettings);
            return JsonConvert.DeserializeObject(json, typeof(object), ZipSerializer.ReadSettings);
        }

        public static void SerializeToFileXML(object data, string file)
        {
            string json = JsonConvert.SerializeObject(data, typeof(object), xmlWrite);
            XDocument document = JsonConvert.DeserializeXNode(json, Root, true);
            string directory = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            document.Save(file);
        }

        public static object DeserializeFromFileXML(string file)
        {
            XDocument document = XDocument.Load(file);
            string json = JsonConvert.SerializeXNode(document.Root, Formatting.None, true);
            return JsonConvert.DeserializeObject(json, typeof(object), xmlRead);
        }
    }
}
