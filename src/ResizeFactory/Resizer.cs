/*
 * Loads one image, keeps its size, byte count and EXIF tags as text, and writes scaled copies of
 * it as JPEG. Calls must come in order: Load creates srcBmp, which scale needs for both the
 * optional thumbnail and Resize; Resize creates destBmp, which getSaveSize and Save encode through
 * saveJpeg. Dispose releases whichever of the three bitmaps were made.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

using Exif;

namespace ResizeFactory
{
    /// <summary>
    /// JPEG画像を読み込み、縮小して保存します
    /// </summary>
    public class Resizer : IDisposable
    {
        // 入力ファイル
        public string inf;
        // 出力ファイル
        public string outf;
        // 変換後の横幅
        public int sz;
        // JPEG品質(0-100)
        public int quality;

        // サムネイル画像
        public Bitmap smlBmp;
        // 変換後画像
        public Bitmap destBmp;

        public int srcWidth;
        public int srcHeight;
        public int destWidth;
        public int destHeight;

        // ファイルサイズ(バイト) 変換前、変換後(現品質)、変換後(品質10～100)
        public long orgSize;
        public long destSize;
        /// <summary>
        /// destSize uses quality; destSize1 to destSize10 hold the sizes at quality 10, 30, 50, 70,
        /// 90 and 100 (suffix times ten).
        /// </summary>
        public long destSize1;
        public long destSize3;
        public long destSize5;
        public long destSize7;
        public long destSize9;
        public long destSize10;

        // EXIF情報 「名前 : 値」の文字列
        public ArrayList exifStrList;

        // サムネイルの横幅 (0ならサムネイルを作らない)
        private int smlWidth;
        // 変換元画像
        private Bitmap srcBmp;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public Resizer()
        {
        }

        /// <summary>
        /// サムネイルの横幅を指定するコンストラクタ
        /// </summary>
        /// <param name="smlWidth"></param>
        public Resizer(int smlWidth)
        {
            // Any width above zero makes Load also build smlBmp; the parameterless constructor
            // leaves it 0, so no thumbnail is made.
            this.smlWidth = smlWidth;
        }

        /// <summary>
        /// 入力ファイルを読み込み、サムネイルとEXIF情報を作成します
        /// </summary>
        public void Load()
        {
            // EXIFはファイルから読んだ時だけ得られる (libgdiplus)
            srcBmp = new Bitmap(inf);
            orgSize = new FileInfo(inf).Length;
            srcWidth = srcBmp.Width;
            srcHeight = srcBmp.Height;

            if (0 < smlWidth)
            {
                smlBmp = scale(smlWidth);
            }

            ExifId exifId = new ExifId();
            exifStrList = new ArrayList();
            foreach (PropertyItem item in srcBmp.PropertyItems)
            {
                // Lookup order is the plain ID, then the GPS key, then a four-digit hex ID, so
                // every tag yields exactly one CRLF-ended line.
                string name = exifId.getDesc(item.Id);
                if (null == name)
                {
                    // GPS タグは 1000000 + ID で登録されている
                    name = exifId.getDesc(1000000 + item.Id);
                }
                if (null == name)
                {
                    name = "0x" + item.Id.ToString("X4");
                }
                exifStrList.Add(name + " : " + exifValue(item) + "\r\n");
            }
        }

        /// <summary>
        /// 横幅szに縮小した画像を作成します
        /// </summary>
        public void Resize()
        {
            destBmp = scale(sz);
            destWidth = destBmp.Width;
            destHeight = destBmp.Height;
        }

        /// <summary>
        /// 変換後画像をJPEGにした時のファイルサイズを求めます
        /// </summary>
        public void getSaveSize()
        {
            // Encodes destBmp seven times in memory, so Resize must have run; quality is read
            // here, so it must be set first.
            destSize = saveSize(quality);
            destSize1 = saveSize(10);
            destSize3 = saveSize(30);
            destSize5 = saveSize(50);
            destSize7 = saveSize(70);
            destSize9 = saveSize(90);
            destSize10 = saveSize(100);
        }

        /// <summary>
        /// 変換後画像をJPEGで出力ファイルに保存します
        /// 出力フォルダがなければ作成します
        /// </summary>
        public void Save()
        {
            // GetDirectoryName drops the file name, and CreateDirectory also builds missing
            // parents and does nothing if the folder exists; FileMode.Create overwrites an
            // existing output file.
            Directory.CreateDirectory(Path.GetDirectoryName(outf));
            using (FileStream fs = new FileStream(outf, FileMode.Create))
            {
                saveJpeg(fs, quality);
            }
        }

        /// <summary>
        /// 変換元・サムネイル・変換後の画像を解放します
        /// </summary>
        public void Dispose()
        {
            foreach (Bitmap bmp in new Bitmap[] { srcBmp, smlBmp, destBmp })
            {
                // smlBmp stays null without a thumbnail width, and destBmp stays null before
                // Resize, so null entries are skipped.
                if (null != bmp)
                {
                    bmp.Dispose();
                }
            }
        }

        /// <summary>
        /// 縦横比を保って横幅widthに拡大縮小した画像
        /// </summary>
        private Bitmap scale(int width)
        {
            // Height follows the source ratio with integer division, e.g. 160x120 at width 100
            // gives 120*100/160 = 75; multiplying first keeps the fraction from truncating to
            // zero.
            return new Bitmap(srcBmp, width, srcHeight * width / srcWidth);
        }

        /// <summary>
        /// 品質qでJPEGにした時のバイト数
        /// </summary>
        private long saveSize(int q)
        {
            MemoryStream ms = new MemoryStream();
            saveJpeg(ms, q);
            return ms.Length;
        }

        /// <summary>
        /// 変換後画像を品質qのJPEGで書き出します
        /// </summary>
        private void saveJpeg(Stream s, int q)
        {
            // Picks the JPEG encoder among the installed ones by its format GUID; the quality
            // parameter must be passed as a long.
            ImageCodecInfo jpeg = Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == ImageFormat.Jpeg.Guid);
            EncoderParameters prms = new EncoderParameters(1);
            prms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)q);
            destBmp.Save(s, jpeg, prms);
        }

        /// <summary>
        /// EXIFの値を文字列にします (文字列、整数、有理数)
        /// </summary>
        private string exifValue(PropertyItem item)
        {
            switch (item.Type)
            {
                // Cases follow the EXIF type codes: ASCII text with trailing NULs removed,
                // unsigned short, unsigned long, unsigned rational, signed long, signed rational;
                // only the first value of a tag is shown.
                case 2:
                    return Encoding.ASCII.GetString(item.Value).TrimEnd('\0');
                case 3:
                    return BitConverter.ToUInt16(item.Value, 0).ToString();
                case 4:
                    return BitConverter.ToUInt32(item.Value, 0).ToString();
                case 5:
                    // A rational is numerator bytes 0-3 over denominator bytes 4-7, shown
                    // unreduced, e.g. 1/125.
                    return BitConverter.ToUInt32(item.Value, 0) + "/" + BitConverter.ToUInt32(item.Value, 4);
                case 9:
                    return BitConverter.ToInt32(item.Value, 0).ToString();
                case 10:
                    return BitConverter.ToInt32(item.Value, 0) + "/" + BitConverter.ToInt32(item.Value, 4);
                default:
                    // Other types show only their length in bytes.
                    return item.Len + " byte";
            }
        }
    }
}
