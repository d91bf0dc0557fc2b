/*
 * Builds per-instance lookup tables that map numeric tag keys to display labels, mostly Japanese
 * and partly English. The constructor allocates five Hashtables and fills them with constant
 * entries. getDesc answers lookups against the main table only; the four smaller tables are
 * reached only through their public fields. Keys in the main table sit in separate numeric ranges,
 * so a key from one block cannot collide with another block: raw 16-bit tag numbers first, then
 * blocks from 0xF4240 (1,000,000), 0x1E8480 (2,000,000) and 0x2DC6C1, then decimal groups running
 * from 3100512 to 9900001. Nothing is static, so each new ExifId builds its own copies of all five
 * tables.
 */
using System;
using System.Collections;

namespace Exif
{
    //TIFF Revision 6.0 Exif Tag Name
    //      様々な情報を記述
    //      Refer to JEITA CP-3451 ANNEX C (p.38) for detail

    public class ExifId
    {
        /// <summary>
        /// Main table read by getDesc. Every key here is an int literal, so it is stored as a boxed
        /// Int32 and every value is a string. A key added as a long or short would never match
        /// getDesc's int lookup, because a boxed Int64 does not equal a boxed Int32.
        /// </summary>
        public Hashtable exifTable;
        /// <summary>
        /// Keys here run only from 0x2 to 0x33. They overlap keys in the other three small tables,
        /// for example 0x7, which has a different label in each one. That is why they live in their
        /// own Hashtable: merged into one table, the second Add of 0x7 would throw.
        /// </summary>
        public Hashtable exifTable373;
        /// <summary>
        /// Keys 0x1 through 0x2A, with gaps such as 0x3, 0x6, 0x8 and 0x9. A missing key reads back
        /// as null through the indexer.
        /// </summary>
        public Hashtable exifTable401;
        /// <summary>
        /// Seven entries with keys from 0x7 to 0x1c. Two of the labels are the literal "unknown".
        /// </summary>
        public Hashtable exifTable404;
        /// <summary>
        /// Keys 0x01 through 0x0D with no gaps, 13 entries in all.
        /// </summary>
        public Hashtable exifTable4015;

