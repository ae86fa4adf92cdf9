// Stand-in for an mmWave head, a device that is not here: it holds the images loaded into it.
namespace Keysight.IINA.mmWave
{
    public class MmWaveHead
    {
        public byte[] Firmware { get; set; }

        public byte[] FpgaImage { get; set; }
    }
}
