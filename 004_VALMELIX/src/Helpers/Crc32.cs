/*
 * Computes a 32-bit checksum over bytes, either through the HashAlgorithm pipeline (Initialize,
 * HashCore per block, HashFinal) or through the static ComputeHash. Both routes use CalculateHash.
 * It packs each four bytes into a little-endian word, XORs the word into the register, then shifts
 * the register out four bits at a time through a 16-entry lookup table. The instance path keeps
 * the register in mHash across HashCore calls and inverts it only in HashFinal, which emits
 * big-endian bytes.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace VALMELIX.Helpers
{
    public sealed class Crc32 : HashAlgorithm
    {
        /// <summary>
        /// Filled lazily by InitializeTable, then shared by every instance and by the static
        /// ComputeHash.
        /// </summary>
        private static uint[] mDefaultTable;
        public override int HashSize => 32;

        private readonly uint mSeed;
        private readonly uint[] mTable;
        private uint mHash;

        public Crc32()
            : this(0xFFFFFFFF)
        {
        }

        public Crc32(uint seed)
        {
            mTable = InitializeTable();
            // The seed is also the reset value, so Initialize can restart the register after a
            // finished hash.
            mSeed = mHash = seed;
        }

        public override void Initialize()
        {
            mHash = mSeed;
        }

        protected override void HashCore(byte[] array, int ibStart, int cbSize)
        {
            mHash = CalculateHash(mTable, mHash, array, ibStart, cbSize);
        }

        protected override byte[] HashFinal()
        {
            byte[] hashBuffer = UIntToBigEndianBytes(~mHash);
            HashValue = hashBuffer;
            return hashBuffer;
        }

        /// <summary>
        /// Returns the raw register after one pass, without the inversion HashFinal applies; the
        /// seed is the starting register value.
        /// </summary>
        public static uint ComputeHash(uint seed, IList<byte> buffer)
        {
            return CalculateHash(InitializeTable(), seed, buffer, 0, buffer.Count);
        }

        private static uint[] InitializeTable()
        {
            if (mDefaultTable != null)
            {
                return mDefaultTable;
            }

            mDefaultTable = new uint[] {
                0x00000000,0x04c11db7, 0x09823b6e,0x0d4326d9,
                0x130476dc,0x17c56b6b, 0x1a864db2,0x1e475005, 0x2608edb8,
                0x22c9f00f,0x2f8ad6d6,0x2b4bcb61, 0x350c9b64,0x31cd86d3,
                0x3c8ea00a, 0x384fbdbd};

            return mDefaultTable;
        }

        private static uint CalculateHash(uint[] table, uint seed, IList<byte> buffer, int start, int size)
        {
            var crc = seed;
            // Handles one 32-bit word per pass; at the end of the buffer, a tail shorter than four
            // bytes is zero-padded by GetUintFromByteArray.
            for (int i = start; i < start + size; i += 4)
            {
                var index = GetUintFromByteArray(buffer, i);
                crc = crc ^ index;
                // crc >> 28 takes the top 4 bits (0..15) as the table index, and the left shift
                // drops them; eight such steps consume all 32 bits of the word.
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
                crc = (crc << 4) ^ table[crc >> (32 - 4)];
            }

            return crc;
        }

        /// <summary>
        /// Bytes are packed little-endian and the loop returns once the buffer runs out, so {0x01,
        /// 0x02, 0x03} gives 0x00030201.
        /// </summary>
        private static uint GetUintFromByteArray(IList<byte> buffer, int startIndex)
        {
            uint accumulator = 0;
            // Buffer could be less than 4 bytes
            for (int i = 0, j = startIndex; i < 4; j++)
            {
                if (j < buffer.Count)
                {
                    accumulator += ((uint)buffer[j]) << (8 * i++);
                }
                else
                {
                    return accumulator;
                }
            }

            return accumulator;
        }

        private static byte[] UIntToBigEndianBytes(uint uint32)
        {
            byte[] result = BitConverter.GetBytes(uint32);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(result);
            }
            return result;
        }
    }
}
