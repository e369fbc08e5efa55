// Stand-in for the third-party DDSLib loader (DDSLib.DDSFromFile), which no registry serves for
// .NET Framework. It reads only what the editor's DDS import needs: the DDS header and
// uncompressed 32-bit pixels (8 bits per channel, red/green/blue/alpha masks in any byte order,
// e.g. RGBA or BGRA) of the top-level surface. Compressed (FourCC) files, other bit depths and
// loading of mipmaps throw NotSupportedException.
using System;
using System.IO;
using Microsoft.Xna.Framework.Graphics;

public static class DDSLib
{
    const uint DDPF_ALPHAPIXELS = 0x1, DDPF_FOURCC = 0x4, DDPF_RGB = 0x40;

    public static void DDSFromFile(string file, GraphicsDevice device, bool loadMipMaps, out Texture2D texture)
    {
        texture = null;
        if (loadMipMaps)
            throw new NotSupportedException("DDS: mipmaps are not loaded by this stand-in");
        using (BinaryReader reader = new BinaryReader(new FileStream(file, FileMode.Open, FileAccess.Read)))
        {
            // "DDS " magic, then the 124-byte DDS_HEADER; its pixel format starts at offset 72.
            if (reader.ReadUInt32() != 0x20534444 || reader.ReadUInt32() != 124)
                throw new InvalidDataException("DDS: not a DDS file");
            reader.ReadUInt32(); // flags
            int height = reader.ReadInt32();
            int width = reader.ReadInt32();
            reader.ReadBytes(4 + 4 + 4 + 44 + 4); // pitch, depth, mipmap count, reserved, pixel format size
            uint pfFlags = reader.ReadUInt32();
            reader.ReadUInt32(); // FourCC
            uint bitCount = reader.ReadUInt32();
            uint[] masks = { reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32() };
            reader.ReadBytes(20); // caps, caps2-4, reserved
            if ((pfFlags & DDPF_FOURCC) != 0 || (pfFlags & DDPF_RGB) == 0 || bitCount != 32)
                throw new NotSupportedException("DDS: only uncompressed 32-bit RGB(A) is supported");
            if ((pfFlags & DDPF_ALPHAPIXELS) == 0)
                masks[3] = 0;
            int[] shifts = new int[4];
            for (int c = 0; c < 4; c++)
            {
                while (masks[c] != 0 && ((masks[c] >> shifts[c]) & 1) == 0)
                    shifts[c]++;
                if (masks[c] != 0 && masks[c] >> shifts[c] != 0xFF)
                    throw new NotSupportedException("DDS: only 8-bit channels are supported");
            }

            // Rows of 32-bit pixels are width * 4 bytes; the texture takes R,G,B,A bytes.
            byte[] data = reader.ReadBytes(width * height * 4);
            if (data.Length != width * height * 4)
                throw new EndOfStreamException("DDS: pixel data is short");
            for (int i = 0; i < data.Length; i += 4)
            {
                uint pixel = BitConverter.ToUInt32(data, i);
                for (int c = 0; c < 4; c++)
                    data[i + c] = masks[c] == 0 ? (byte)0xFF : (byte)((pixel & masks[c]) >> shifts[c]);
            }
            texture = new Texture2D(device, width, height, false, SurfaceFormat.Color);
            texture.SetData<byte>(data);
        }
    }
}
