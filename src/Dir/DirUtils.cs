using System.IO;

namespace Dir
{
    /// <summary>
    /// フォルダ名・ファイル名の操作
    /// </summary>
    public class DirUtils
    {
        /// <summary>
        /// 末尾のディレクトリ区切り文字を取り除きます
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string removeLastBs(string path)
        {
            return path.TrimEnd(Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 最後のディレクトリ区切り文字より前の部分（区切り文字を含まない）
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string DirName(string path)
        {
            int pos = path.LastIndexOf(Path.DirectorySeparatorChar);
            if (0 > pos)
            {
                return "";
            }
            return path.Substring(0, pos);
        }

        /// <summary>
        /// 最後のディレクトリ区切り文字より後の部分（ファイル名）
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string BaseName(string path)
        {
            return path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
        }

        /// <summary>
        /// フォルダが存在するか
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool checkDir(string path)
        {
            return Directory.Exists(path);
        }
    }
}
