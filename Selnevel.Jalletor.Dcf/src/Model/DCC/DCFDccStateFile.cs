/*
 * Holds the login flag, the counters and the per-file states, and reads and writes them as one
 * JSON file with DataContractJsonSerializer. Load and Save swallow every failure: Load returns
 * null, and Save returns without any signal.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    [DataContract]
    public class DCFDccStateFile
    {
        [DataMember(Name = "is_logged_in")]
        public bool IsLoggedIn { get; set; }
        [DataMember(Name = "last_updated_date_time")]
        public string LastUpdatedDateTime { get; set; }
        /// <summary>
        /// The -1 value applies only to instances made with new. Load skips initializers, so a file
        /// without available reads back 0, and likewise for the other counters.
        /// </summary>
        [DataMember(Name = "available")]
        public int Available { get; set; } = -1;
        [DataMember(Name = "requested")]
        public int Requested { get; set; } = -1;
        [DataMember(Name = "downloaded")]
        public int Downloaded { get; set; } = -1;
        [DataMember(Name = "states")]
        public DCFDccState[] States { get; set; }

        public static DCFDccStateFile Load(string filePath)
        {
            if (filePath == null)
            {
                return null;
            }
            else if (!File.Exists(filePath))
            {
                return null;
            }

            try
            {
                // A failed open, malformed JSON or a root of another type all end in null, through
                // the catch or through the as cast.
                using (var stream = new FileStream(filePath, FileMode.Open))
                {
                    var result = new DataContractJsonSerializer(typeof(DCFDccStateFile)).ReadObject(stream);
                    return (result as DCFDccStateFile);
                }
            }
            catch
            {
                return null;
            }
        }

        public static void Save(DCFDccStateFile stateFile, string filePath)
        {
            if (stateFile == null)
            {
                return;
            }
            else if (filePath == null)
            {
                return;
            }

            try
            {
                // FileMode.Create replaces any existing file, so each save rewrites the whole
                // state.
                using (var stream = new FileStream(filePath, FileMode.Create))
                {
                    new DataContractJsonSerializer(typeof(DCFDccStateFile)).WriteObject(stream, stateFile);
                }
            }
            catch
            {
            }
        }
    }
}
