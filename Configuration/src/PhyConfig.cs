using System;
using System.Collections.Generic;
using BrineTia;

namespace Configuration
{
    /// <summary>
    /// The PHY register values of a port as last read from or written to the device, by register
    /// and shadow register address.
    /// </summary>
    [Serializable]
    public class PhyConfig : ConfigBase
    {
        public SortedDictionary<uint, ushort> registers = new SortedDictionary<uint, ushort>();

        private static uint Key(ushort reg_addr, ushort shadow_reg_addr)
        {
            return ((uint)shadow_reg_addr << 16) | reg_addr;
        }


        public PhyConfig Clone()
        {
            PhyConfig c = (PhyConfig)this.MemberwiseClone();
            c.registers = new SortedDictionary<uint, ushort>(registers);
            return c;
        }

        public override void SetToDefault(PortProperty property)
        {
            dirty = true;
            registers.Clear();
        }

        /// <summary>Keeps the addr_num register values of a read report.</summary>
        public void SetRegValueByReport(MultiPHY_Data_T report, Property_PhyRegister property)
        {
            for (int i = 0; report.data != null && i < report.addr_num && i < report.data.Length; i++)
                registers[Key(report.data[i].reg_addr, report.data[i].shadow_reg_addr)] = report.data[i].value;
        }

        /// <summary>Keeps the values being written to the device.</summary>
        public void SetRegValueByNSConfig(RMModule_WRITEPHY_T[] data, Property_PhyRegister property)
        {
            foreach (RMModule_WRITEPHY_T w in data)
                registers[Key(w.reg_addr, w.shadow_reg_addr)] = w.phy_data;
        }
    }
}
