/*
 * Entry in the state file that pairs an uploaded file path and its developed file path with the
 * image_id. IsCanceled has no DataMember, so DCFDccStateFile.Save never writes it and a loaded
 * entry reads false.
 */
using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    [DataContract]
    public class DCFDccState
    {
        [DataMember(Name = "upload_file_path")]
        public string UploadFilePath { get; private set; }
        [DataMember(Name = "image_id")]
        public string ImageID { get; set; }
        [DataMember(Name = "developed_file_path")]
        public string DevelopedFilePath { get; private set; }
        public bool IsCanceled { get; set; }

        public DCFDccState(string uploadFilePath, string developedFilePath)
        {
            this.UploadFilePath = uploadFilePath;
            this.DevelopedFilePath = developedFilePath;
        }
    }
}
