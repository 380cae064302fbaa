namespace CommonUse
{
    public class Version
    {
        /// <summary>Build date shown beside the program version (the date the About boxes state).</summary>
        public class VersionBuildDate
        {
            public static int year = 2025;
            public static int month = 4;
            public static int day = 1;
        }
    }
}
