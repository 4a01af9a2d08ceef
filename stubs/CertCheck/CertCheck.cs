// Stand-in for CertCheckLib, the native certificate-check library. Its check always refuses.
using System.Runtime.InteropServices;

namespace CertCheckLib
{
    /// <summary>
    /// A native checker object: create allocates it, Destruct ends it, delete frees its memory.
    /// </summary>
    public unsafe struct CertCheck
    {
        public static CertCheck* create()
        {
            return (CertCheck*)NativeMemory.AllocZeroed((nuint)sizeof(CertCheck));
        }

        /// <summary>
        /// No digital certificate is found valid here.
        /// </summary>
        public static bool check(CertCheck* certCheck)
        {
            return false;
        }

        public static void Destruct(CertCheck* certCheck)
        {
        }

        public static void delete(CertCheck* certCheck)
        {
            NativeMemory.Free(certCheck);
        }
    }
}
