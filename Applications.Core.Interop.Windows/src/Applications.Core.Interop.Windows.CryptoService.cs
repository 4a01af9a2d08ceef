/*
 * Follows the standard dispose pattern: Dispose calls Dispose(true), which routes to
 * ReleaseResources, then suppresses finalization.
 */
using System;

namespace Applications.Core.Interop.Windows
{
    public unsafe class CryptoService : IDisposable
    {
        public CryptoService()
        {

        }

        private void ReleaseResources()
        {
        }

        /// <summary>
        /// Resources are released only when this is called with disposing set to true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
