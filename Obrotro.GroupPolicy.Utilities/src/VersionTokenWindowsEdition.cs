/*
 * Holds a Windows edition as MultiSession, SingleSession or Both, built from a one-letter code or
 * from the enum value. Both acts as a wildcard when two editions are compared.
 */
namespace Obrotro.GroupPolicy.Utilities
{
    public class VersionTokenWindowsEdition
    {
        readonly WindowsEditionType _type;

        public VersionTokenWindowsEdition(string name)
        {
            // Matching is exact and case-sensitive: any other string, including empty, yields
            // Both, and a null name throws.
            if (name.Equals("M"))
            {
                _type = WindowsEditionType.MultiSession;
            }
            else if (name.Equals("S"))
            {
                _type = WindowsEditionType.SingleSession;
            }
            else
            {
                _type = WindowsEditionType.Both;
            }
        }

        public VersionTokenWindowsEdition(WindowsEditionType type)
        {
            _type = type;
        }

        public WindowsEditionType Type
        {
            get { return _type; }
        }

        public string ShortName
        {
            get
            {                
                if (_type.Equals(WindowsEditionType.MultiSession))
                {
                    return "MS";
                }
                else if (_type.Equals(WindowsEditionType.SingleSession))
                {
                    return "SS";
                }

                return "BS";
            }
        }

        /// <summary>
        /// Both on either side matches anything, so SingleSession against Both is true while
        /// SingleSession against MultiSession is false; a null obj throws.
        /// </summary>
        public bool Equals(VersionTokenWindowsEdition obj)
        {
            if (_type.Equals(WindowsEditionType.Both) || obj.Type.Equals(WindowsEditionType.Both))
                return true;

            return _type.Equals(obj.Type);            
        }
    }
}
