// Stand-in for the native policy engine's RSoP interop library (ObrotroRsopInteropLib): the component
// factory that holds filter evidence for a merge, and the helper that would read logged client-side RSoP
// data from WMI, which the stand-in cannot read.
using System;
using System.Collections.Generic;

namespace ObrotroRsopInteropLib
{
    /// <summary>The RSoP object as this library sees it; ScriptingLib's RSoP object implements it.</summary>
    public interface IGPFResultantSetOfPolicy
    {
    }

    public class ObrotroRSoPComponentFactoryClass : ScriptingLib.IGPFComponentFactory
    {
        /// <summary>Evidence by registry value name (case-insensitive); a merge reads it through the attributes.</summary>
        internal readonly Dictionary<string, object> Evidence = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Sets the evidence of that name; a later call replaces it.</summary>
        public void AddFilterEvidence(string name, object value)
        {
            Evidence[name] = value;
        }
    }

    public class RsopInteropHelperClass
    {
        /// <summary>Logged RSoP data is written by the native client-side extension; the stand-in cannot read it.</summary>
        public void LoadWmiStreamIntoDocument(string nameSpace, IGPFResultantSetOfPolicy rsop)
        {
            throw new NotSupportedException(
                "Logged RSoP data from " + nameSpace + " is written by the native policy engine and is not readable by its stand-in.");
        }
    }
}
