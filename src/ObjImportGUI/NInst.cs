/*
 * Stores a count-prefixed byte list found at an offset within a table, reads it from the stream,
 * and writes it back at the current writer position, recording the new offset.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ObjImportGUI
{
    class NInst
    {
        public uint SequenceID;
        public ushort StartOffset;
        public ushort NewStartOffset;
        public byte NInstCount;
        public byte[] NInsts;
        public NInst(ushort startoffset)
        {
            StartOffset = startoffset;
        }
        public NInst(ushort startoffset, uint sequence_count, int dummy)
        {
            StartOffset = startoffset;
            SequenceID = sequence_count;
        }
        public NInst(byte ninstcount, byte NINST)
        {
            NInstCount = ninstcount;
            NInsts = new byte[1];
            NInsts[0] = NINST;
        }

        public void ReadNInst(FileStream fs, BinaryReader br, BinaryWriter bw, int TableStart)
        {
            int c = 0;
            // Seeking through bw positions br's reads only when both wrap the same stream. The
            // layout is one count byte followed by that many bytes, so a count of zero gives an
            // empty array.
            bw.Seek(TableStart + StartOffset, SeekOrigin.Begin);
            NInstCount = br.ReadByte();
            List<byte> bytes = new List<byte>();
            while (c != NInstCount) { bytes.Add(br.ReadByte()); c++; }
            NInsts = bytes.ToArray();
        }

        public void WriteNInst(FileStream fs, BinaryReader br, BinaryWriter bw)
        {
            // Offset from 0x7F0000: position 0x7F0012 gives 0x12, and the cast keeps only the low
            // 16 bits.
            NewStartOffset = (ushort)(fs.Position - 0x7F0000);
            bw.Write(NInstCount);
            foreach (byte x in NInsts)
                bw.Write(x);
        }
    }
}
