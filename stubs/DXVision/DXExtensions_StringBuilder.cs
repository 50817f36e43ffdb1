// Stand-in for the DXVision engine: extension methods on string builders.
using System.Text;

namespace DXVision
{
    public static class DXExtensions_StringBuilder
    {
        /// <summary>Appends the formatted text and a new line (without arguments the text is appended as it is).</summary>
        public static StringBuilder AppendLineFormat(this StringBuilder builder, string format, params object[] args)
        {
            return builder.AppendLine(args == null || args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
