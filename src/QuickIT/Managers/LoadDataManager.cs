using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// Loads the pages' data: at once when asked, or queued and loaded in the background once the
    /// main window is shown.
    /// </summary>
    public class LoadDataManager
    {
        private readonly Queue<LoadRequest> fQueue = new Queue<LoadRequest>();
        private Thread fThread;
        private bool fStopped;

        /// <summary>
        /// Loads the request now, or queues it for Start. A request already queued is not queued
        /// twice.
        /// </summary>
        public void RefreshLoadRequest(LoadRequest aLoadRequest, bool aImmediately)
        {
            if (aImmediately)
            {
                aLoadRequest.PerformLoad();
                return;
            }

            lock (this.fQueue)
            {
                if (!this.fQueue.Contains(aLoadRequest))
                    this.fQueue.Enqueue(aLoadRequest);
            }
        }

        /// <summary>
        /// Loads the queued requests one after the other on a background thread.
        /// </summary>
        public void Start()
        {
            lock (this.fQueue)
            {
                this.fStopped = false;

                if (this.fThread != null)
                    return;

                this.fThread = new Thread(this.LoadQueuedRequests);
                this.fThread.IsBackground = true;
                this.fThread.Name = "LoadDataManager";
                this.fThread.Start();
            }
        }

        /// <summary>
        /// Drops the queued requests and stops the background loading after the current one.
        /// </summary>
        public void Clear()
        {
            lock (this.fQueue)
            {
                this.fQueue.Clear();
                this.fStopped = true;
            }
        }

        /// <summary>
        /// A request that fails stays unloaded, so its page loads it again when shown.
        /// </summary>
        private void LoadQueuedRequests()
        {
            while (true)
            {
                LoadRequest lLoadRequest;

                lock (this.fQueue)
                {
                    if (this.fStopped || this.fQueue.Count == 0)
                    {
                        this.fThread = null;
                        return;
                    }

                    lLoadRequest = this.fQueue.Dequeue();
                }

                try
                {
                    lLoadRequest.PerformLoad();
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex);
                }
            }
        }
    }
}
