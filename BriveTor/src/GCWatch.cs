using System;

namespace BriveTor
{
    /// <summary>
    /// Used to check whether an object has been collected; the weak reference does not keep the
    /// object alive.
    /// </summary>
    public struct GCWatch
    {
        private readonly WeakReference _reference;

        public GCWatch(object value)
        {
            // false means the reference stops tracking the object at collection, before any
            // finalizer runs.
            _reference = new WeakReference(value, false);
        }

        /// <summary>
        /// Force GC.
        /// Check if we can any more or not.
        /// If no, someone has references.
        /// If yes, it was cleaned up by GC.
        /// </summary>
        /// <returns>True, if object was cleaned up.</returns>
        public bool IsEligibleForGC()
        {
            if (!_reference.IsAlive)
            {
                return true;
            }

            // Collecting, waiting for finalizers, then collecting again also frees objects that
            // only finalizers were keeping alive. Blocking and costly, so meant for diagnostics.
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true);
            GC.WaitForPendingFinalizers();
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced, true);

            return !_reference.IsAlive;
        }
    }
}
