// Stand-in for the engine's batch event (DSFBatchEventArg) that SaveBatch sends back to the App
// over DSFRemoteConnection.
using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dsf.Batch
{
	[DataContract]
	public class DSFBatchEventArg
	{
		public enum BatchEventArgType
		{
			BatchStart,
			BatchEnd,
			RecipeUpdated,
		}

		public DSFBatchEventArg(BatchEventArgType type, string path)
		{
			EventType = type;
			ScriptPath = path;
		}

		/// <summary>What happened.</summary>
		[DataMember]
		public BatchEventArgType EventType { get; private set; }

		/// <summary>The script path of the batch it happened to.</summary>
		[DataMember]
		public string ScriptPath { get; private set; }
	}
}
