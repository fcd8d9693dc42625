using System;

namespace Daldevel.Private
{
    /// <summary>
    /// Base of the objects that hold native resources; subclasses free them in Dispose(bool).
    /// </summary>
    public class DisposableObject : IDisposable
    {
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Overrides call the base first, then release their own resources.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
        }

        protected bool IsNullPtr(IntPtr aPointer)
        {
            return aPointer == IntPtr.Zero;
        }
    }
}
