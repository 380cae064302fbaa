using System.Runtime.CompilerServices;

// 005 shows the images of CommonUse.Properties.Resources.
[assembly: InternalsVisibleTo("CommonUse.Spread9")]
