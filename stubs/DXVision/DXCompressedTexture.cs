// Stand-in for the DXVision engine: a GPU-compressed texture file (.dds). Its pixels are not decoded (there is no
// GPU): the image is blank, of the size the file's header gives.
using System;
using System.IO;

namespace DXVision
{
    public class DXCompressedTexture : DXImage
    {
        DXCompressedTexture(int width, int height) : base(width, height, System.Drawing.Color.Transparent)
        {
        }

        /// <summary>A blank image of the texture's size (read from the DDS header: height at byte 12, width at 16).
        /// A missing file gives a blank placeholder.</summary>
        public static new DXImage FromFile(string fileName)
        {
            int width = DXAtlas.PlaceholderFrameSide, height = DXAtlas.PlaceholderFrameSide;
            if (File.Exists(fileName))
            {
                var header = new byte[20];
                using (var stream = File.OpenRead(fileName))
                {
                    if (stream.Read(header, 0, header.Length) != header.Length || header[0] != 'D' || header[1] != 'D' || header[2] != 'S' || header[3] != ' ')
                        throw new InvalidDataException(fileName + " is not a DDS texture.");
                }
                height = BitConverter.ToInt32(header, 12);
                width = BitConverter.ToInt32(header, 16);
            }
            return new DXCompressedTexture(width, height);
        }
    }
}
