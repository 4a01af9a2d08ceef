/*
 * Owns an unmanaged UserProfileInternal block, which is freed with Marshal.FreeHGlobal when the
 * profile is disposed.
 */
using System;
using System.Runtime.InteropServices;

namespace Applications.Core.Interop.Windows
{
    public unsafe partial class UserProfile : IDisposable
    {
        /// <summary>
        /// Null until assigned; any block stored here must come from Marshal.AllocHGlobal to match
        /// the free.
        /// </summary>
        UserProfileInternal* _userProfileInternal;
        public UserProfile()
        {
            _userProfileInternal = null;
        }

        void ReleaseProfile()
        {
            if (null != _userProfileInternal)
            {
                Marshal.FreeHGlobal((IntPtr)_userProfileInternal);
                // Clearing the pointer makes repeated Dispose calls skip the free.
                _userProfileInternal = null;
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ReleaseProfile();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
