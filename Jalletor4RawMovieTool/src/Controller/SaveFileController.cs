/*
 * Holds the settings for saving images from a movie (resolution and size unit, JPEG quality,
 * output folder and type, aspect, ICC profile, Exif level and an optional new size) together with
 * the owning form and movie controller. Instances come from Create, which returns null when no
 * movie controller is given, so callers must check the result.
 */
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.Dcf.Controller;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Common.Utility;

namespace Jalletor4RawMovieTool.Controller
{
    internal class SaveFileController
    {
        public int SaveImageResolution { get; set; }
        /// <summary>
        /// Defaults to EDITING_COMMAND_RESIZE_SIZE_MM; the other settings without initialisers
        /// start at their type defaults (0, null, false).
        /// </summary>
        public JalletorSaveImageSizeUnit SaveImageSizeUnit { get; set; } = JalletorSaveImageSizeUnit.EDITING_COMMAND_RESIZE_SIZE_MM;
        public int SaveJpegQuality { get; set; }
        public string SaveOutputFolder { get; set; }
        public JalletorSaveOutputType SaveOutputType { get; set; }
        public bool IsSaveWithFixedAspect { get; set; }
        public bool IsSaveWithICCProfile { get; set; }
        public JalletorSaveExifInfoLevel SaveExifInfoLevel { get; set; }
        public bool IsChangeImageSize { get; set; }
        /// <summary>
        /// Size.Empty (0 x 0) until a size is assigned; IsChangeImageSize is set separately.
        /// </summary>
        public Size NewImageSize { get; set; } = Size.Empty;
        private Form owner = null;
        private DCFMovieController movieController = null;


        /// <summary>
        /// Private so the null check in Create cannot be bypassed; owner itself may be null.
        /// </summary>
        private SaveFileController(Form owner, DCFMovieController movieController)
        {
            this.owner = owner;
            this.movieController = movieController;
        }

        public static SaveFileController Create(Form owner, DCFMovieController movieController)
        {
            if (movieController == null)
            {
                return null;
            }

            return new SaveFileController(owner, movieController);
        }
    }
}
