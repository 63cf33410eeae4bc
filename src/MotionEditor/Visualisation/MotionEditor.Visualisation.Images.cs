/*
 * Loads five textures once, when the class is first used, from application resources under
 * /Graphics, and then shares the same BitmapImage instances with every caller.
 */
using System;
using System.Windows.Media.Imaging;

namespace RobotBehaviourEditor.MotionEditor.Visualisation
{
    public static class Images
    {
        #region Member Variables

        public static readonly BitmapImage MetalTexture = new BitmapImage();
        public static readonly BitmapImage FaceTexture = new BitmapImage();
        public static readonly BitmapImage HoverTexture = new BitmapImage();
        public static readonly BitmapImage SelectedTexture = new BitmapImage();
        public static readonly BitmapImage ComTexture = new BitmapImage();

        #endregion

        #region Constructor

        /// <summary>
        /// Each field is created empty at declaration and filled here, so an image is never handed
        /// out before its stream has been loaded.
        /// </summary>
        static Images()
        {
            InitImage(MetalTexture, "/Graphics/Metal.png");
            InitImage(FaceTexture, "/Graphics/Face.png");
            InitImage(HoverTexture, "/Graphics/Hover.png");
            InitImage(SelectedTexture, "/Graphics/Selected.png");
            InitImage(ComTexture, "/Graphics/Com.png");
        }

        /// <summary>
        /// Setting StreamSource between BeginInit and EndInit lets EndInit decode the image from
        /// that resource stream; the relative path is resolved against the application's resources.
        /// </summary>
        private static void InitImage(BitmapImage img, String path)
        {
            img.BeginInit();
            img.StreamSource = System.Windows.Application.GetResourceStream(
                new Uri(path, UriKind.Relative)).Stream;
            img.EndInit();
        }

        #endregion
    }
}
