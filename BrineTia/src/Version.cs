/*
 * Holds a major.minor.build version, formats it as text like "v1.2b003", and compares versions by
 * packing them into one 32-bit number.
 */
using System;

namespace BrineTia
{
    public class Version : IComparable
    {
        public Version()
        {
            this.Major = 0;
            this.Minor = 0;
            this.Build = 0;
        }
        
        public Version(int major, int minor, int build)
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
        }
        
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }

        /// <summary>
        /// Gives "n/a" for (0xF, 0xF, 0xFF) or when major or build is out of range, and minor is
        /// not checked; otherwise (1, 2, 3) becomes "v1.2b003".
        /// </summary>
        public static string GenString(int major, int minor, int build)
        {
            if (major == 0xF && minor == 0xF && build == 0xFF) 
                return "n/a";        //corresponds to FE stuff.

            if (major > 0xF || build > 0xFF) 
                return "n/a";

            return String.Format("v{0}.{1}b{2:D3}", major, minor, build);
        }

        /// <summary>
        /// High and low bytes are printed side by side in decimal: 0x0102 gives "MP12".
        /// </summary>
        public static string GenPCBString(ushort PCBVersion)
        {
            return String.Format("MP{0}{1}", ((PCBVersion >> 8) & 0xFF), (PCBVersion & 0xFF)); 
        }

        public override string ToString()
        {
            return String.Format("v{0}.{1}b{2:D3}", Major, Minor, Build);
        }

        /// <summary>
        /// Major fills the top byte, minor the next, and build the low 16 bits: 1.2.3 packs to
        /// 0x01020003.
        /// </summary>
        public UInt32 ToUInt32()
        {
            return (UInt32)(((Major << 24) & 0xFF000000) | ((Minor << 16) & 0x00FF0000) | ((Build) & 0x0000FFFF));
        }

        /// <summary>
        /// Uses the same rules as the "n/a" cases in GenString.
        /// </summary>
        public bool VersionIsValid
        {
            get {
                if (this.Major == 0xF && this.Minor == 0xF && this.Build == 0xFF) 
                    return false;        //corresponds to FE stuff.

                if (this.Major > 0xF || this.Build > 0xFF) 
                    return false;

                return true;
            }
        }

        #region IComparable Members

        /// <summary>
        /// Orders by ToUInt32, so major outranks minor and minor outranks build.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                Version other = obj as Version;
                if (this.ToUInt32() < other.ToUInt32()) return -1;
                if (this.ToUInt32() == other.ToUInt32()) return 0;
                if (this.ToUInt32() > other.ToUInt32()) return 1;

                return 0;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion
    }
}
