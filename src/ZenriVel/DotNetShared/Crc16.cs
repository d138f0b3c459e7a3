/*
 * Computes CRC-16 checksums: the constructor builds a 256-entry lookup table once, and
 * ComputeChecksum folds each byte through it from zero, so an empty sequence gives 0.
 */
namespace ZenriVel.DotNetShared;

/// <summary>CRC-16/ARC (polynomial 0x8005, reflected, initial value 0).</summary>
public class Crc16
{
    /// <summary>
    /// This is 0x8005 with its 16 bits reversed, because the reflected algorithm shifts right.
    /// </summary>
    private const ushort Polynomial = 0xA001;
    private readonly ushort[] table = new ushort[256];

    public Crc16()
    {
        for (ushort i = 0; i < table.Length; ++i)
        {
            ushort value = 0;
            var temp = i;
            for (byte j = 0; j < 8; ++j)
            {
                value = ((value ^ temp) & 0x0001) != 0 ? (ushort)((value >> 1) ^ Polynomial) : (ushort)(value >> 1);
                temp >>= 1;
            }
            table[i] = value;
        }
    }

    public ushort ComputeChecksum(IEnumerable<byte> bytes)
    {
        ushort crc = 0;
        foreach (var b in bytes)
        {
            // The low byte of crc XORed with the input byte picks the table entry.
            var index = (byte)(crc ^ b);
            crc = (ushort)((crc >> 8) ^ table[index]);
        }
        return crc;
    }
}
