/*
 * Counts the set bits in a 32-bit value by summing bit pairs, then nibbles, then bytes; 0b1011
 * gives 3.
 */
namespace Repeat.Core.Utility
{
    public static class Common
    {
        public static int PopulationCount (uint value) {
            value -= (value >> 1) & 0x55555555;
            value = (value & 0x33333333) + ((value >> 2) & 0x33333333);
            value = (((value + (value >> 4)) & 0xF0F0F0F) * 0x1010101) >> 24;
            return (int)value;
        }
    }
}
