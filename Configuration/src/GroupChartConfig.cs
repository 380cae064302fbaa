/*
 * Holds the X and Y axis settings of a group chart: a scale mode per axis and numeric limits for
 * each. SetToDefault restores the defaults, and Clone carries the settings over field by field.
 */
using System;
using CommonUse;
using BrineTia;

namespace Configuration
{
    [System.Serializable]
    public class GroupChartConfig
    {
        const int MAJOR_VERSION = 1;
        const int MINOR_VERSION = 0;

        private System.Version version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

        public const double XAXIS_MAX_SCALE_UNDER_AUTO = 600;
        public const double XAXIS_MAX_SCALE_UNDER_DYNAMIC = 600;
        /// <summary>
        /// This is 604800, seven days counted in seconds.
        /// </summary>
        public const double XAXIS_MAX_SCALE_UNDER_STATIC = (7 * 24 * 3600);


        public enum ScaleMode
        {
            Auto = 0,
            Fix = 1
        }
        
        public ScaleMode X_Axis_ScaleMode;
        public ScaleMode Y_Axis_ScaleMode;
        public int X_Axis_Min = 0;
        /// <summary>
        /// These initial values match what SetToDefault assigns: X runs from 0 to 600 and Y from 0
        /// to 1200.
        /// </summary>
        public int X_Axis_Max = (int)GroupChartConfig.XAXIS_MAX_SCALE_UNDER_AUTO; 
        public double Y_Axis_Min = 0;
        public double Y_Axis_Max = 1200;

        public GroupChartConfig Clone()
        {
            // A fresh instance is filled field by field. The version is copied as well, so a later
            // Compatibility_Process on the clone sees the same saved version.
            GroupChartConfig clone = new GroupChartConfig();

            clone.version = this.version;
            clone.X_Axis_ScaleMode = this.X_Axis_ScaleMode;
            clone.Y_Axis_ScaleMode = this.Y_Axis_ScaleMode;
            clone.X_Axis_Min = this.X_Axis_Min;
            clone.X_Axis_Max = this.X_Axis_Max;
            clone.Y_Axis_Min = this.Y_Axis_Min;
            clone.Y_Axis_Max = this.Y_Axis_Max;

            return clone;
        }

        public void SetToDefault()
        {
            this.X_Axis_ScaleMode = GroupChartConfig.ScaleMode.Auto;
            this.Y_Axis_ScaleMode = GroupChartConfig.ScaleMode.Auto;
            this.X_Axis_Min = 0;
            this.X_Axis_Max = (int)GroupChartConfig.XAXIS_MAX_SCALE_UNDER_AUTO;
            this.Y_Axis_Min = 0;
            this.Y_Axis_Max = 1200;
        }

        public void Compatibility_Process()
        {
            // The saved version is captured before it is replaced by 1.0. Any version string not
            // matched below also falls through with the data unchanged.
            string ver = this.version.ToString();

            this.version = new System.Version(MAJOR_VERSION, MINOR_VERSION);

            if (ver == "1.0")
            {
                // 1.0 => 1.0
                return;
            }

            if (ver == "2.0")
            {
                // 2.0 => 1.0
                return;
            }

            if (ver == "3.0")
            {
                // 3.0 => 1.0
                return;
            }
        }
    }
}
