// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) data that the camera utility sends while tethered.
using System;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Tether.Interface
{
	public partial class DSFTetherEventArgs : EventArgs
	{
		public DSFTetherEventArgs(JalletorEuCommandID commandID, string message)
		{
			CommandID = commandID;
			Message = message;
		}

		public JalletorEuCommandID CommandID { get; private set; }

		public string Message { get; private set; }
	}
}
