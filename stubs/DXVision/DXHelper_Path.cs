// Stand-in for the DXVision engine: path helpers.
using System.IO;
using System.Linq;
using System.Text;

namespace DXVision
{
    public static class DXHelper_Path
    {
        /// <summary>The name with every character a file name cannot hold replaced by '_'.</summary>
        public static string FixFileName(string name)
        {
            if (name == null)
                return null;
            var invalid = Path.GetInvalidFileNameChars().Concat(new[] { '<', '>', ':', '"', '/', '\\', '|', '?', '*' }).ToArray();
            var result = new StringBuilder(name.Length);
            foreach (char c in name)
                result.Append(invalid.Contains(c) ? '_' : c);
            return result.ToString().Trim();
        }

        /// <summary>The name of the folder that holds the file ("C:\a\b\c.txt" gives "b").</summary>
        public static string GetLastDirectoryName(string path)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;
            string directory = Path.GetDirectoryName(path);
            return string.IsNullOrEmpty(directory) ? string.Empty : Path.GetFileName(directory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        }
    }
}
