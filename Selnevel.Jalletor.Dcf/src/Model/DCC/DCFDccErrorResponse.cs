/*
 * Error replies for the DCC requests. DCFDccErrorResponse sets Result to error and carries the
 * code and message. Each subclass fixes the request name (upload, develop, develop_cancel,
 * upload&develop) and adds the image fields for that request. Every parameterless constructor
 * fills the string fields with their own JSON key names. The base class's default request is
 * unknown.
 */
using System.Runtime.Serialization;

namespace Selnevel.Jalletor.Dcf.Model.DCC
{
    [DataContract]
    public class DCFDccErrorResponse : DCFDccResponse
    {
        [DataMember(Name = "error_code")]
        public string ErrorCode { get; private set; }
        [DataMember(Name = "error_message")]
        public string ErrorMessage { get; private set; }

        /// <summary>
        /// DataContractJsonSerializer does not run constructors when reading, so the key-name
        /// values and the error Result set here apply only to objects built in code.
        /// </summary>
        public DCFDccErrorResponse() : this("unknown", "code", "message")
        {
        }

        /// <summary>
        /// The request name goes straight to the base constructor; each subclass passes a fixed
        /// name here instead of taking one from its callers.
        /// </summary>
        public DCFDccErrorResponse(string request, string errorCode, string errorMessage) : base(request)
        {
            // This runs after the base constructor, so a reply built in code carries error as its
            // Result whatever the base constructor assigned.
            this.Result = "error";
            this.ErrorCode = errorCode;
            this.ErrorMessage = errorMessage;
        }
    }

    [DataContract]
    public class DCFDccUploadErrorResponse : DCFDccErrorResponse
    {
        [DataMember(Name = "image_path")]
        public string ImagePath { get; private set; }

        public DCFDccUploadErrorResponse() : this("image_path", "code", "message")
        {
        }

        /// <summary>
        /// Only the image path identifies the failed upload; unlike the develop errors, this type
        /// has no image_id member.
        /// </summary>
        public DCFDccUploadErrorResponse(string imagePath, string errorCode, string errorMessage) : base("upload", errorCode, errorMessage)
        {
            this.ImagePath = imagePath;
        }
    }

    [DataContract]
    public class DCFDccDevelopErrorResponse : DCFDccErrorResponse
    {
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }
        [DataMember(Name = "image_path")]
        public string ImagePath { get; private set; }

        public DCFDccDevelopErrorResponse() : this("image_id", "image_path", "code", "message")
        {
        }

        /// <summary>
        /// A develop error names the image both by image_id and by path, each serialized under its
        /// own key.
        /// </summary>
        public DCFDccDevelopErrorResponse(string imageID, string imagePath, string errorCode, string errorMessage) : base("develop", errorCode, errorMessage)
        {
            this.ImageID = imageID;
            this.ImagePath = imagePath;
        }
    }

    [DataContract]
    public class DCFDccDevelopCancelErrorResponse : DCFDccErrorResponse
    {
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }

        public DCFDccDevelopCancelErrorResponse() : this("image_id", "code", "message")
        {
        }

        public DCFDccDevelopCancelErrorResponse(string imageID, string errorCode, string errorMessage) : base("develop_cancel", errorCode, errorMessage)
        {
            this.ImageID = imageID;
        }
    }

    [DataContract]
    public class DCFDccUploadAndDevelopErrorResponse : DCFDccErrorResponse
    {
        /// <summary>
        /// Status is serialized next to error_code and error_message and is kept exactly as the
        /// caller passed it.
        /// </summary>
        [DataMember(Name = "status")]
        public string Status { get; private set; }
        [DataMember(Name = "image_id")]
        public string ImageID { get; private set; }
        [DataMember(Name = "source_image_path")]
        public string SourceImagePath { get; private set; }
        [DataMember(Name = "dest_image_path")]
        public string DestImagePath { get; private set; }

        public DCFDccUploadAndDevelopErrorResponse() : this("status", "image_id", "source_image_path", "dest_image_path", "code", "message")
        {
        }

        /// <summary>
        /// The request name upload&amp;develop is the same one DCFDccUploadAndDevelopResponse uses,
        /// so success and error replies for that request share one request value.
        /// </summary>
        public DCFDccUploadAndDevelopErrorResponse(string status, string imageID, string sourceImagePath, string destImagePath, string errorCode, string errorMessage) : base("upload&develop", errorCode, errorMessage)
        {
            this.Status = status;
            this.ImageID = imageID;
            this.SourceImagePath = sourceImagePath;
            this.DestImagePath = destImagePath;
        }
    }
}
