/*
 * xUnit tests that exercise FormMain as a user would through FormDriver: each test gets its own
 * temporary folders, types into boxes and fires their Leave handlers, toggles check boxes, selects
 * list rows and clicks buttons. They then check list contents, preview images, detail text,
 * written JPEG files and the exact sequence of message boxes the driver recorded.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PictUp.Tests
{
    public class FormMainTests
    {
        // 開始: Program と同じく FormMain を作ると、埋め込みリソースのアイコンと題名で開く
        [Fact]
        public void mainWindowOpensWithIconAndTitle()
        {
            using (FormDriver d = new FormDriver())
            {
                Assert.Equal("画像一括縮小", d.form.Text);
                Assert.Equal(Color.White.ToArgb(), d.form.Icon.ToBitmap().GetPixel(8, 8).ToArgb());
            }
        }

        // 一覧: 変換元の *.jpg と件数、変換先のファイル名 (サブフォルダ、プレフィックス)
        [Fact]
        public void listsSourceFilesAndOutputNames()
        {
            using (FormDriver d = new FormDriver())
            {
                string outDir = d.setFolders();
                char sep = Path.DirectorySeparatorChar;
                ListBox listIn = d.get<ListBox>("listBox1");
                ListBox listOut = d.get<ListBox>("listBox2");

                // setFolders checks checkSub, so both a.jpg and sub/b.jpg are listed.
                Assert.Equal(2, listIn.Items.Count);
                Assert.Equal("2", d.get<Label>("labelFileCount").Text);

                d.type("textPrefix", "s_", "textPrefix_Leave");
                // The prefix goes on the file name only; the relative sub folder is kept because
                // checkCreSub has not been changed yet.
                Assert.Contains(outDir + sep + "sub" + sep + "s_b.jpg", listOut.Items.Cast<string>());
                Assert.Contains(outDir + sep + "s_a.jpg", listOut.Items.Cast<string>());

                d.get<CheckBox>("checkCreSub").Checked = false;
                // With checkCreSub off, b.jpg goes straight into the output folder.
                Assert.Contains(outDir + sep + "s_b.jpg", listOut.Items.Cast<string>());

                d.get<CheckBox>("checkSub").Checked = false;
                // Unchecking checkSub limits the source list to top-level files, leaving only
                // a.jpg.
                Assert.Equal(new[] { Path.Combine(d.root, "src", "a.jpg") }, listIn.Items.Cast<string>());
                Assert.Equal("1", d.get<Label>("labelFileCount").Text);
                Assert.Empty(d.messages);
            }
        }

        // 直接入力した変換元・変換先で一覧を作り直す。存在しない変換元、未指定の変換先では実行しない
        [Fact]
        public void typedFoldersRebuildLists()
        {
            using (FormDriver d = new FormDriver())
            {
                string src = Path.Combine(d.root, "src");
                string outDir = Path.Combine(d.root, "out");
                char sep = Path.DirectorySeparatorChar;
                Directory.CreateDirectory(Path.Combine(src, "sub"));
                File.Copy(FormDriver.photo, Path.Combine(src, "sub", "b.jpg"));
                ListBox listIn = d.get<ListBox>("listBox1");
                ListBox listOut = d.get<ListBox>("listBox2");
                // Typing the placeholder text produces no message, unlike the missing folder at
                // the end, whose message is the only one recorded.
                d.type("textInf", "フォルダを指定してください", "textInf_Leave");
                d.get<CheckBox>("checkSub").Checked = true;

                // A trailing separator on the source still finds sub/b.jpg.
                d.type("textInf", src + sep, "textInf_Leave");
                Assert.Single(listIn.Items);

                // 末尾に区切り文字のある変換元でもサブフォルダを写し、選択で右の一覧も選ぶ
                d.type("textOutf", outDir, "textOutf_Leave");
                listIn.SelectedIndex = 0;
                Assert.Equal(outDir + sep + "sub" + sep + "b.jpg", listOut.Text);

                d.type("textOutf", "フォルダを指定してください", "textOutf_Leave");
                // With the placeholder as output folder, running creates nothing.
                d.call("buttonExec_Click");
                Assert.False(Directory.Exists(outDir));

                d.type("textOutf", outDir, "textOutf_Leave");
                d.type("textInf", Path.Combine(d.root, "none"), "textInf_Leave");
                d.get<CheckBox>("checkCreSub").Checked = false;
                // A missing source folder empties both the list and the count, and running still
                // writes nothing.
                d.call("buttonExec_Click");
                Assert.False(Directory.Exists(outDir));
                Assert.Empty(listIn.Items);
                Assert.Equal("0", d.get<Label>("labelFileCount").Text);
                Assert.Equal(new[] { "存在しないフォルダです" }, d.messages);
            }
        }

        // プレビュー: サムネイル、変換後の原寸、詳細情報 (サイズ、EXIF)
        [Fact]
        public void selectingFileShowsPreview()
        {
            using (FormDriver d = new FormDriver())
            {
                d.setFolders();
                d.get<ListBox>("listBox1").SelectedIndex = 0;

                PictureBox sml = d.get<PictureBox>("pictureSml");
                // The thumbnail is made exactly as wide as its PictureBox.
                Assert.Equal(sml.Width, sml.Image.Width);
                // Before any width is typed, the preview uses width 800.
                Assert.Equal(800, d.get<PictureBox>("pictureAll").Image.Width);

                // 正しい横幅を入力するとプレビューを更新する
                d.type("textPixel", "100", "textPixel_Leave");
                Assert.Equal(100, d.get<PictureBox>("pictureAll").Image.Width);

                string detail = d.get<TextBox>("textDetail").Text;
                // The source photo is 160x120; 120*100/160 gives the height 75 shown.
                Assert.Contains(" 幅　: 160 ---> 100\r\n", detail);
                Assert.Contains(" 高さ: 120 ---> 75\r\n", detail);
                // The size line starts with the original file's byte count.
                Assert.Contains(" ファイルサイズ(品質100): " + new FileInfo(FormDriver.photo).Length + "->", detail);
                Assert.Contains(" 画像入力機器のメーカー名 : PictUpCam\r\n", detail);
                Assert.Contains(" 露出時間 : 1/125\r\n", detail);
                Assert.Contains(" ISO スピードレート : 200\r\n", detail);
                // GPS タグは 1000000 + ID の名前
                Assert.Contains(" 北緯(N) or 南緯(S) : N\r\n", detail);
                // 名前表にないタグは16進のID
                Assert.Contains(" 0xA434 : TestLens\r\n", detail);

                // 右の一覧で選んでもプレビューする
                d.get<ListBox>("listBox1").SelectedIndex = -1;
                sml.Image = null;
                d.get<ListBox>("listBox2").SelectedIndex = 1;
                Assert.NotNull(sml.Image);
                Assert.Equal(1, d.get<ListBox>("listBox1").SelectedIndex);
            }
        }

        [Fact]
        public void badWidthAndQualityAreRefused()
        {
            using (FormDriver d = new FormDriver())
            {
                // Width below 10 and quality above 100 are each refused with their own message,
                // recorded in the order typed.
                d.type("textPixel", "9", "textPixel_Leave");
                d.type("textQuality", "101", "textQuality_Leave");
                // int に収まらない数字も同じく断る
                d.type("textPixel", "99999999999", "textPixel_Leave");
                d.type("textQuality", "99999999999", "textQuality_Leave");
                Assert.Equal(new[] { "10以上の数字で入力してください", "0以上100以下の数字で入力してください", "10以上の数字で入力してください", "0以上100以下の数字で入力してください" }, d.messages);
            }
        }

        // 選択ファイルのみ実行: 一覧の出力先に、指定の横幅と品質で書く
        [Fact]
        public void convertsSelectedFileAtWidthAndQuality()
        {
            using (FormDriver d = new FormDriver())
            {
                string outFile = Path.Combine(d.setFolders(), "sub", "b.jpg");
                // Row 1 is sub/b.jpg, matching outFile.
                d.get<ListBox>("listBox1").SelectedIndex = 1;
                d.type("textPixel", "100", "textPixel_Leave");

                d.type("textQuality", "90", "textQuality_Leave");
                d.call("buttonExecOne_Click");
                long size90 = new FileInfo(outFile).Length;
                // Image.FromFile keeps the file open until disposed, so the using block frees it
                // before the second run overwrites it.
                using (Image img = Image.FromFile(outFile))
                {
                    Assert.Equal(100, img.Width);
                }

                d.type("textQuality", "10", "textQuality_Leave");
                d.call("buttonExecOne_Click");
                // The same output path is rewritten, and the lower quality gives a smaller file.
                Assert.True(new FileInfo(outFile).Length < size90);
                // Each single-file run ends with one completion message.
                Assert.Equal(new[] { "処理が終了しました", "処理が終了しました" }, d.messages);
            }
        }

        // 全ファイル一括実行: 全ファイルを横幅と品質の指定で、サブフォルダ込みで書き、ダイアログは閉じる
        [Fact]
        public void convertsAllFiles()
        {
            using (FormDriver d = new FormDriver())
            {
                string outDir = d.setFolders();
                d.type("textPixel", "64", "textPixel_Leave");
                d.type("textQuality", "100", "textQuality_Leave");
                // Sizes are read right after the call, so the batch must be finished by the time
                // buttonExec_Click returns.
                d.call("buttonExec_Click");
                long size100 = new FileInfo(Path.Combine(outDir, "a.jpg")).Length;

                d.type("textQuality", "10", "textQuality_Leave");
                d.call("buttonExec_Click");
                Assert.True(new FileInfo(Path.Combine(outDir, "a.jpg")).Length < size100);

                foreach (string f in new[] { Path.Combine(outDir, "a.jpg"), Path.Combine(outDir, "sub", "b.jpg") })
                {
                    using (Image img = Image.FromFile(f))
                    {
                        Assert.Equal(64, img.Width);
                    }
                }
                // A successful batch leaves no recorded message, unlike a single-file run.
                Assert.Empty(d.messages);
            }
        }

        // 一括実行で失敗したファイルは知らせて、残りは続ける
        [Fact]
        public void batchReportsBrokenFileAndGoesOn()
        {
            using (FormDriver d = new FormDriver())
            {
                Directory.CreateDirectory(Path.Combine(d.root, "src"));
                // The broken file is made before setFolders types the source folder, so it is in
                // the source list when the batch starts.
                File.WriteAllText(Path.Combine(d.root, "src", "0.jpg"), "broken");
                string outDir = d.setFolders();
                d.call("buttonExec_Click");

                Assert.True(File.Exists(Path.Combine(outDir, "a.jpg")));
                Assert.True(File.Exists(Path.Combine(outDir, "sub", "b.jpg")));
                // Only the broken file fails: one message whose first line is the error heading,
                // followed by the failing file's path.
                Assert.Single(d.messages);
                Assert.StartsWith("エラーが発生しました\r\n" + Path.Combine(d.root, "src", "0.jpg"), d.messages[0]);
            }
        }
    }
}
