using System;

namespace Configuration
{
    /// <summary>
    /// Layout of the main counter grid.
    /// </summary>
    [Serializable]
    public class MainCounterConfig
    {
        public int col_width = 120;
        public int decimal_places = 2;

        public MainCounterConfig Clone()
        {
            return (MainCounterConfig)this.MemberwiseClone();
        }
    }
}
