/*
 * Reads this assembly's name, version, company and file timestamp into static fields, which are
 * filled in declaration order on first use of the class.
 */
using System.Reflection;

namespace BradaVex
{
    /// <summary>
    /// Names and version of this library, read from the assembly once.
    /// </summary>
    public static class Meta
    {
        /// <summary>
        /// This field must stay first, because the initializers below run in textual order and read
        /// it.
        /// </summary>
        private static readonly Assembly _assembly = typeof(Meta).Assembly;

        public static readonly string DLL_NAME = _assembly.GetName().Name;
        public static readonly string DLL_VERSION = _assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? _assembly.GetName().Version.ToString();
        public static readonly string DLL_BUILD_DATETIME = File.GetLastWriteTime(_assembly.Location).ToString("yyyy-MM-dd HH:mm");
        public static readonly string COMPANY_NAME = _assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
        public static readonly string LibFullName = _assembly.FullName;
    }
}
