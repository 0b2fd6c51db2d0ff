using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace CalendarNotepad
{
    /// <summary>
    /// RichTextBox that appends text in its own colours and inserts pictures as RTF.
    /// </summary>
    public class ExRichTextBox : RichTextBox
    {
        /// <summary>
        /// 文字颜色
        /// </summary>
        public RtfColor TextColor { get; set; } = RtfColor.Black;

        /// <summary>
        /// 文字背景色
        /// </summary>
        public RtfColor HiglightColor { get; set; } = RtfColor.White;

        /// <summary>
        /// 在末尾追加文字, 颜色为 TextColor, 背景为 HiglightColor
        /// </summary>
        public void AppendTextAsRtf(string text)
        {
            Select(TextLength, 0);
            SelectionColor = Color.FromName(TextColor.ToString());
            SelectionBackColor = Color.FromName(HiglightColor.ToString());
            SelectedText = text;
        }

        /// <summary>
        /// 在末尾插入图片, as a device-independent bitmap in an RTF \pict group
        /// </summary>
        public void InsertImage(Image image)
        {
            using (MemoryStream bmp = new MemoryStream())
            {
                image.Save(bmp, ImageFormat.Bmp);
                // The DIB is the BMP file without its 14-byte file header.
                string dib = BitConverter.ToString(bmp.ToArray(), 14).Replace("-", "");
                // A zero-width space follows the picture, so that the insertion always adds text:
                // Mono's RichTextBox fails to place the caret after an insertion that adds none.
                Select(TextLength, 0);
                SelectedRtf = string.Format(@"{{\rtf1\ansi{{\pict\dibitmap0\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} {4}}}\u8203?}}",
                    image.Width, image.Height, image.Width * 15, image.Height * 15, dib);
            }
        }
    }
}
