// Stand-in for the Crestron processor's file access (Crestron.SimplSharp.CrestronIO), which can't be had here.
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Crestron.SimplSharp.CrestronIO
{
    public static class Directory
    {
        /// <summary>The folder of the program's assembly.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetApplicationDirectory()
        {
            return System.IO.Path.GetDirectoryName(Assembly.GetCallingAssembly().Location);
        }
    }

    public static class Path
    {
        public static readonly char DirectorySeparatorChar = System.IO.Path.DirectorySeparatorChar;
    }
}
