/*
 * Computes a 16-bit CRC over a byte array, taking each byte's bits most significant first. It uses
 * polynomial 0x1021, starts at 0xFFFF and applies no final XOR; an empty array gives 0xFFFF.
 */
using System;

namespace Weighing.BLL
{
    public static class CRC16
    {
        public static int Crc16_ccitt_false(byte[] bytes)
        {
            int crc = 0xFFFF;          //init
            int poly = 0x1021;
            for (int k = 0; k < bytes.Length; k++)
            {
                Byte b = bytes[k];
                for (int i = 0; i < 8; i++)
                {
                    bool bit = ((b >> (7 - i) & 1) == 1);
                    bool c15 = ((crc >> 15 & 1) == 1);
                    // crc is an int, so shifting lets bits build up above bit 15. Only bit 15 is
                    // tested on each round, and the mask after the loop keeps the low 16 bits.
                    crc <<= 1;
                    if (c15 ^ bit)
                    {
                        crc ^= poly;
                    }
                }
            }

            crc &= 0xffff;
            return crc;
        }
    }
}
