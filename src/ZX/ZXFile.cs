/*
 * Base for data files stored as encrypted zip archives that hold a FileInfo entry and a Data
 * entry. Load first reads the Data entry; if that throws, it retries the read with a null entry
 * name instead.
 */
using System.Collections.Generic;
using System.IO;
using DXVision;
using DXVision.Serialization;
using System.Xml.Serialization;

namespace ZX
{
    abstract class ZXFile<T>
    {
        [ExcludeFromSerialization]
        public abstract ZXFileInfo FileInfo { get; }

        protected ZXFile()
        {
        }

        public static T Load(string aFileName)
        {
            try { return ZipSerializer.ReadCrypted<T>(aFileName, "Data"); }
            catch { return ZipSerializer.ReadCrypted<T>(aFileName, null); }
        }

        public void Save(string aFileName)
        {
            ZipSerializer.WriteCrypted(aFileName, new KeyValuePair<string, object>("FileInfo", FileInfo), new KeyValuePair<string, object>("Data", this));
        }
    }
}
