/*
 * Lists the file patterns the gallery handles and sorts one pattern into image or video. Values
 * are wildcard patterns such as "*.jpg", and the checks compare them exactly and case-sensitively,
 * so "*.JPG" counts as neither.
 */
using System.Collections.Generic;

namespace GalleryCreator
{
    public class ExtensionInfo
    {
        public const string Gif = "*.gif";
        public const string Jpg = "*.jpg";
        public const string Jpeg = "*.jpeg";
        public const string Png = "*.png";
        public const string Bmp = "*.bmp";

        public const string Flv = "*.flv";
        public const string Mov = "*.mov";
        public const string Wmv = "*.wmv";
        public const string Asf = "*.asf";
        public const string Swf = "*.swf";

        /// <summary>
        /// A new list is built on every call, so a caller can change it without affecting other
        /// callers.
        /// </summary>
        public static List<string> GetSupportedExtensions()
        {
            var extensions = new[] { Gif, Jpg, Jpeg, Png, Bmp, Flv, Mov, Wmv, Asf, Swf };
            return new List<string>(extensions);
        }

        /// <summary>
        /// Stored as given, so it must carry the leading "*." to be recognised, e.g. ".png" gives
        /// false for both checks.
        /// </summary>
        public ExtensionInfo(string ext)
        {
            Value = ext;
        }

        public string Value { get; private set; }

        /// <summary>
        /// A value outside the ten patterns gives false both here and in IsImage.
        /// </summary>
        public bool IsVideo
        {
            get { return Value == Flv || Value == Mov || Value == Wmv || Value == Asf || Value == Swf; }
        }

        public bool IsImage
        {
            get { return Value == Gif || Value == Jpg || Value == Jpeg || Value == Png || Value == Bmp; }
        }
    }
}
