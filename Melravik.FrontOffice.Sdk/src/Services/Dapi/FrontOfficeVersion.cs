using System;
using System.Runtime.Serialization;

namespace Melravik.FrontOffice.Sdk.Services.Dapi
{
    /// <summary>
    /// This is returned by VersionService.GetFrontOfficeDatabaseVersion
    /// </summary>
    [Serializable]
    [DataContract(Name = "FrontOfficeVersion", Namespace = "http://directa.melravik.com/DirectaApi/")]
    public class FrontOfficeVersion
    {
        /// <summary>
        /// Gets or sets the assembly version.
        /// </summary>
        /// <value>
        /// The assembly version.
        /// </value>
        [DataMember(Order=1)]
        public string AssemblyVersion { get; set; }

        /// <summary>
        /// Gets or sets the database version.
        /// </summary>
        /// <value>
        /// The database version.
        /// </value>
        [DataMember(Order=2)]
        public string DatabaseVersion { get; set; }

        /// <summary>
        /// Gets the build date time.
        /// </summary>
        /// <returns></returns>
        public DateTime GetBuildDateTime()
        {
            // AssemblyVersion must hold at least major.minor, or the Version constructor throws.
            // Build counts days and Revision counts 2-second steps from the 2000-01-01 base.
            Version version = new Version(AssemblyVersion);
            // Build 100 and Revision 1800 give the base plus 100 days plus 3600 seconds, one hour
            // into the hundred-and-first day. TicksPerDay is a long, so the products are computed
            // as long.
            return new DateTime(2000, 1, 1)
                .Add(new TimeSpan(TimeSpan.TicksPerDay * version.Build))
                .Add(new TimeSpan(TimeSpan.TicksPerSecond * 2 * version.Revision)); // Data quantized at 2-second intervals
        }

        /// <summary>
        /// Determines whether is assembly version at least the specified major version.
        /// </summary>
        /// <param name="major">The major version.</param>
        /// <param name="minor">The minor version.</param>
        /// <returns>
        /// 	<c>true</c> if is assembly version at least the specified major version; otherwise, <c>false</c>.
        /// </returns>
        public bool IsAssemblyVersionAtLeast(int major, int minor)
        {
            // AssemblyVersion is parsed by the same rules as in GetBuildDateTime, and only Major
            // and Minor are compared.
            Version version = new Version( AssemblyVersion);
            // Minor decides only when the majors are equal. Against 8.2, asking for 8.3 gives
            // false and asking for 7.9 gives true.
            if ( major == version.Major)
                return minor <= version.Minor;
            return major <= version.Major;
        }

        /// <summary>
        /// Determines whether is assembly version at least the specified version.
        /// </summary>
        /// <param name="version">The version in string form, e.g. "8.3".</param>
        /// <returns></returns>
        public bool IsAssemblyVersionAtLeast(string version)
        {
            // Only the first two parts are used, so "8.3.1" is checked as 8.3. A null argument
            // throws here, before any format check.
            var parts = version.Split('.');
            // A bare major such as "8" is rejected rather than treated as 8.0.
            if (parts.Length <= 1)
            {
                throw new FormatException(
                    "GetFrontOfficeVersion must specify a major and minor version, e.g. 8.3, you supplied '{0}'"
                    .FormatValue(version));
            }
            int major, minor;
            // Format failures from int.Parse are rethrown with the supplied text. Any other
            // exception from it passes through unchanged.
            try
            {
                major = int.Parse(parts[0]);
                minor = int.Parse(parts[1]);
            }
            catch (FormatException)
            {
                throw new FormatException(
                    "GetFrontOfficeVersion must specify a major and minor version as ints, e.g. 8.3, you supplied '{0}'"
                    .FormatValue(version));
            }
            return IsAssemblyVersionAtLeast(major, minor);
        }

    }
}
