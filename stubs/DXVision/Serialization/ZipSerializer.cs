// Stand-in for the DXVision engine: saves and loads object graphs. Each object is written as JSON by Newtonsoft.Json
// (types and shared references preserved, members marked ExcludeFromSerialization or without a setter left out, images
// as their pixels) into a named entry of a zip archive; "crypted" files hold AES-encrypted entries. A plain JSON or XML
// file can be read as well.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace DXVision.Serialization
{
    public static class ZipSerializer
    {
        /// <summary>The entry name used when a single object is written without a name.</summary>
        const string DefaultEntry = "Data";

        static readonly byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DXVision.ZipSerializer"));

        // Reading

        /// <summary>Reads the named entry (the first one when name is null) of a zip file, or a whole plain JSON or XML file.</summary>
        public static object Read(string file, string name)
        {
            return Read(file, name, false);
        }

        public static object ReadCrypted(string file, string name)
        {
            return Read(file, name, true);
        }

        public static T ReadCrypted<T>(string file, string name)
        {
            return (T)Read(file, name, true);
        }

        /// <summary>The names of the entries of a zip file.</summary>
        public static List<string> GetFiles(string file)
        {
            return Zip.ReadEntries(File.ReadAllBytes(file)).Select(e => e.Key).ToList();
        }

        static object Read(string file, string name, bool crypted)
        {
            byte[] data = File.ReadAllBytes(file);
            byte[] content;
            if (Zip.IsZip(data))
            {
                var entries = Zip.ReadEntries(data);
                if (entries.Count == 0)
                    throw new InvalidDataException("No entries in " + file);
                if (name == null)
                    content = entries[0].Value;
                else
                {
                    var entry = entries.FirstOrDefault(e => e.Key == name);
                    if (entry.Key == null)
                        throw new KeyNotFoundException("No entry " + name + " in " + file);
                    content = entry.Value;
                }
            }
            else
            {
                content = data;
            }
            // Only zip entries are written encrypted; a plain file is read as it is.
            if (crypted && Zip.IsZip(data))
                content = Decrypt(content);
            return Deserialize(content);
        }

        // Writing

        public static void Write(string file, object data)
        {
            WriteEntries(file, false, new KeyValuePair<string, object>(DefaultEntry, data));
        }

        public static void Write(string file, string name, object data, string name2, object data2)
        {
            WriteEntries(file, false, new KeyValuePair<string, object>(name, data), new KeyValuePair<string, object>(name2, data2));
        }

        public static void WriteCrypted(string file, params KeyValuePair<string, object>[] entries)
        {
            WriteEntries(file, true, entries);
        }

        static void WriteEntries(string file, bool crypted, params KeyValuePair<string, object>[] entries)
        {
            var contents = entries.Select(e =>
            {
                byte[] bytes = Serialize(e.Value);
                return new KeyValuePair<string, byte[]>(e.Key, crypted ? Encrypt(bytes) : bytes);
            }).ToList();
            string directory = Path.GetDirectoryName(Path.GetFullPath(file));
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            string temporary = file + ".tmp";
            File.WriteAllBytes(temporary, Zip.Write(contents));
            if (File.Exists(file))
                File.Delete(file);
            File.Move(temporary, file);
        }

        // JSON

        sealed class Resolver : DefaultContractResolver
        {
            protected override JsonContract CreateContract(Type objectType)
            {
                // A type that property grids only show expanded (its converter cannot read text back) is saved
                // member by member, not as its display text.
                var converter = System.ComponentModel.TypeDescriptor.GetConverter(objectType);
                if (converter is System.ComponentModel.ExpandableObjectConverter && !converter.CanConvertFrom(typeof(string)))
                    return CreateObjectContract(objectType);
                return base.CreateContract(objectType);
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                Type type = property.PropertyType;
                if (Attribute.IsDefined(member, typeof(ExcludeFromSerializationAttribute), true)
                    || (type != null && (typeof(Delegate).IsAssignableFrom(type)
                        // The scene is made again from the level and its entities; it is never saved.
                        || typeof(DXObject).IsAssignableFrom(type) || typeof(DXScene).IsAssignableFrom(type))))
                {
                    property.ShouldSerialize = o => false;
                    property.Ignored = true;
                    return property;
                }
                // Properties with a private setter are restored too; what can't be set back (getter-only) is not written.
                var p = member as PropertyInfo;
                if (p != null && !property.Writable && p.GetSetMethod(true) != null)
                    property.Writable = true;
                if (!property.Writable)
                    property.Ignored = true;
                return property;
            }
        }

        /// <summary>An entity template belongs to the project: a save holds its id, and loading takes the project's template.</summary>
        sealed class TemplateConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return typeof(DXEntityTemplate).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                writer.WriteValue(((DXEntityTemplate)value).ID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return null;
                return DXProject.Current.EntityTemplateFromID(ulong.Parse(Convert.ToString(reader.Value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>An image (a file's preview, an engine image such as a map's mask) is saved as its pixels, in PNG.</summary>
        sealed class ImageConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType)
            {
                return typeof(System.Drawing.Image).IsAssignableFrom(objectType) || typeof(DXImage).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                using (var stream = new MemoryStream())
                {
                    ((value as DXImage)?.GetBitmap() ?? (System.Drawing.Image)value).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    writer.WriteValue(stream.ToArray());
                }
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return null;
                using (var stream = new MemoryStream(Convert.FromBase64String((string)reader.Value)))
                using (var image = System.Drawing.Image.FromStream(stream))
                {
                    var bitmap = new System.Drawing.Bitmap(image);
                    return typeof(DXImage).IsAssignableFrom(objectType) ? new DXImage(bitmap) : (object)bitmap;
                }
            }
        }

        /// <summary>The settings of a save: every type named, shared objects written once.</summary>
        internal static JsonSerializerSettings CreateSettings(bool writing, TypeNameHandling typeNames, PreserveReferencesHandling references)
        {
            var settings = new JsonSerializerSettings
            {
                TypeNameHandling = typeNames,
                TypeNameAssemblyFormatHandling = TypeNameAssemblyFormatHandling.Simple,
                PreserveReferencesHandling = references,
                ReferenceLoopHandling = ReferenceLoopHandling.Serialize,
                ObjectCreationHandling = ObjectCreationHandling.Replace,
                ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
                MissingMemberHandling = MissingMemberHandling.Ignore,
                ContractResolver = resolver,
                Converters = { new TemplateConverter(), new ImageConverter() },
            };
            if (writing)
            {
                // A member whose getter fails is left out instead of failing the whole save.
                settings.Error = (sender, args) =>
                {
                    if (args.CurrentObject == args.ErrorContext.OriginalObject && args.ErrorContext.Member != null)
                    {
                        DXLog.Write("ZipSerializer skipped " + args.ErrorContext.Member + ": " + args.ErrorContext.Error.Message);
                        args.ErrorContext.Handled = true;
                    }
                };
            }
            return settings;
        }

        static readonly Resolver resolver = new Resolver();
        internal static readonly JsonSerializerSettings WriteSettings = CreateSettings(true, TypeNameHandling.All, PreserveReferencesHandling.Objects);
        internal static readonly JsonSerializerSettings ReadSettings = CreateSettings(false, TypeNameHandling.All, PreserveReferencesHandling.Objects);

        static byte[] Serialize(object data)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data, typeof(object), WriteSettings));
        }

        static object Deserialize(byte[] content)
        {
            string text = Encoding.UTF8.GetString(content).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
            if (text.StartsWith("<"))
                return DeserializeXml(text);
            return JsonConvert.DeserializeObject(text, typeof(object), ReadSettings);
        }

        /// <summary>An XML document is read as the loaded type named like its root element.</summary>
        static object DeserializeXml(string text)
        {
            var document = new XmlDocument();
            document.LoadXml(text);
            string root = document.DocumentElement.LocalName;
            Type type = null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                type = types.FirstOrDefault(t =>
                {
                    var xmlRoot = t.GetCustomAttributes(typeof(XmlRootAttribute), false).OfType<XmlRootAttribute>().FirstOrDefault();
                    return xmlRoot != null && xmlRoot.ElementName == root;
                }) ?? types.FirstOrDefault(t => t.Name == root && t.IsClass && !t.IsAbstract);
                if (type != null)
                    break;
            }
            if (type == null)
                throw new InvalidDataException("No type for the XML element " + root);
            using (var reader = new StringReader(text))
                return new XmlSerializer(type).Deserialize(reader);
        }

        // Encryption

        static byte[] Encrypt(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                using (var output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                        crypto.Write(data, 0, data.Length);
                    return output.ToArray();
                }
            }
        }

        static byte[] Decrypt(byte[] data)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = key;
                var iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (var input = new MemoryStream(data, 16, data.Length - 16))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var output = new MemoryStream())
                {
                    crypto.CopyTo(output);
                    return output.ToArray();
                }
            }
        }

        /// <summary>Zip archives through System.IO.Compression.</summary>
        static class Zip
        {
            internal static bool IsZip(byte[] data)
            {
                return data.Length >= 4 && data[0] == 'P' && data[1] == 'K' && data[2] == 3 && data[3] == 4;
            }

            internal static byte[] Write(List<KeyValuePair<string, byte[]>> entries)
            {
                using (var output = new MemoryStream())
                {
                    using (var archive = new ZipArchive(output, ZipArchiveMode.Create, true))
                    {
                        foreach (var entry in entries)
                        {
                            using (var stream = archive.CreateEntry(entry.Key).Open())
                                stream.Write(entry.Value, 0, entry.Value.Length);
                        }
                    }
                    return output.ToArray();
                }
            }

            internal static List<KeyValuePair<string, byte[]>> ReadEntries(byte[] data)
            {
                using (var archive = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                {
                    return archive.Entries.Select(e =>
                    {
                        using (var stream = e.Open())
                        using (var output = new MemoryStream())
                        {
                            stream.CopyTo(output);
                            return new KeyValuePair<string, byte[]>(e.FullName, output.ToArray());
                        }
                    }).ToList();
                }
            }
        }
    }
}
