// Stand-in for the driver of the mmWave heads' control unit (CIU), a device that is not here: the
// open unit keeps its heads in memory, and an update loads the whole image file into the head.
using System;
using System.Collections.Generic;
using System.IO;
using Keysight.IINA.mmWave;

namespace Glen
{
    public class CiuHeadWrapper
    {
        private Dictionary<int, MmWaveHead> heads;

        public void OpenCiu()
        {
            heads = new Dictionary<int, MmWaveHead>();
        }

        public void UpdateFw(int id, string file)
        {
            GetHead(id).Firmware = File.ReadAllBytes(file);
        }

        public void UpdateFpga(int id, string file)
        {
            GetHead(id).FpgaImage = File.ReadAllBytes(file);
        }

        private MmWaveHead GetHead(int id)
        {
            if (heads == null)
            {
                throw new InvalidOperationException("The CIU is not open");
            }
            if (!heads.TryGetValue(id, out var head))
            {
                head = new MmWaveHead();
                heads.Add(id, head);
            }
            return head;
        }
    }
}
