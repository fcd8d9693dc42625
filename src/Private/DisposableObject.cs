using System;

namespace Daldevel.Private
{
    /// <summary>
    /// Base of the objects that hold native resources; subclasses free them in Dispose(bool).
    /// </summary>
    public class DisposableObject : IDisposable
    {
        private bool fDisposed;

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
            this.fDisposed = true;
        }

        protected bool IsNullPtr(IntPtr aPointer)
        {
            return aPointer == IntPtr.Zero;
        }

        public bool IsDisposed
        {
            get { return this.fDisposed; }
        }
    }
}