        /// <summary>
        /// Hashtable.Add throws ArgumentException when a key is already present. Adding a key that
        /// is already present anywhere in one of these tables therefore makes the whole constructor
        /// throw, and no ExifId is produced. Repeated values are fine; only keys must be unique.
        /// The order of the Add calls has no effect on lookups.
        /// </summary>
        public ExifId()
        {
            // All five tables must be created before any Add below. An Add on a table that has not
            // been created yet fails with NullReferenceException.
            exifTable = new Hashtable();
            exifTable373 = new Hashtable();
            exifTable401 = new Hashtable();
            exifTable404 = new Hashtable();
            exifTable4015 = new Hashtable();

            // ID key, name      
            exifTable.Add(0x0100, "\u753b\u50cf\u306e\u5e45");                             //'画像の幅
            exifTable.Add(0x0101, "\u753b\u50cf\u306e\u9ad8\u3055");                             //'画像の高さ
            exifTable.Add(0x0102, "\u753b\u50cf\u306e\u30d3\u30c3\u30c8\u306e\u6df1\u3055");             //'画像のビットの深さ
            exifTable.Add(0x0103, "\u5727\u7e2e\u306e\u7a2e\u985e");                            //'圧縮の種類
            exifTable.Add(0x0106, "\u753b\u50cf\u69cb\u6210");                             //'画像構成'
            exifTable.Add(0x010E, "\u753b\u50cf\u30bf\u30a4\u30c8\u30eb");                          //'画像タイトル"
            exifTable.Add(0x010F, "\u753b\u50cf\u5165\u529b\u6a5f\u5668\u306e\u30e1\u30fc\u30ab\u30fc\u540d");   //'画像入力機器のメーカー名"
            exifTable.Add(0x0110, "\u753b\u50cf\u5165\u529b\u6a5f\u5668\u306e\u30e2\u30c7\u30eb\u540d");      //'画像入力機器のモデル名"
            exifTable.Add(0x0111, "\u753b\u50cf\u30c7\u30fc\u30bf\u306e\u30ed\u30b1\u30fc\u30b7\u30e7\u30f3");   //'画像データのロケーション"
            exifTable.Add(0x0112, "\u753b\u50cf\u65b9\u5411");                             //'画像方向"
            exifTable.Add(0x0115, "\u30b3\u30f3\u30dd\u30fc\u30cd\u30f3\u30c8\u6570");                  //'コンポーネント数"
            exifTable.Add(0x0116, "\u30b9\u30c8\u30ea\u30c3\u30d7\u4e2d\u306e\u30e9\u30a4\u30f3\u6570");           //'ストリップ中のライン数"
            exifTable.Add(0x0117, "\u30b9\u30c8\u30ea\u30c3\u30d7\u306e\u30c7\u30fc\u30bf\u91cf");            //'ストリップのデータ量"
            exifTable.Add(0x011A, "\u753b\u50cf\u306e\u5e45\u306e\u89e3\u50cf\u5ea6");                 //'画像の幅の解像度"
            exifTable.Add(0x011B, "\u753b\u50cf\u306e\u9ad8\u3055\u306e\u89e3\u50cf\u5ea6");                 //'画像の高さの解像度"
            exifTable.Add(0x011C, "\u753b\u50cf\u30c7\u30fc\u30bf\u306e\u4e26\u3073");                  //'画像データの並び"
            exifTable.Add(0x0128, "\u753b\u50cf\u306e\u5e45\u3068\u9ad8\u3055\u306e\u89e3\u50cf\u5ea6\u306e\u5358\u4f4d");     //'画像の幅と高さの解像度の単位"
            exifTable.Add(0x012D, "\u518d\u751f\u968e\u8abf\u30ab\u30fc\u30d6\u7279\u6027");               //'再生階調カーブ特性"
            exifTable.Add(0x0131, "\u4f7f\u7528\u30bd\u30d5\u30c8\u30a6\u30a7\u30a2\u540d");                //'使用ソフトウェア名"
            exifTable.Add(0x0132, "\u30d5\u30a1\u30a4\u30eb\u5909\u66f4\u65e5\u6642");                   //'ファイル変更日時"
            exifTable.Add(0x013B, "\u4f5c\u8005\u540d");                              //'作者名"
            exifTable.Add(0x013E, "\u53c2\u7167\u767d\u8272\u70b9\u306e\u8272\u5ea6\u5ea7\u6a19\u5024");              //'参照白色点の色度座標値"
            exifTable.Add(0x013F, "\u539f\u8272\u306e\u8272\u5ea6\u5ea7\u6a19\u5024");                   //'原色の色度座標値"
            // A label can mix ASCII words with escaped characters inside one literal. The result
            // is still a single string, returned as is.
            exifTable.Add(0x0201, "JPEG \u306e SOI \u3078\u306e\u30aa\u30d5\u30bb\u30c3\u30c8");         //'JPEG の SOI へのオフセット"
            exifTable.Add(0x0202, "JPEG \u30c7\u30fc\u30bf\u306e\u30d0\u30a4\u30c8\u6570");            //'JPEG データのバイト数"
            exifTable.Add(0x0211, "\u8272\u5909\u63db\u30de\u30c8\u30ea\u30af\u30b9\u4fc2\u6570");           //'色変換マトリクス係数"
            exifTable.Add(0x0212, "YCC \u306e\u753b\u7d20\u69cb\u6210 (C\u306e\u9593\u5f15\u304d\u7387)"); //'YCC の画素構成 (Cの間引き率)"
            exifTable.Add(0x0213, "YCC \u306e\u753b\u7d20\u69cb\u6210 (Y \u3068 C \u306e\u4f4d\u7f6e)");      //'YCC の画素構成 (Y と C の位置)"
            exifTable.Add(0x0214, "\u53c2\u7167\u9ed2\u8272\u70b9\u5024\u3068\u53c2\u7167\u767d\u8272\u70b9\u5024");         //'参照黒色点値と参照白色点値"
            // From here on, some labels are plain English while their neighbours are Japanese. The
            // language of getDesc's result therefore depends on which key is asked for, and
            // callers get no marker telling them which language they received.
            exifTable.Add(0x501B, "Thumbnail Data");
            exifTable.Add(0x5023, "Compression");
            exifTable.Add(0x502D, "ThumbnailResolutionX");
            exifTable.Add(0x502E, "ThumbnailResolutionY");
            exifTable.Add(0x5030, "ThumbnailResolutionUnit");
            exifTable.Add(0x5041, "Interoperability Index");
            exifTable.Add(0x5042, "Interoperability Version");
            exifTable.Add(0x5090, "\u8f1d\u5ea6\u30c6\u30fc\u30d6\u30eb");               //'輝度テーブル
            exifTable.Add(0x5091, "\u8272\u5ea6\u30c6\u30fc\u30d6\u30eb");               //'色度テーブル
            // This label contains a slash inside the string. It is returned as one value and is
            // not split into two entries.
            exifTable.Add(0x8298, "\u64ae\u5f71\u8457\u4f5c\u6a29\u8005/\u7de8\u96c6\u8457\u4f5c\u6a29\u8005");    //'撮影著作権者/編集著作権者"
            exifTable.Add(0x829a, "\u9732\u51fa\u6642\u9593");                             //'露出時間"                        
            exifTable.Add(0x829d, "F\u5024");                                  //'F値
            // Under the Exif standard, 0x8769, 0x8825 and 0xa005 are the tags whose values point
            // to sub-directories. Here they are only labelled like any other key; nothing in this
            // class follows those pointers.
            exifTable.Add(0x8769, "Exif \u30bf\u30b0");                              //'Exif タグ"
            exifTable.Add(0x8822, "\u9732\u51fa\u30d7\u30ed\u30b0\u30e9\u30e0");                      //'露出プログラム
            exifTable.Add(0x8824, "\u30b9\u30da\u30af\u30c8\u30eb\u611f\u5ea6");                      //'スペクトル感度"
            exifTable.Add(0x8825, "GPS \u30bf\u30b0");                               //'GPS タグ   
            exifTable.Add(0x8827, "ISO \u30b9\u30d4\u30fc\u30c9\u30ec\u30fc\u30c8");                   //'ISO スピードレート"
            exifTable.Add(0x8828, "\u5149\u96fb\u4ea4\u63db\u95a2\u6570");                       //'光電交換関数
            exifTable.Add(0x9000, "Exif \u30d0\u30fc\u30b8\u30e7\u30f3");                           //'Exif バージョン"
            exifTable.Add(0x9003, "\u539f\u753b\u50cf\u30c7\u30fc\u30bf\u306e\u751f\u6210\u65e5\u6642");                 //'原画像データの生成日時"
            exifTable.Add(0x9004, "\u30c7\u30b8\u30bf\u30eb\u30c7\u30fc\u30bf\u306e\u751f\u6210\u65e5\u6642");               //'デジタルデータの生成日時"
            exifTable.Add(0x9101, "\u5404\u30b3\u30f3\u30dd\u30fc\u30cd\u30f3\u30c8\u306e\u610f\u5473");                 //'各コンポーネントの意味"
            exifTable.Add(0x9102, "\u753b\u50cf\u5727\u7e2e\u30e2\u30fc\u30c9");                      //'画像圧縮モード
            exifTable.Add(0x9201, "\u30b7\u30e3\u30c3\u30bf\u30fc\u30b9\u30d4\u30fc\u30c9");                  //'シャッタースピード"
            exifTable.Add(0x9202, "\u7d5e\u308a\u5024");                              //'絞り値
            exifTable.Add(0x9203, "\u8f1d\u5ea6\u5024");                              //'輝度値
            exifTable.Add(0x9204, "\u9732\u51fa\u88dc\u6b63\u5024");                        //'露出補正値
            exifTable.Add(0x9205, "\u30ec\u30f3\u30ba\u6700\u5c0f F \u5024");                    //'レンズ最小 F 値"
            exifTable.Add(0x9206, "\u88ab\u5199\u4f53\u8ddd\u96e2");                          //'被写体距離"
            exifTable.Add(0x9207, "\u6e2c\u5149\u65b9\u5f0f");                             //'測光方式
            exifTable.Add(0x9208, "\u5149\u6e90");                                 //'光源
            exifTable.Add(0x9209, "\u30d5\u30e9\u30c3\u30b7\u30e5");                          //'フラッシュ
            exifTable.Add(0x920a, "\u30ec\u30f3\u30ba\u711a\u70b9\u8ddd\u96e2");                     //'レンズ焦点距離
            // Tag 0x9214 lies between 0x920a and 0x927c. The keys in between, such as 0x920b, have
            // no entry, so getDesc returns null for them.
            exifTable.Add(0x9214, "Subject area");
            exifTable.Add(0x927c, "\u30e1\u30fc\u30ab\u30fc\u30ce\u30fc\u30c8");                      //'メーカーノート
            exifTable.Add(0x9286, "\u30e6\u30fc\u30b6\u30fc\u30b3\u30e1\u30f3\u30c8");                    //'ユーザーコメント
            exifTable.Add(0x9290, "Date Time \u306e\u30b5\u30d6\u30bb\u30c3\u30af");                       //'Date Time のサブセック
            exifTable.Add(0x9291, "Date Time Original \u306e\u30b5\u30d6\u30bb\u30c3\u30af");              //'Date Time Original のサブセック
            exifTable.Add(0x9292, "Date Time Digitized \u306e\u30b5\u30d6\u30bb\u30c3\u30af");             //'Date Time Digitized のサブセック
            exifTable.Add(0xa000, "\u5bfe\u5fdc\u30d5\u30e9\u30c3\u30b7\u30e5\u30d4\u30c3\u30af\u30b9\u30d0\u30fc\u30b8\u30e7\u30f3");    //'対応フラッシュピックスバージョン"
            exifTable.Add(0xa001, "\u8272\u7a7a\u9593\u60c5\u5831");                        //'色空間情報"
            exifTable.Add(0xa002, "\u5b9f\u52b9\u753b\u50cf\u5e45");                        //'実効画像幅"
            exifTable.Add(0xa003, "\u5b9f\u52b9\u753b\u50cf\u9ad8\u3055");                        //'実効画像高さ"
            exifTable.Add(0xa004, "\u95a2\u9023\u97f3\u58f0\u30d5\u30a1\u30a4\u30eb");                     //'関連音声ファイル"
            exifTable.Add(0xa005, "\u4e92\u63db\u6027 IFD \u3078\u306e\u30dd\u30a4\u30f3\u30bf");                  //'互換性 IFD へのポインタ"
            exifTable.Add(0xa20b, "\u30d5\u30e9\u30c3\u30b7\u30e5\u5f37\u5ea6");                       //'フラッシュ強度"
            exifTable.Add(0xa20c, "\u7a7a\u9593\u5468\u6ce2\u6570\u5fdc\u7b54");                       //'空間周波数応答"
            exifTable.Add(0xa20e, "\u7126\u70b9\u9762\u306e\u5e45\u306e\u89e3\u50cf\u5ea6");                  //'焦点面の幅の解像度"
            exifTable.Add(0xa20f, "\u7126\u70b9\u9762\u306e\u9ad8\u3055\u306e\u89e3\u50cf\u5ea6");                  //'焦点面の高さの解像度"
            exifTable.Add(0xa210, "\u7126\u70b9\u9762\u89e3\u50cf\u5ea6\u5358\u4f4d");                     //'焦点面解像度単位"
            exifTable.Add(0xa214, "\u88ab\u5199\u4f53\u4f4d\u7f6e");                          //'被写体位置"
            exifTable.Add(0xa215, "\u9732\u51fa\u30a4\u30f3\u30c7\u30c3\u30af\u30b9");                    //'露出インデックス"
            exifTable.Add(0xa217, "\u30bb\u30f3\u30b5\u30fc\u65b9\u5f0f");                        //'センサー方式
            exifTable.Add(0xa300, "\u30d5\u30a1\u30a4\u30eb\u30bd\u30fc\u30b9");                       //'ファイルソース
            exifTable.Add(0xa301, "\u30b7\u30fc\u30f3\u30bf\u30a4\u30d7");                         //'シーンタイプ"
            exifTable.Add(0xa302, "CFA \u30d1\u30bf\u30fc\u30f3");                              //'CFA パターン"
            exifTable.Add(0xa401, "\u30ab\u30b9\u30bf\u30e0\u30a4\u30e1\u30fc\u30b8\u30d7\u30ed\u30bb\u30c3\u30b7\u30f3\u30b0");      //'カスタムイメージプロセッシング"
            exifTable.Add(0xa402, "\u9732\u51fa\u30e2\u30fc\u30c9");                         //'露出モード"
            exifTable.Add(0xa403, "\u30db\u30ef\u30a4\u30c8\u30d0\u30e9\u30f3\u30b9");                     //'ホワイトバランス"
            exifTable.Add(0xa404, "\u30c7\u30b8\u30bf\u30eb\u30BA\u30fc\u30E0\u6BD4\u7387");                    //'デジタルズーム比率"
            exifTable.Add(0xa405, "35mm \u63db\u7b97\u7126\u70b9\u8ddd\u96e2");                        //'35mm 換算焦点距離"
            exifTable.Add(0xa406, "\u30b7\u30fc\u30f3\u64ae\u5f71\u30bf\u30a4\u30d7");                      //'シーン撮影タイプ"
            exifTable.Add(0xa407, "\u30b2\u30a4\u30f3\u30b3\u30f3\u30c8\u30ed\u30fc\u30eb");                   //'ゲインコントロール"
            exifTable.Add(0xa408, "\u30b3\u30f3\u30c8\u30e9\u30b9\u30c8");                        //'コントラスト
            exifTable.Add(0xa409, "\u5f69\u5ea6");                               //'彩度
            exifTable.Add(0xa40a, "\u30b7\u30e3\u30fc\u30d7\u30cd\u30b9");                        //'シャープネス"
            exifTable.Add(0xa40b, "\u30c7\u30d0\u30a4\u30b9\u8a2d\u5b9a");                        //'デバイス設定
            exifTable.Add(0xa40c, "\u88ab\u5199\u4f53\u8ddd\u96e2\u7bc4\u56f2");                       //'被写体距離範囲"
            exifTable.Add(0xa420, "\u30e6\u30cb\u30fc\u30af\u753b\u50cf ID");                        //'ユニーク画像 ID
            exifTable.Add(0xa500, "\u30ac\u30f3\u30de\u5024");                              //'ガンマ値"
            // The labels from here to 0xc692 mention DNG or are English names. The range has gaps,
            // for example 0xc636 to 0xc659 and 0xc65e to 0xc68a, and lookups inside a gap return
            // null.
            exifTable.Add(0xc612, "DNG \u30d0\u30fc\u30b8\u30e7\u30f3");                         //'DNG バージョン"
            exifTable.Add(0xc613, "DNG backward version");
            exifTable.Add(0xc614, "\u30ab\u30e1\u30e9\u6a5f\u7a2e\u540d");                       //'カメラ機種名"
            // 0xc614 and 0xc615 carry the same label. That is allowed because Hashtable only
            // requires distinct keys. A caller that turns a label back into a key cannot tell the
            // two apart.
            exifTable.Add(0xc615, "\u30ab\u30e1\u30e9\u6a5f\u7a2e\u540d");                       //'カメラ機種名"
            exifTable.Add(0xc616, "CFA plane color");
            exifTable.Add(0xc617, "CFA \u30ec\u30a4\u30a2\u30a6\u30c8");                          //'CFA レイアウト"
            exifTable.Add(0xc618, "Linearization table");
            exifTable.Add(0xc619, "Black level repeat dim");
            exifTable.Add(0xc61a, "Black level");
            exifTable.Add(0xc61b, "Black level delta H");
            exifTable.Add(0xc61c, "Black level delta V");
            exifTable.Add(0xc61d, "White level");
            exifTable.Add(0xc61e, "Default scale");
            exifTable.Add(0xc61f, "Default crop origin");
            exifTable.Add(0xc620, "Default crop size");
            exifTable.Add(0xc621, "Color matrix1");
            exifTable.Add(0xc622, "Color matrix2");
            exifTable.Add(0xc623, "Camera calibration1");
            exifTable.Add(0xc624, "Camera calibration2");
            exifTable.Add(0xc625, "Reduction matrix1");
            exifTable.Add(0xc626, "Reduction matrix2");
            exifTable.Add(0xc627, "Analog balance");
            exifTable.Add(0xc628, "As shot neutral");
            exifTable.Add(0xc629, "As shot white XY");
            exifTable.Add(0xc62a, "Baseline exposure");
            exifTable.Add(0xc62b, "Baseline noise");
            exifTable.Add(0xc62c, "Baseline sharpness");
            exifTable.Add(0xc62d, "Bayer green split");
            exifTable.Add(0xc62e, "Linear response limit");
            exifTable.Add(0xc62f, "\u30b7\u30ea\u30a2\u30eb\u30ca\u30f3\u30d0\u30fc"); //'シリアルナンバー"
            exifTable.Add(0xc630, "\u30ec\u30f3\u30ba\u60c5\u5831");        //'レンズ情報"
            exifTable.Add(0xc631, "Chroma blur radius");
            exifTable.Add(0xc632, "Anti-alias strength");
            exifTable.Add(0xc633, "Shadow scale");
            exifTable.Add(0xc634, "\u30d7\u30e9\u30a4\u30d9\u30fc\u30c8\u30c7\u30fc\u30bf");  //'プライベートデータ"
            exifTable.Add(0xc635, "MakerNote safety");
            exifTable.Add(0xc65a, "Calibration illuminant1");
            exifTable.Add(0xc65b, "Calibration illuminant2");
            exifTable.Add(0xc65c, "Best quality scale");
            exifTable.Add(0xc65d, "Raw data unique ID");
            exifTable.Add(0xc68b, "\u30aa\u30ea\u30b8\u30ca\u30eb RAW \u30d5\u30a1\u30a4\u30eb\u540d"); //'オリジナル RAW ファイル名"
            exifTable.Add(0xc68c, "\u30aa\u30ea\u30b8\u30ca\u30eb RAW \u30d5\u30a1\u30a4\u30eb\u30c7\u30fc\u30bf");  //'オリジナル RAW ファイルデータ"
            exifTable.Add(0xc68d, "Active area");
            exifTable.Add(0xc68e, "Masked area");
            exifTable.Add(0xc68f, "As shot ICC profile");
            exifTable.Add(0xc690, "As shot pre-profile matrix");
            exifTable.Add(0xc691, "Current ICC profile");
            exifTable.Add(0xc692, "Current pre-profile matrix");

            // GPS information        
            exifTable.Add(0xF4240, "GPS \u30bf\u30b0\u306e\u30d0\u30fc\u30b8\u30e7\u30f3");                  //'GPS タグのバージョン",
            // The GPS block uses 0xF4240 plus a small offset as its key. The offsets run from 0x00
            // at 0xF4240 to 0x1E at 0xF425E, giving 31 consecutive entries. All of them are above
            // 0xFFFF, so none can clash with the 16-bit keys earlier in this table.
            exifTable.Add(0xF4241, "\u5317\u7def(N) or \u5357\u7def(S)"); //'北緯(N) or 南緯(S)
            exifTable.Add(0xF4242, "\u7def\u5ea6 (\u6570\u5024)");          //'緯度 (数値)",
            exifTable.Add(0xF4243, "\u6771\u7d4c(E) or \u897f\u7d4c(W)"); //'東経(E) or 西経(W)",
            exifTable.Add(0xF4244, "\u7d4c\u5ea6 (\u6570\u5024)");          //'経度 (数値)",
            exifTable.Add(0xF4245, "\u9ad8\u5ea6\u306e\u5358\u4f4d");      //'高度の単位",
            exifTable.Add(0xF4246, "\u9ad8\u5ea6 (\u6570\u5024)");          //'高度 (数値)",
            exifTable.Add(0xF4247, "GPS \u6642\u9593 (\u539f\u5b50\u6642\u8a08\u306e\u6642\u9593)");     //'GPS 時間 (原子時計の時間)",
            exifTable.Add(0xF4248, "\u6e2c\u4f4d\u306b\u4f7f\u3063\u305f\u885b\u661f\u4fe1\u53f7");         //'測位に使った衛星信号",
            exifTable.Add(0xF4249, "GPS \u53d7\u4fe1\u6a5f\u306e\u72b6\u614b");   //'GPS 受信機の状態",
            exifTable.Add(0xF424A, "GPS \u6e2c\u4f4d\u65b9\u6cd5");             //'GPS 測位方法",
            exifTable.Add(0xF424B, "\u6e2c\u4f4d\u306e\u4fe1\u983c\u6027");                      //'測位の信頼性",
            exifTable.Add(0xF424C, "\u901f\u5ea6\u306e\u5358\u4f4d");                        //'速度の単位",
            exifTable.Add(0xF424D, "\u901f\u5ea6 (\u6570\u5024)");                            //'速度 (数値)",
            exifTable.Add(0xF424E, "\u9032\u884c\u65b9\u5411\u306e\u5358\u4f4d");                      //'進行方向の単位",
            exifTable.Add(0xF424F, "\u9032\u884c\u65b9\u5411 (\u6570\u5024)");                          //'進行方向 (数値)",
            exifTable.Add(0xF4250, "\u64ae\u5f71\u3057\u305f\u753b\u50cf\u306e\u65b9\u5411\u306e\u5358\u4f4d"); //'撮影した画像の方向の単位",
            exifTable.Add(0xF4251, "\u64ae\u5f71\u3057\u305f\u753b\u50cf\u306e\u65b9\u5411 (\u6570\u5024)");     //'撮影した画像の方向 (数値)",
            exifTable.Add(0xF4252, "\u6e2c\u4f4d\u7528\u3044\u305f\u5730\u56f3\u30c7\u30fc\u30bf");          //'測位用いた地図データ",
            // Labels in this stretch embed the ASCII letters N, S, E and W in parentheses between
            // escaped characters. They are stored and returned exactly as composed, parentheses
            // included.
            exifTable.Add(0xF4253, "\u76ee\u7684\u5730\u306e\u5317\u7def(N) or \u5357\u7def(S)"); //'目的地の北緯(N) or 南緯(S)",
            exifTable.Add(0xF4254, "\u76ee\u7684\u5730\u306e\u7def\u5ea6 (\u6570\u5024)"); //'目的地の緯度 (数値)",
            exifTable.Add(0xF4255, "\u76ee\u7684\u5730\u306e\u6771\u7d4c(E) or \u897f\u7d4c(W)"); //'目的地の東経(E) or 西経(W)",
            exifTable.Add(0xF4256, "\u76ee\u7684\u5730\u306e\u7d4c\u5ea6 (\u6570\u5024)");    //'目的地の経度 (数値)",
            exifTable.Add(0xF4257, "\u76ee\u7684\u5730\u306e\u65b9\u89d2\u306e\u5358\u4f4d");    //'目的地の方角の単位",
            exifTable.Add(0xF4258, "\u76ee\u7684\u5730\u306e\u65b9\u89d2 (\u6570\u5024)");      //'目的地の方角 (数値)",
            exifTable.Add(0xF4259, "\u76ee\u7684\u5730\u307e\u3067\u306e\u8ddd\u96e2\u306e\u5358\u4f4d");  //'目的地までの距離の単位",
            // The lower-case hex digit in 0xF425a is the same number as 0xF425A. The key stays in
            // sequence between 0xF4259 and 0xF425B.
            exifTable.Add(0xF425a, "\u76ee\u7684\u5730\u307e\u3067\u306e\u8ddd\u96e2 (\u6570\u5024)"); //'目的地までの距離 (数値)",
            exifTable.Add(0xF425B, "Name of GPS processing method");
            exifTable.Add(0xF425C, "Name of GPS area");
            exifTable.Add(0xF425D, "GPS date");
            exifTable.Add(0xF425E, "GPS differential correction");

            // Interoperability information        
            exifTable.Add(0x001e8480, "\u4e92\u63db\u6027\u8b58\u5225\u5b50");  //'互換性識別子"

            // 2005/7/26
            exifTable.Add(0x2DC6C1, "Raw ファイル名");
            // 0x2DC6C1 is 3,000,001, and this block takes consecutive keys up to 0x2DC6DD. Unlike
            // the escaped labels above, these Japanese labels are literal characters in the
            // source. The file therefore has to be saved and compiled in an encoding that keeps
            // them intact, or the stored labels change.
            exifTable.Add(0x2DC6C2, "バージョン");
            exifTable.Add(0x2DC6C3, "ホワイトバランス");
            exifTable.Add(0x2DC6C4, "色温度");
            exifTable.Add(0x2DC6C5, "色合い");
            // English and Japanese labels alternate inside this block as well. Each value is an
            // independent string, so mixing them has no effect on lookups.
            exifTable.Add(0x2DC6C6, "ShadowTint");
            exifTable.Add(0x2DC6C7, "露光量");
            exifTable.Add(0x2DC6C8, "シャドウ");
            exifTable.Add(0x2DC6C9, "明るさ");
            exifTable.Add(0x2DC6CA, "コントラスト");
            exifTable.Add(0x2DC6CB, "彩度");
            exifTable.Add(0x2DC6CC, "彩度(赤)");
            exifTable.Add(0x2DC6CD, "彩度(緑)");
            exifTable.Add(0x2DC6CE, "彩度(青)");
            exifTable.Add(0x2DC6CF, "シャープ");
            exifTable.Add(0x2DC6D0, "LuminanceSmoothing");
            exifTable.Add(0x2DC6D1, "RedHue");
            exifTable.Add(0x2DC6D2, "GreenHue");
            exifTable.Add(0x2DC6D3, "BlueHue");
            exifTable.Add(0x2DC6D4, "ColorNoiseReduction");
            exifTable.Add(0x2DC6D5, "ChromaticAberrationR");
            exifTable.Add(0x2DC6D6, "ChromaticAberrationB");
            exifTable.Add(0x2DC6D7, "VignetteAmount");
            exifTable.Add(0x2DC6D8, "レンズ");                //Name of the lens used.
            exifTable.Add(0x2DC6D9, "シリアルナンバー");

            // 2005/12/23 Appended
            exifTable.Add(0x2DC6DA, "明るさ自動設定");
            exifTable.Add(0x2DC6DB, "シャドウ自動設定");
            exifTable.Add(0x2DC6DC, "コントラスト自動設定");
            exifTable.Add(0x2DC6DD, "露光量自動設定");

            // From here the keys are written in decimal rather than hex. The Hashtable stores the
            // int value either way, so the notation does not matter. The keys cluster by their
            // leading digits into groups such as 31xxxxx, 32xxxxx and 33xxxxx. Within a group they
            // skip values, for instance 3100515, and any skipped key returns null.
            exifTable.Add(3100512, "撮影モード");
            exifTable.Add(3100513, "撮影品質");
            exifTable.Add(3100514, "マクロ");
            exifTable.Add(3100516, "デジタルズーム");
            exifTable.Add(3100519, "ファームウェア");
            exifTable.Add(3100520, "画像情報");
            exifTable.Add(3100521, "カメラ ID");
            // An entry whose label is the literal "unknown" differs from a key that is simply
            // absent. getDesc returns the string "unknown" for the first and null for the second,
            // so a caller can tell a listed-but-unnamed key from an unlisted one.
            exifTable.Add(3103840, "unknown");
            exifTable.Add(3104100, "フラッシュモード");
            exifTable.Add(3104102, "露出補正値");
            exifTable.Add(3104107, "フォーカスモード");
            exifTable.Add(3104108, "焦点距離");
            exifTable.Add(3104109, "ズーム");
            // 3104110 repeats the literal label already used for 3100514, and 3104122 repeats one
            // used in the 3000001 block. Repeated labels across groups are harmless as long as the
            // keys differ.
            exifTable.Add(3104110, "マクロ");
            exifTable.Add(3104111, "シャープネス");
            exifTable.Add(3104113, "カラーマトリックス");
            exifTable.Add(3104114, "黒レベル");
            exifTable.Add(3104117, "ホワイトバランス");
            exifTable.Add(3104119, "バイアス(赤)");
            exifTable.Add(3104120, "バイアス(青)");
            exifTable.Add(3104122, "シリアルナンバー");
            exifTable.Add(3104131, "フラッシュバイアス");
            exifTable.Add(3104137, "コントラスト");
            exifTable.Add(3104138, "Sharpness Factor");
            exifTable.Add(3104139, "カラーコントロール");
            exifTable.Add(3104140, "有効ビット");
            exifTable.Add(3104141, "Coring Filter");
            exifTable.Add(3104142, "画像の幅");
            exifTable.Add(3104143, "画像の高さ");
            exifTable.Add(3104148, "圧縮比");
            // The 32xxxxx group has only seven entries and jumps from 3200025 to 3200063 and then
            // to 3200079.
            exifTable.Add(3200018, "露出時間");
            exifTable.Add(3200019, "F値");
            exifTable.Add(3200020, "ISO 値");
            exifTable.Add(3200022, "露出補正値");
            exifTable.Add(3200025, "ホワイトバランス");
            exifTable.Add(3200063, "レンズ情報");
            exifTable.Add(3200079, "画像仕上げ");
            exifTable.Add(3300002, "サムネイルの大きさ");
            exifTable.Add(3300003, "サムネイルのサイズ");
            exifTable.Add(3300004, "サムネイルへのオフセット");
            exifTable.Add(3300008, "撮影品質");
            exifTable.Add(3300009, "画像サイズ");
            exifTable.Add(3300020, "ISO 感度");
            exifTable.Add(3300025, "ホワイトバランス");
            exifTable.Add(3300029, "焦点距離");
            exifTable.Add(3300031, "彩度");
            exifTable.Add(3300032, "コントラスト");
            exifTable.Add(3300033, "シャープネス");
            // Several keys in the 33xxxxx group share the literal label "unknown", for example
            // 3303584, 3308192, 3308210, 3312288, 3312289 and 3312295. Each is still a distinct
            // key and is returned as the same text.
            exifTable.Add(3303584, "unknown");
            exifTable.Add(3308192, "unknown");
            exifTable.Add(3308209, "ホワイトバランスバイアス");
            exifTable.Add(3308210, "unknown");
            exifTable.Add(3308226, "対象物の距離");
            exifTable.Add(3308244, "フラッシュの距離");
            exifTable.Add(3312288, "unknown");
            exifTable.Add(3312289, "unknown");
            exifTable.Add(3312290, "品質");
            exifTable.Add(3312291, "フォーカスモード");
            exifTable.Add(3312294, "タイムゾーン");
            exifTable.Add(3312295, "unknown");
            exifTable.Add(3312308, "CCD感度");
            exifTable.Add(3312309, "カラーモード");
            exifTable.Add(3312310, "色強調");
            exifTable.Add(3312311, "フィルター");
            exifTable.Add(3400001, "撮影モード");
            exifTable.Add(3400002, "撮影品質");
            exifTable.Add(3400003, "フォーカスモード");
            exifTable.Add(3400004, "フラッシュ");
            exifTable.Add(3400007, "ホワイトバランス");
            exifTable.Add(3400010, "デジタルズーム");
            exifTable.Add(3400011, "シャープネス");
            exifTable.Add(3400012, "コントラスト");
            exifTable.Add(3400013, "彩度");
            exifTable.Add(3400020, "ISO 感度");
            exifTable.Add(3400023, "カラー");
            exifTable.Add(3404096, "タイムゾーン");
            // A single English label sits among the Japanese ones in the 34xxxxx group. As
            // elsewhere, getDesc returns it unchanged.
            exifTable.Add(3404097, "Daylight savings");
            exifTable.Add(3500002, "ISO 感度");
            exifTable.Add(3500003, "カラーモード");
            exifTable.Add(3500004, "撮影品質");
            exifTable.Add(3500005, "ホワイトバランス");
            exifTable.Add(3500006, "シャープネス");
            exifTable.Add(3500007, "フォーカスモード");
            exifTable.Add(3500008, "シンクロモード");
            exifTable.Add(3500009, "フラッシュモード");
            exifTable.Add(3500011, "ホワイトバランス補正量");
            exifTable.Add(3500015, "ISO 感度の選択");
            exifTable.Add(3500017, "unknown");
            exifTable.Add(3500128, "画像モード");
            exifTable.Add(3500129, "階調補正");
            exifTable.Add(3500130, "アダプター");
            exifTable.Add(3500131, "unknown");
            exifTable.Add(3500132, "レンズ情報");
            exifTable.Add(3500133, "マニュアルフォーカス距離");
            exifTable.Add(3500134, "デジタルズーム比率");
            exifTable.Add(3500136, "フォーカスエリア");
            exifTable.Add(3500137, "動作モード");
            exifTable.Add(3500141, "色空間情報");
            exifTable.Add(3500146, "色相補正値");
            exifTable.Add(3500149, "ノイズリダクション");
            exifTable.Add(3500152, "レンズ ID");
            exifTable.Add(3500167, "撮影回数");
            exifTable.Add(3500169, "仕上がり設定");
            exifTable.Add(3500171, "デジタルイメージプログラム");
            // The 36xxxxx group runs only from 3600003 to 3600011 and skips 3600009.
            exifTable.Add(3600003, "撮影モード");
            exifTable.Add(3600004, "カラーモード");
            exifTable.Add(3600005, "撮影設定");
            exifTable.Add(3600006, "CCD 感度");
            exifTable.Add(3600007, "ホワイトバランス");
            exifTable.Add(3600008, "unknown");
            exifTable.Add(3600010, "デジタルズーム比率");
            exifTable.Add(3600011, "コンバータ");
            // The 37xxxxx group starts at 3700000 itself, the lowest possible value in that group,
            // and contains several "unknown" entries.
            exifTable.Add(3700000, "バージョン");
            exifTable.Add(3700001, "unknown");
            exifTable.Add(3700064, "画像サイズ");
            exifTable.Add(3700129, "unknown");
            exifTable.Add(3700136, "unknown");
            exifTable.Add(3700137, "サムネイルのサイズ");
            exifTable.Add(3700268, "レンズ情報");
            exifTable.Add(3703584, "Print IM 情報");
            exifTable.Add(3703840, "unknown");
            // The 38xxxxx group is dense, from 3800002 to 3800025, with only 3800019 missing.
            exifTable.Add(3800002, "シリアルナンバー");
            exifTable.Add(3800003, "ドライブモード");
            exifTable.Add(3800004, "記録画素数");
            exifTable.Add(3800005, "AF モード");
            exifTable.Add(3800006, "フォーカスモード");
            exifTable.Add(3800007, "ホワイトバランス");
            exifTable.Add(3800008, "露出モード");
            exifTable.Add(3800009, "測光モード");
            exifTable.Add(3800010, "焦点距離");
            exifTable.Add(3800011, "色空間");
            exifTable.Add(3800012, "露出補正");
            exifTable.Add(3800013, "コントラスト");
            exifTable.Add(3800014, "シャドウ");
            exifTable.Add(3800015, "ハイライト");
            exifTable.Add(3800016, "彩度補正");
            exifTable.Add(3800017, "シャープネス補正");
            exifTable.Add(3800018, "X3 Fill Light");
            exifTable.Add(3800020, "カラー調整");
            exifTable.Add(3800021, "調整設定");
            exifTable.Add(3800022, "JPEG 品質");
            exifTable.Add(3800023, "ファームウェア");
            exifTable.Add(3800024, "ソフトウェア");
            exifTable.Add(3800025, "オートブラケット");
            // No keys exist in the 39xxxxx range, so lookups there always return null. The next
            // group begins at 4000006.
            exifTable.Add(4000006, "イメージの種類");
            exifTable.Add(4000007, "ファームウェア");
            exifTable.Add(4000009, "所有者名");
            exifTable.Add(4000012, "シリアルナンバー");
            exifTable.Add(4000160, "色温度");
            exifTable.Add(4000180, "色空間");

            // Keys from 4000181 up to 4599999 have no entries. This group starts with an "unknown"
            // label at 4600000 itself.
            exifTable.Add(4600000, "unknown");
            exifTable.Add(4604096, "画像品質");
            exifTable.Add(4604097, "シャープネス");
            exifTable.Add(4604098, "ホワイトバランス");
            exifTable.Add(4604099, "色の濃さ");
            exifTable.Add(4604112, "フラッシュ");
            exifTable.Add(4604113, "フラッシュ補正");
            exifTable.Add(4604128, "マクロ");
            exifTable.Add(4604129, "フォーカスモード");
            exifTable.Add(4604144, "スローシンクロ");
            exifTable.Add(4604145, "撮影モード");
            exifTable.Add(4604352, "連写/自動ブラケット");
            exifTable.Add(4604864, "手ぶれ警告");
            exifTable.Add(4604865, "オートフォーカスの状態");
            exifTable.Add(4604866, "自動露出の状態");
            // 9900001 is the largest key in the main table and the only one in its group. getDesc
            // returns null for every int above it.
            exifTable.Add(9900001, "撮影モード");

            // This table uses small keys that are never looked up by getDesc, which reads only
            // exifTable. Because the tables are separate Hashtables, its 0x1 through 0x2A do not
            // conflict with anything in the main table.
            exifTable401.Add(0x1, "撮影モード");
            exifTable401.Add(0x2, "セルフタイマー");
            exifTable401.Add(0x4, "フラッシュ");
            exifTable401.Add(0x5, "ドライブモード");
            exifTable401.Add(0x7, "フォーカスモード");
            exifTable401.Add(0x0A, "画像サイズ");
            exifTable401.Add(0x0B, "イメージセレクト");
            exifTable401.Add(0x0C, "デジタルズーム");
            exifTable401.Add(0x0D, "コントラスト");
            exifTable401.Add(0x0E, "彩度");
            exifTable401.Add(0x0F, "シャープネス");
            exifTable401.Add(0x10, "ISO 感度");
            exifTable401.Add(0x11, "測光方式");
            exifTable401.Add(0x12, "フォーカスタイプ");
            exifTable401.Add(0x13, "unknown");
            exifTable401.Add(0x14, "露出プログラム");
            exifTable401.Add(0x16, "レンズ情報");
            exifTable401.Add(0x17, "最大焦点距離");
            exifTable401.Add(0x18, "最小焦点距離");
            exifTable401.Add(0x19, "焦点距離単位(mm)");
            exifTable401.Add(0x1D, "unknown");
            exifTable401.Add(0x20, "フォーカス設定");
            exifTable401.Add(0x22, "手ぶれ補正");
            exifTable401.Add(0x28, "色効果");
            exifTable401.Add(0x2A, "色合い補正値");

            // This table's key 0x7 is also used in exifTable401, exifTable4015 and exifTable373
            // with different labels. Keeping four separate tables is what lets the same small key
            // carry four meanings.
            exifTable404.Add(0x7, "ホワイトバランス");
            exifTable404.Add(0x9, "unknown");
            exifTable404.Add(0xE, "unknown");
            exifTable404.Add(0xF, "フラッシュ補正強度");
            exifTable404.Add(0x15, "絞り");
            exifTable404.Add(0x16, "露出時間");
            exifTable404.Add(0x1c, "ND フィルター");

            // All 13 keys from 0x01 to 0x0D are present. Code that walks this table by index from
            // 1 to 13 finds an entry at every step.
            exifTable4015.Add(0x01, "ノイズリダクション");
            exifTable4015.Add(0x02, "シャッター/AEロックボタン");
            exifTable4015.Add(0x03, "ミラーロックアップ");
            exifTable4015.Add(0x04, "シャッター/絞りの露出設定");
            exifTable4015.Add(0x05, "AF 補助光");
            exifTable4015.Add(0x06, "絞り優先モード時のシャッター速度");
            exifTable4015.Add(0x07, "AEブラケット順序とキャンセル機能");
            exifTable4015.Add(0x08, "シャッター幕シンクロ");
            exifTable4015.Add(0x09, "レンズ AF ストップボタン");
            exifTable4015.Add(0x0A, "自動フラッシュ充電量制限");
            exifTable4015.Add(0x0B, "メニューボタン復帰位置");
            exifTable4015.Add(0x0C, "SET ボタン機能");
            exifTable4015.Add(0x0D, "センサークリーニング");

            // This table has the most entries of the four small tables, 48 keys from 0x2 to 0x33.
            // The Adds here omit the space after the comma, which has no effect.
            exifTable373.Add(0x2,"露出モード");
            exifTable373.Add(0x3,"フラッシュ");
            exifTable373.Add(0x4,"ホワイトバランス");
            exifTable373.Add(0x5,"画像サイズ");
            exifTable373.Add(0x6,"画像品質");
            exifTable373.Add(0x7,"ドライブモード");
            exifTable373.Add(0x8,"測光方式");
            // The "ISO " literal and the escaped part are both constants, so the compiler folds
            // them into a single string. The stored value is exactly as if it had been written as
            // one literal.
            exifTable373.Add(0x9,"ISO " + "\u30b9\u30d4\u30fc\u30c9\u30ec\u30fc\u30c9");                   //ISO スピードレード"
            exifTable373.Add(0xA, "\u30b7\u30e3\u30c3\u30bf\u30fc\u901f\u5ea6");                                              //シャッター速度
            // English and Japanese labels are mixed in this table too, as with "Aperture",
            // "Bracket step" and "Focus distance".
            exifTable373.Add(0xB, "Aperture");
            exifTable373.Add(0xC, "マクロモード");
            exifTable373.Add(0xD, "デジタルズーム");
            exifTable373.Add(0xE, "露出補正");
            exifTable373.Add(0xF, "Bracket step");
            exifTable373.Add(0x10, "unknown");
            exifTable373.Add(0x11, "時間間隔 (分)");
            exifTable373.Add(0x12, "間隔数");
            exifTable373.Add(0x13, "焦点距離 (35mm 換算)");
            exifTable373.Add(0x14, "Focus distance");
            exifTable373.Add(0x15, "フラッシュ");
            exifTable373.Add(0x16, "日");
            exifTable373.Add(0x17, "時");
            // Keys 0x19 and 0x1A are absent, so this table jumps from 0x18 to 0x1B.
            exifTable373.Add(0x18, "Max Aperture");
            exifTable373.Add(0x1B, "File number memory");
            exifTable373.Add(0x1C, "Last file number");
            exifTable373.Add(0x1D, "ホワイトバランス(赤)");
            exifTable373.Add(0x1E, "ホワイトバランス(緑)");
            exifTable373.Add(0x1F, "ホワイトバランス(青)");
            exifTable373.Add(0x20, "彩度");
            exifTable373.Add(0x21, "コントラスト");
            exifTable373.Add(0x22, "シャープネス");
            exifTable373.Add(0x23, "露出プログラム");
            exifTable373.Add(0x24, "フラッシュ補正");
            exifTable373.Add(0x25, "ISO 値");
            exifTable373.Add(0x26, "モデル");
            exifTable373.Add(0x27, "Interval mode");
            exifTable373.Add(0x28, "Folder name");
            exifTable373.Add(0x29, "カラーモード");
            exifTable373.Add(0x2A, "カラーフィルター");
            exifTable373.Add(0x2B, "白黒フィルター");
            exifTable373.Add(0x2C, "内蔵フラッシュ");
            exifTable373.Add(0x2D, "輝度値");
            exifTable373.Add(0x2E, "焦点位置(X)");
            exifTable373.Add(0x2F, "焦点位置(Y)");
            exifTable373.Add(0x30, "Wide focus zone");
            exifTable373.Add(0x31, "フォーカスモード");
            exifTable373.Add(0x32, "フォーカス範囲");
            exifTable373.Add(0x33, "DEC position");
        }

        /// <summary>
        /// getDesc looks the key up only in exifTable. The non-generic Hashtable indexer returns
        /// null for a missing key instead of throwing, and casting that null to string gives null.
        /// For example, getDesc(0xF4240) returns the first GPS label, while getDesc(0x7) returns
        /// null because 0x7 exists only in the small tables. The cast works because every value
        /// stored here is a string; a non-string value added later would make it throw
        /// InvalidCastException.
        /// </summary>
        public string getDesc(int key)
        {
            return (string)exifTable[key];
        }
    }
}
