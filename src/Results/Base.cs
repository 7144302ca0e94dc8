/*
 * Result base whose Version defaults to the DLL version and build time, joined by " - ".
 */
using System;

namespace BradaVex.Results
{
    public abstract class Base
    {
        public String Version { get; set; } = String.Join(" - ", Meta.DLL_VERSION, Meta.DLL_BUILD_DATETIME);

        protected Base()
        {
        }
    }
}
