/*
 * Holds a memory map as a list of blocks; the main window saves the read-back profile and
 * coefficient maps only when either has a block, otherwise the loaded ones.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// A memory map: a list of blocks.
    /// </summary>
    public class cMemoryMap
    {
        private List<cMemoryMapBlock> dMemoryMapBlocks = new List<cMemoryMapBlock>();

        public List<cMemoryMapBlock> MemoryMapBlocks
        {
            get { return dMemoryMapBlocks; }
            set { dMemoryMapBlocks = value; }
        }

        public void Clear()
        {
            dMemoryMapBlocks.Clear();
        }

    }
}
