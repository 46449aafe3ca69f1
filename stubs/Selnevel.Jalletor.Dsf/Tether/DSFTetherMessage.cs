// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) messages between its tether manager and the
// camera utility (stubs/CameraUtility stands in for that program), carried over loopback by the
// engine's remote connection (DSFRemoteConnection) under the names below.
using System.Runtime.Serialization;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Tether
{
	public enum DSFTetherMessageType
	{
		/// <summary>The utility has started and takes commands.</summary>
		WakeUp,
		/// <summary>A command of the App to the utility, with its parameter.</summary>
		Command,
		/// <summary>Data of the utility for the App.</summary>
		Data,
	}

	[DataContract]
	public class DSFTetherMessage
	{
		/// <summary>Port name and URL under which the tether manager serves the utility's messages.</summary>
		public const string ManagerPortName = "JalletorApp";
		public const string ManagerUrl = "JalletorTetherEvent";
		/// <summary>Port name and URL under which the camera utility serves the App's commands.</summary>
		public const string UtilityPortName = "CameraUtility";
		public const string UtilityUrl = "JalletorTetherCommand";

		public DSFTetherMessage(DSFTetherMessageType type, JalletorEuCommandID commandID, string text)
		{
			Type = type;
			CommandID = commandID;
			Text = text;
		}

		[DataMember]
		public DSFTetherMessageType Type { get; private set; }

		[DataMember]
		public JalletorEuCommandID CommandID { get; private set; }

		/// <summary>The command's parameter or the data (a file name rule, a folder, a file path).</summary>
		[DataMember]
		public string Text { get; private set; }
	}
}
