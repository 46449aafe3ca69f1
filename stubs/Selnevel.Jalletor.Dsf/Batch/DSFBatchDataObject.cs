// Stand-in for the engine's batch message (DSFBatchDataObject) that the App sends SaveBatch over
// DSFRemoteConnection.
using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dsf.Batch
{
	[DataContract]
	public class DSFBatchDataObject
	{
		/// <summary>What the message asks for.</summary>
		[DataMember]
		public DSFBatchDataObjectType ObjectType { get; set; }

		/// <summary>The batch script to run (see DSFBatchScriptFile).</summary>
		[DataMember]
		public string BatchScriptPath { get; set; }

		/// <summary>A recipe script that goes with the batch, or null.</summary>
		[DataMember]
		public string RecipeScriptPath { get; set; }

		/// <summary>Whether the progress window is shown.</summary>
		[DataMember]
		public bool ShowProgress { get; set; }

		/// <summary>An application that each finished file is handed to, or null.</summary>
		[DataMember]
		public string TransferAppPath { get; set; }
	}
}
