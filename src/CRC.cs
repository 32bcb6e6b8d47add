/*
 * Computes an MSB-first CRC with the 32-bit polynomial 0x04C11DB7, one 32-bit word or one byte per
 * step, with no reflection or final XOR. Callers supply the starting value and chain results
 * through crc_buffer.
 */
namespace DrasaNex
{
    using System;

    internal class CRC
    {

        public static class CRC32
        {
            /// <summary>
            /// XORs the word into the register, then shifts 32 times, XORing in the polynomial
            /// whenever the bit shifted out is 1.
            /// </summary>
            public static UInt32 crc_word(uint crc, uint word)
            {
                crc ^= word;
                for (int i = 0; i < 32; i++)
                {
                    if ((crc & 0x80000000) != 0)
                    {
                        crc = (crc << 1) ^ 0x04C11DB7;
                    }
                    else
                    {
                        crc = crc << 1;
                    }
                }
                return crc;
            }

            public static uint crc_buffer (uint initial_value, uint[] buffer)
            {
                // An empty buffer returns initial_value unchanged.
                for (int i = 0; i < buffer.Length; i++)
                {
                    initial_value = crc_word (initial_value, buffer[i]);
                }
                return initial_value;

            }

        }

        public static class CRC8
        {
            public static UInt32 crc_word(uint crc, byte word)
            {
                // The byte enters the top 8 bits, so feeding a word's four bytes most significant
                // first gives the same result as CRC32.crc_word on that word.
                crc ^= (uint)word<<24;
                for (int i = 0; i < 8; i++) // 8 bits per byte
                {
                    if ((crc & 0x80000000) != 0)
                    {
                        crc = (crc << 1) ^ 0x04C11DB7;
                    }
                    else
                    {
                        crc = crc << 1;
                    }
                }
                return crc;
            }

            public static uint crc_buffer(uint initial_value, byte[] buffer)
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    initial_value = crc_word(initial_value, buffer[i]);
                }
                return initial_value;

            }
        }
    }
}
