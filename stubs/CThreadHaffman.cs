// Stand-in for HaffmanDotNet.CThreadHaffman, an outside Huffman codec library that is not shipped
// with the project. Own code: a plain Huffman coder with the same calls (Encode/Decode on byte
// arrays). Its output decodes back with Decode; it does not read files written by the original.
// Layout: original length (int32), symbol count (int32), (symbol byte, frequency int32) pairs,
// then the code bits, most significant bit first.
using System.Collections.Generic;
using System.IO;

namespace HaffmanDotNet
{
    public class CThreadHaffman
    {
        private class Node
        {
            public long Freq;
            public int Symbol = -1;
            public Node Left, Right;
        }

        private static Node BuildTree(long[] freq)
        {
            var nodes = new List<Node>();
            for (int i = 0; i < 256; i++)
                if (freq[i] > 0) nodes.Add(new Node { Freq = freq[i], Symbol = i });
            if (nodes.Count == 1) nodes.Add(new Node { Freq = 0, Symbol = (nodes[0].Symbol + 1) % 256 });
            while (nodes.Count > 1)
            {
                // The same frequencies give the same list and sort, so Decode rebuilds Encode's tree.
                nodes.Sort((a, b) => a.Freq.CompareTo(b.Freq));
                var n = new Node { Freq = nodes[0].Freq + nodes[1].Freq, Left = nodes[0], Right = nodes[1] };
                nodes.RemoveRange(0, 2);
                nodes.Add(n);
            }
            return nodes.Count == 0 ? null : nodes[0];
        }

        private static void FillCodes(Node n, string prefix, string[] codes)
        {
            if (n == null) return;
            if (n.Symbol >= 0)
            {
                codes[n.Symbol] = prefix;
                return;
            }
            FillCodes(n.Left, prefix + "0", codes);
            FillCodes(n.Right, prefix + "1", codes);
        }

        public void Encode(ref byte[] input, out byte[] output)
        {
            long[] freq = new long[256];
            foreach (byte b in input) freq[b]++;
            string[] codes = new string[256];
            FillCodes(BuildTree(freq), "", codes);
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write(input.Length);
                int count = 0;
                for (int i = 0; i < 256; i++) if (freq[i] > 0) count++;
                w.Write(count);
                for (int i = 0; i < 256; i++)
                {
                    if (freq[i] > 0)
                    {
                        w.Write((byte)i);
                        w.Write((int)freq[i]);
                    }
                }
                int acc = 0, bits = 0;
                foreach (byte b in input)
                    foreach (char c in codes[b])
                    {
                        acc = (acc << 1) | (c == '1' ? 1 : 0);
                        if (++bits == 8)
                        {
                            w.Write((byte)acc);
                            acc = 0;
                            bits = 0;
                        }
                    }
                if (bits > 0) w.Write((byte)(acc << (8 - bits)));
                w.Flush();
                output = ms.ToArray();
            }
        }

        public void Decode(ref byte[] input, out byte[] output)
        {
            using (var r = new BinaryReader(new MemoryStream(input)))
            {
                int length = r.ReadInt32();
                int count = r.ReadInt32();
                long[] freq = new long[256];
                for (int i = 0; i < count; i++)
                {
                    byte s = r.ReadByte();
                    freq[s] = r.ReadInt32();
                }
                Node root = BuildTree(freq);
                output = new byte[length];
                Node n = root;
                int pos = 0;
                while (pos < length)
                {
                    int b = r.ReadByte();
                    for (int k = 7; k >= 0 && pos < length; k--)
                    {
                        n = ((b >> k) & 1) == 0 ? n.Left : n.Right;
                        if (n.Symbol >= 0)
                        {
                            output[pos++] = (byte)n.Symbol;
                            n = root;
                        }
                    }
                }
            }
        }
    }
}
