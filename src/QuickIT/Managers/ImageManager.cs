using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Daldevel.Private.Helpers;

namespace Daldevel.QuickIT.Managers
{
    /// <summary>
    /// The image lists the file lists share: one large and one small image per file, at the same
    /// index in both.
    /// </summary>
    public class ImageManager
    {
        private readonly ImageList fImageListLarge = new ImageList();
        private readonly ImageList fImageListSmall = new ImageList();
        private readonly Dictionary<string, int> fImageIndexes = new Dictionary<string, int>();

        public ImageManager()
        {
            this.fImageListLarge.ColorDepth = ColorDepth.Depth32Bit;
            this.fImageListLarge.ImageSize = new Size(32, 32);
            this.fImageListSmall.ColorDepth = ColorDepth.Depth32Bit;
            this.fImageListSmall.ImageSize = new Size(16, 16);
        }

        /// <summary>
        /// The index of the file's icons, added to both lists the first time the file is asked.
        /// </summary>
        public int GetImageIndex(string aFileName)
        {
            string lKey = aFileName ?? "";
            int lIndex;

            if (!this.fImageIndexes.TryGetValue(lKey, out lIndex))
            {
                this.fImageListLarge.Images.Add(IconHelper.GetIcon(aFileName, false, false));
                this.fImageListSmall.Images.Add(IconHelper.GetIcon(aFileName, false, true));
                lIndex = this.fImageListLarge.Images.Count - 1;
                this.fImageIndexes[lKey] = lIndex;
            }

            return lIndex;
        }

        public ImageList ImageListLarge
        {
            get { return this.fImageListLarge; }
        }

        public ImageList ImageListSmall
        {
            get { return this.fImageListSmall; }
        }
    }
}
