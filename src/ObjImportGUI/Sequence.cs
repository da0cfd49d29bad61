/*
 * Holds a fixed-length binary block located by offset within a table, copies its bytes out of the
 * stream, and writes them back at the current position padded to a 16-byte boundary, recording
 * where they landed.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace ObjImportGUI
{
    class Sequence
    {
        public uint SequenceID;
        public string SequenceName;
        public uint StartOffset;
        public uint Length;
        public byte[] BinaryData;

        public uint NewStartOffset;
        public Sequence(uint startoffset, uint length)
        {
            StartOffset = startoffset;
            Length = length;
        }
        public Sequence(uint startoffset, uint length, uint count)
        {
            StartOffset = startoffset;
            Length = length;
            SequenceID = count;
        }

        public void SetName(string name)
        {
            SequenceName = name;
        }

        public void ReadData(FileStream fs, BinaryReader br,BinaryWriter bw, int TableStart)
        {
            int c = 0;
            bw.Seek(TableStart + (int)StartOffset, SeekOrigin.Begin);
            List<byte> bytes = new List<byte>();
            // Reads exactly Length bytes, one at a time; a Length of zero leaves BinaryData empty.
            while (c != Length) { bytes.Add(br.ReadByte()); c++; }
            BinaryData = bytes.ToArray();
        }
        public void WriteData(FileStream fs, BinaryReader br, BinaryWriter bw)
        {
            NewStartOffset = (uint)fs.Position - 0x3E00000;
            foreach (byte x in BinaryData)
                bw.Write(x);
            // Fills with 0xFF up to the next multiple of 16: ending at 0x3E00013 adds 13 bytes to
            // reach 0x3E00020, while an already aligned end adds none.
            while (fs.Position % 16 != 0)
                bw.Write((byte)0xFF);
        }
    }
}
