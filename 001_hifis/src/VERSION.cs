using System;
using System.Reflection;

namespace HIFIS.VERSION {
  // 65535.65535.65535.65535 is max version
  //
  // AssemblyInfo.cs *must* contain the Major/Minor/Build/Revision:
  //    [assembly: AssemblyVersion("1.0.*")]

  public class HifisVersion {

    /// returns the version of the assembly
    ///
    public static Version _GetVersion() {
        // Returns the version of whichever assembly called this method; calls routed through
        // String or DateTime get this assembly's version.
        return Assembly.GetCallingAssembly().GetName().Version;
    }

    /// returns a string of the version. Default = 4 entries (Major.Minor.Build.Revision)
    /// Example: String(3) returns "1.0.2432"
    public static string String(int fieldCount = 4) {
        // Throws if fieldCount is outside 0 to 4.
        return _GetVersion().ToString(fieldCount);
    }

    /// returns the fixed build label of this hifis version
    ///
    public static string TempBuild() {
        return "4.0.60.2.1";
    }
    
    /// furthest back database version this hifis version can connect to
    ///
    public static string MinDBVersion() {
        return "60.0.38";
    }

    /// current database version this hifis version requires
    ///
    public static string MaxDBVersion() {
        return "60.1.0";
    }

    /// returns the date
    /// new DateTime(2000,1,1) is the base date, which is where this auto-increment starts at (1.0.0)
    public static DateTime DateTime() {
      Version version = _GetVersion();
      // Revision holds half the seconds since midnight, since 86400 seconds do not fit in 65535.
      // Example: Build 3, Revision 1800 gives 4 January 2000 01:00:00.
      return(new System.DateTime(2000, 1, 1)
        .Add(new TimeSpan(TimeSpan.TicksPerDay * version.Build + // days since 1 January 2000
            2 * TimeSpan.TicksPerSecond * version.Revision))); // seconds since midnight, (multiply by 2)
    }
  }
}
