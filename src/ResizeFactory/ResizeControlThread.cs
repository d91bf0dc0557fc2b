/*
 * Converts a batch of images on a background thread, one Resizer per file: inList[i] is loaded,
 * scaled to width sz and written as JPEG at quality to outList[i], so both lists must be
 * index-aligned. A failing file only adds its path and error text to errQueue, and the loop
 * continues with the next one.
 */
using System;
using System.Collections;
using System.Threading;

namespace ResizeFactory
{
    /// <summary>
    /// 全ファイルの変換をバックグラウンドのスレッドで行います
    /// </summary>
    public class ResizeControlThread
    {
        // 変換元ファイル
        public ArrayList inList;
        // 変換先ファイル
        public ArrayList outList;
        // 変換後の横幅
        public int sz;
        // JPEG品質(0-100)
        public int quality;

        // 処理済みファイル数
        public int count;
        // エラーメッセージ (表示側が取り出す)
        public Queue errQueue = Queue.Synchronized(new Queue());

        /// <summary>
        /// 変換スレッドを開始します
        /// </summary>
        public void start()
        {
            Thread th = new Thread(run);
            // As a background thread it does not keep the process alive if the program exits in
            // the middle of a batch.
            th.IsBackground = true;
            th.Start();
        }

        /// <summary>
        /// 1ファイルずつ変換します。失敗したファイルはメッセージを残して次へ進みます
        /// </summary>
        private void run()
        {
            for (int i = 0; i < inList.Count; i++)
            {
                Resizer resizer = new Resizer();
                try
                {
                    resizer.inf = (string)inList[i];
                    resizer.Load();

                    resizer.sz = sz;
                    resizer.quality = quality;
                    resizer.Resize();

                    resizer.outf = (string)outList[i];
                    resizer.Save();
                }
                catch (Exception e)
                {
                    errQueue.Enqueue(inList[i] + "\r\n" + e.Message);
                }
                finally
                {
                    // 画像を解放し、入力ファイルを閉じる
                    resizer.Dispose();
                }
                // Counted after success or failure alike, so count equals inList.Count once every
                // file has been tried.
                Interlocked.Increment(ref count);
            }
        }
    }
}
