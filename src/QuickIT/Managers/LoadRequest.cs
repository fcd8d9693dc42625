using System;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The data a manager loads through its Load handler, and how current it is: DataLoaded once
    /// loaded, DataIsUptoDate once the manager took the data in, UIIsUptoDate once its page
    /// shows it.
    /// </summary>
    public class LoadRequest
    {
        private object fData;
        private bool fDataLoaded;
        private bool fDataIsUptoDate;
        private bool fUIIsUptoDate;

        public event EventHandler<LoadEventArgs> Load;

        /// <summary>
        /// Runs the Load handler and keeps its data, which is then new to the manager and the
        /// page. One load at a time: a load on another thread is waited for.
        /// </summary>
        public void PerformLoad()
        {
            lock (this)
            {
                LoadEventArgs lArgs = new LoadEventArgs();

                if (this.Load != null)
                    this.Load(this, lArgs);

                this.fData = lArgs.Data;
                this.fDataIsUptoDate = false;
                this.fUIIsUptoDate = false;
                this.fDataLoaded = true;
            }
        }

        public object Data
        {
            get { return this.fData; }
            set { this.fData = value; }
        }

        public bool DataLoaded
        {
            get { return this.fDataLoaded; }
            set { this.fDataLoaded = value; }
        }

        public bool DataIsUptoDate
        {
            get { return this.fDataIsUptoDate; }
            set { this.fDataIsUptoDate = value; }
        }

        public bool UIIsUptoDate
        {
            get { return this.fUIIsUptoDate; }
            set { this.fUIIsUptoDate = value; }
        }
    }
}
