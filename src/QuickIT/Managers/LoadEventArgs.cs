using System;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// A Load handler puts the data it loaded in Data.
    /// </summary>
    public class LoadEventArgs : EventArgs
    {
        private object fData;

        public object Data
        {
            get { return this.fData; }
            set { this.fData = value; }
        }
    }
}
