/*
 * Base for command-line options that answer to one or more switch names. A caller asks IsSwitch
 * whether a token names this option, then passes the option's parameter to the subclass's Process.
 */
using System;

namespace Daldevel.Utils.CommandLine
{
	public abstract class BaseCommandLineOption 
	{
		//Attributes
		#region Fields

		private string[] fSwitchs = new string[] { "" };

		#endregion

        //Constructor(s)
        #region Constructor(es)

        protected BaseCommandLineOption(string aSwitch)
		{
			this.fSwitchs = new string[] { aSwitch };
		}

		protected BaseCommandLineOption(string[] aSwitchs)
		{
			this.fSwitchs = aSwitchs;
		}

		#endregion
        
        //Base Functions
        #region Base Functions

        public virtual bool IsSwitch(string aSwitch)
        {
            foreach (string aSwitchItem in this.fSwitchs)
            {
                // The comparison ignores case under the invariant culture, so "HELP" matches a
                // switch "help". A null argument matches nothing.
                if (aSwitchItem.Equals(aSwitch,StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }

            return false;
        }
		
		#endregion

        //Public Functions
        #region Public Functions

        public abstract bool Process(string aParam);

        #endregion

        //Public Properties
        #region Public Properties

        public string[] Switchs
		{
			get { return this.fSwitchs; }
		}

		public string Switch
		{
			get 
			{
				// The first entry counts as the primary name. A null or empty list gives null.
				if ((this.fSwitchs == null) || (this.fSwitchs.Length == 0))
					return null;
				else
					return this.fSwitchs[0];
			}
		}
        
		#endregion
	}
}
