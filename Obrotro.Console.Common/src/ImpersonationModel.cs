/*
 * Lets a using block end an impersonation: Dispose undoes and releases the held context.
 */
using System;
using System.Security.Principal;

namespace Obrotro.Console.Common
{
    /// <summary>
    /// A running impersonation; Dispose returns to the original identity.
    /// </summary>
    public class ImpersonationModel : IDisposable
    {
        private WindowsImpersonationContext _context;

        public ImpersonationModel(WindowsImpersonationContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            if (_context != null)
            {
                _context.Undo();
                _context.Dispose();
                // Clearing the field makes any later Dispose call do nothing.
                _context = null;
            }
        }
    }
}
