using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Daldevel.Private.Helpers
{
    /// <summary>
    /// Icons of files as the lists draw them, small or large, plain or selected.
    /// </summary>
    public static class IconHelper
    {
        /// <summary>
        /// Lists redraw often, so each icon is made once per file, size and selection.
        /// </summary>
        private static readonly Dictionary<string, Icon> fIcons = new Dictionary<string, Icon>();

        /// <summary>
        /// The icon the system associates with the file, or the default icon when the file does
        /// not exist; a selected icon is tinted with the highlight colour. Never null.
        /// </summary>
        public static Icon GetIcon(string aFileName, bool aSelected, bool aSmall)
        {
            string lKey = string.Format("{0}|{1}|{2}", aFileName, aSelected, aSmall);
            Icon lIcon;

            lock (fIcons)
            {
                if (!fIcons.TryGetValue(lKey, out lIcon))
                {
                    lIcon = CreateIcon(aFileName, aSelected, aSmall ? SystemInformation.SmallIconSize : SystemInformation.IconSize);
                    fIcons[lKey] = lIcon;
                }
            }

            return lIcon;
        }

        public static Bitmap IconToBitmap(Icon aIcon)
        {
            return aIcon.ToBitmap();
        }

        private static Icon CreateIcon(string aFileName, bool aSelected, Size aSize)
        {
            Icon lIcon = File.Exists(aFileName) ? Icon.ExtractAssociatedIcon(aFileName) : SystemIcons.WinLogo;

            if (lIcon.Size == aSize && !aSelected)
                return lIcon;

            Bitmap lBitmap = new Bitmap(aSize.Width, aSize.Height);

            using (Graphics lGraphics = Graphics.FromImage(lBitmap))
            {
                lGraphics.DrawIcon(lIcon, new Rectangle(Point.Empty, aSize));
            }

            if (aSelected)
            {
                Color lHighlight = SystemColors.Highlight;

                for (int x = 0; x < lBitmap.Width; x++)
                {
                    for (int y = 0; y < lBitmap.Height; y++)
                    {
                        Color lPixel = lBitmap.GetPixel(x, y);
                        lBitmap.SetPixel(x, y, Color.FromArgb(lPixel.A, (lPixel.R + lHighlight.R) / 2, (lPixel.G + lHighlight.G) / 2, (lPixel.B + lHighlight.B) / 2));
                    }
                }
            }

            return Icon.FromHandle(lBitmap.GetHicon());
        }
    }
}
