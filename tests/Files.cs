// Builders for the small input files the tests open: each writes the layout its reader expects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

public static class Files
{
    /// <summary>A compressed ("A码") RSC: header, one single-string resource per text, index table.</summary>
    public static string Rsc(string name, params string[] texts)
    {
        List<byte> data = new List<byte>();
        data.AddRange(BitConverter.GetBytes(0x101F4A6Bu));
        data.AddRange(new byte[12]);
        data.Add(0);
        data.AddRange(new byte[2]);
        byte[] flags = new byte[1 + texts.Length / 8];
        for (int i = 0; i < texts.Length; i++)
        {
            flags[i / 8] |= (byte)(1 << (i % 8));
        }
        data.AddRange(flags);
        List<int> offsets = new List<int>();
        foreach (string text in texts)
        {
            offsets.Add(data.Count);
            // Chinese text is a Unicode run: 0x0F, UTF-16 big-endian, 0xE0.
            byte[] bytes = text.Any(c => c > 127)
                ? new byte[] { 0x0F }.Concat(Encoding.BigEndianUnicode.GetBytes(text)).Concat(new byte[] { 0xE0 }).ToArray()
                : Encoding.ASCII.GetBytes(text);
            // A text of 256 bytes or more has the two-byte prefix 0x81, size - 256.
            data.AddRange(bytes.Length > 255 ? new byte[] { 0x81, (byte)(bytes.Length - 256) } : new byte[] { (byte)bytes.Length });
            data.AddRange(bytes);
        }
        offsets.Add(data.Count);
        foreach (int offset in offsets)
        {
            data.AddRange(BitConverter.GetBytes((ushort)offset));
        }
        return Write(name, data.ToArray());
    }

    /// <summary>A Unicode ("U码") RSC of 1500 bytes: count byte, 0xAB, UTF-16 text.</summary>
    public static string URsc(string name, params string[] texts)
    {
        byte[] data = new byte[1500];
        int at = 40;
        foreach (string text in texts)
        {
            data[at] = (byte)text.Length;
            data[at + 1] = 0xAB;
            Encoding.Unicode.GetBytes(text).CopyTo(data, at + 2);
            at += text.Length * 2 + 8;
        }
        return Write(name, data);
    }

    /// <summary>A .pyc: magic, then marshal strings ('s', 4-byte length, UTF-8).</summary>
    public static string Pyc(string name, params string[] texts)
    {
        List<byte> data = new List<byte> { 0x03, 0xF3, 0x0D, 0x0A, 0, 0, 0, 0, 0x63 };
        foreach (string text in texts)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            data.Add(0x73);
            data.AddRange(BitConverter.GetBytes(bytes.Length));
            data.AddRange(bytes);
        }
        data.AddRange(new byte[] { 0x4E, 0x28, 0, 0, 0, 0 });
        return Write(name, data.ToArray());
    }

    /// <summary>A Java .class: constant-pool UTF-8 entries (00, length, text, 01), padded.</summary>
    public static string Class(string name, params string[] texts)
    {
        List<byte> data = new List<byte> { 0xCA, 0xFE, 0xBA, 0xBE, 0x01 };
        foreach (string text in texts)
        {
            data.Add(0);
            data.Add((byte)text.Length);
            data.AddRange(Encoding.UTF8.GetBytes(text));
            data.Add(1);
        }
        data.AddRange(Enumerable.Repeat((byte)0x07, 300));
        return Write(name, data.ToArray());
    }

    /// <summary>An uncompressed S60 3rd E32 image with UTF-16 strings after two zero bytes.</summary>
    public static string Exe(string name, params string[] texts)
    {
        byte[] data = new byte[600];
        new byte[] { 0x7A, 0, 0, 0x10 }.CopyTo(data, 0);
        int at = 0x80;
        foreach (string text in texts)
        {
            Encoding.Unicode.GetBytes(text).CopyTo(data, at);
            at += text.Length * 2 + 6;
        }
        return Write(name, data);
    }

    /// <summary>A Symbian multi-bitmap file: UIDs, trailer offset, one header per bitmap, trailer.</summary>
    public static string Mbm(string name, params int[] widthHeightBpp)
    {
        List<byte> data = new List<byte>();
        foreach (uint value in new uint[] { 0x10000037, 0x10000042, 0, 0, 0 })
        {
            data.AddRange(BitConverter.GetBytes(value));
        }
        List<int> starts = new List<int>();
        for (int i = 0; i < widthHeightBpp.Length; i += 3)
        {
            starts.Add(data.Count);
            foreach (int value in new[] { 40, 40, widthHeightBpp[i], widthHeightBpp[i + 1], 0, 0, widthHeightBpp[i + 2], 1, 0, 0 })
            {
                data.AddRange(BitConverter.GetBytes(value));
            }
        }
        byte[] trailer = BitConverter.GetBytes(data.Count);
        for (int i = 0; i < 4; i++)
        {
            data[16 + i] = trailer[i];
        }
        data.AddRange(BitConverter.GetBytes(starts.Count));
        foreach (int start in starts)
        {
            data.AddRange(BitConverter.GetBytes(start));
        }
        return Write(name, data.ToArray());
    }

    public static string Text(string name, string text)
    {
        return Write(name, new UTF8Encoding(false).GetBytes(text));
    }

    public static string Write(string name, byte[] data)
    {
        string path = App.Path_(name);
        File.Delete(path);
        File.WriteAllBytes(path, data);
        return path;
    }
}
