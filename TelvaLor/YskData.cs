/*
 * Holds one complete household-ledger dataset in memory: the lock settings, the per-date entry,
 * schedule/diary, flag and repeat-schedule records, the anniversaries, the options, and a folder
 * tree of item-master names. A new instance is filled by SetDefault, which seeds the item master
 * through AddItemMasterFolder and AddItemMaster; these take IDs from GetTreeNewID and GetItemNewID
 * and sort numbers from GetNextFolderNo and GetNextItemMasterNo. Because all four compute from the
 * lists as they stand, the order in which records are added decides every ID and NoSort. GetOneDay
 * builds a per-day view out of copies of the stored records, and SaveOneDay writes the entries and
 * diary from that view back. The MakeClone methods hand out copies for editing, and the matching
 * Save methods put the given objects themselves back into the lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Linq;
using FenriRix;
#pragma warning disable 0168        // 警告を抑制

namespace TelvaLor {
    /// <summary>
    /// Marked for runtime serialization, so every field below is stored with the object, including
    /// each list and its elements. The element types therefore have to be serializable as well.
    /// </summary>
    [Serializable()]
    public class YskData {
        // 内部定義
        private bool passwordLock = false;      // ロック(起動時のみ有効) true:ロックする false:しない
        /// <summary>
        /// Empty after SetDefault. It is kept as plain text and copied as-is by Copy.
        /// </summary>
        private string password = "";           // ロック解除用パスワード
        private string memo = "";               // メモ
        /// <summary>
        /// All entries for every date sit in this one flat list. Per-day grouping is done by
        /// matching the Date field in GetOneDay, SaveOneDay and the GetUsed methods.
        /// </summary>
        private List<YskUchiwake> listUchiwake = new List<YskUchiwake>();           // 内訳格納
        /// <summary>
        /// SaveOneDay and SaveScheduleDiary update the first record whose Date matches and add a
        /// record only when none matches, so in this class each date keeps at most one diary
        /// record.
        /// </summary>
        private List<YskScheduleDiary> listScheduleDiary = new List<YskScheduleDiary>();            // スケジュール(日記)
        /// <summary>
        /// Folders form a tree: IdParent of a child equals IdFolder of its parent. Top-level
        /// folders use parent 0, which is why RenumberItemMaster starts from 0.
        /// </summary>
        private List<YskItemMasterFolder> listItemMasterFolder = new List<YskItemMasterFolder>();   // 項目マスター(フォルダ)
        /// <summary>
        /// Each item belongs to the folder whose IdFolder it holds. NoSort orders the items only
        /// within that folder, while Id is unique across the whole list when items are created
        /// through GetItemNewID.
        /// </summary>
        private List<YskItemMaster> listItemMaster = new List<YskItemMaster>();     // 項目マスター
        private YskOption option = new YskOption(); // オプション設定
        /// <summary>
        /// Matched to a day by month and day only. The optional year range is checked in GetOneDay.
        /// </summary>
        private List<YskAnniversary> listAnniversary = new List<YskAnniversary>();  // 記念日格納
        /// <summary>
        /// Holds at most one record per date when written through FlagOnOff. Records toggled off
        /// stay until ClearFlagOffData runs.
        /// </summary>
        private List<YskFlag> listFlag = new List<YskFlag>();                       // フラグ
        /// <summary>
        /// Set to SystemInfo.DataVersion by SetDefault and carried over by Copy.
        /// </summary>
        private int version;                        // バージョン(互換性用)
        /// <summary>
        /// Each schedule is expanded to the dates it covers in GetOneDay and is never stored per
        /// date.
        /// </summary>
        private List<YskRepeatSchedule> listRepeatSchedule = new List<YskRepeatSchedule>();        // カレンダー繰り返し予定保存用

        #region プロパティ
        // プロパティ
        public bool PasswordLock {    //ロック(起動時のみ有効) true:ロックする false:しない
            get { return passwordLock; }
            set { passwordLock = value; }
        }
        public string Password {    // ロック解除用パスワード
            get { return password; }
            set { password = value; }
        }
        public string Memo {    // メモ
            get { return memo; }
            set { memo = value; }
        }
        /// <summary>
        /// This and the other list properties have no setter and return the live list. Callers that
        /// add or remove through them change this object's data directly.
        /// </summary>
        public List<YskUchiwake> ListUchiwake {     // 内訳格納
            get { return listUchiwake; }
        }
        public List<YskScheduleDiary> ListScheduleDiary {
            get { return listScheduleDiary; }
        }
        public List<YskItemMasterFolder> ListItemMasterFolder {     // 項目マスター(フォルダー)
            get { return listItemMasterFolder; }
        }
        public List<YskItemMaster> ListItemMaster { // 項目マスター
            get { return listItemMaster; }
        }
        /// <summary>
        /// The setter swaps in a different object, while Copy instead copies values into the
        /// existing Option object.
        /// </summary>
        public YskOption Option {   // オプション設定
            get { return option; }
            set { option = value; }
        }
        public List<YskAnniversary> ListAnniversary {   // 記念日格納
            get { return listAnniversary; }
        }
        public List<YskFlag> ListFlag {                 // フラグ
            get { return listFlag; }
        }
        public int Version {    // バージョン
            get { return version; }
            set { version = value; }
        }
        public List<YskRepeatSchedule> ListRepeatSchedule { // カレンダー繰り返し予定情報
            get { return listRepeatSchedule; }
        }
        #endregion


        //-----------------
        // コンストラクタ
        //-----------------
        public YskData() {
            // Field initializers have already created every list by this point, so SetDefault can
            // clear and fill them without null checks.
            SetDefault();
        }

        //----------------------
        // デフォルトの設定
        //----------------------
        public void SetDefault() {
            // Resets every field, so calling it on a loaded instance discards all user data, not
            // only the item master.
            passwordLock = false;
            password = "";
            memo = "";
            listUchiwake.Clear();
            listScheduleDiary.Clear();

            // 項目マスター削除
            listItemMasterFolder.Clear();
            // Both master lists must be emptied first. GetTreeNewID and GetItemNewID take the
            // current maximum plus one, so without the clear the seeded IDs would continue from
            // the old data.
            listItemMaster.Clear();
            // 項目マスター増加
            YskItemMasterFolder itemRoot = AddItemMasterFolder(GetTreeNewID(), 0, "項目マスター");    // ルートディレクトリ
            // With the folder list empty, the root above received ID 1; these three folders then
            // get IDs 2, 3 and 4 and sort numbers 1, 2 and 3 under the root.
            YskItemMasterFolder itemBunrui = AddItemMasterFolder(GetTreeNewID(), itemRoot.IdFolder, "分類");    // 分類
            YskItemMasterFolder itemItem = AddItemMasterFolder(GetTreeNewID(), itemRoot.IdFolder, "項目");      // 項目
            YskItemMasterFolder itemMemo = AddItemMasterFolder(GetTreeNewID(), itemRoot.IdFolder, "メモ");      // メモ
            // The first seeded item gets ID 1 and NoSort 1 within the 分類 folder. Each following
            // call raises both by one, because both are computed as the current maximum plus one.
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "食費");                                         // 以下は分類
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "外食");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "光熱費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "生活・日用品");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "被服費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "通信費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "交通費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "教育費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "住宅費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "医療費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "車維持費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "保険・年金");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "税金");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "教養・娯楽");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "交際費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "美容費");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "小遣い");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "電子マネー");
            AddItemMaster(GetItemNewID(), itemBunrui.IdFolder, "銀行");
            // 以下は項目
            YskItemMasterFolder tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "食費"); // 食費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "主食");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "野菜類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "果物類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "魚介類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "肉類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "乳製品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "卵類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "加工食品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "調味料");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "菓子類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "飲料");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "酒類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "健康食品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "弁当");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "出前・宅配");
            // tmp is reused for each new sub-folder, so every AddItemMaster call below attaches to
            // the most recently created folder. Here the 外食 folder gets folder ID 6 and NoSort 2
            // under 項目.
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "外食");  // 外食
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "昼食");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "軽食");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "スイーツ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ジュース");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ファーストフード");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ファミレス");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "喫茶店");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "寿司");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "焼肉");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ラーメン");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "カレー");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "パスタ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "和食");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "中華");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "洋食");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "居酒屋");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "光熱費");    // 光熱費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "電気代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ガス代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "水道代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "灯油");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "生活・日用品");  // 生活・日用品
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "キッチン用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "リビング用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "洗濯用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "風呂用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "洗面用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "トイレ用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "玄関用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "寝室用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "季節用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "防災・防犯用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ペット");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "育児");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "介護");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "消耗品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "雑貨");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "被服費"); // 被服費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "衣類");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "クリーニング");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "はきもの");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "アクセサリー");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "かばん");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "財布");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "メガネ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "コンタクト");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "雨具");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "通信費"); // 通信費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "固定電話代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "携帯電話代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "プロバイダ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "郵便");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "宅急便");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "小包");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "交通費"); // 交通費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "電車代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "バス代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "タクシー代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "船代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "航空運賃");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "有料道路通行料");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "レンタカー代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "駐車代");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "教育費"); // 教育費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "保育園費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "授業費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "教材");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "参考書");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "資格関連");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "習い事");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "塾");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "住宅費"); // 住宅費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "家賃");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "共益費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "借地代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "インテリア費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "エクステリア費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "敷金");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "礼金");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "引っ越し代");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "医療費"); // 医療費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "治療費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "医薬品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "衛生用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "医療用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "健康グッズ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "医療機器");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "健康サービス");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "健康診断");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "入院費");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "車維持費"); // 車維持費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "燃料代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "洗車");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "カー用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "整備費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "修理代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "自動車税");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "JAF年会費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ローン");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "反則金");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "レッカー車代");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "保険・年金"); // 保険・年金
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "簡易保険");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "生命保険");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "医療保険");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "健康保険");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "年金");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "税金");   // 税金
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "所得税");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "住民税");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "教養・娯楽"); // 教養・娯楽
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "新聞代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "書籍・雑誌代");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "レジャー費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "旅行");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "スポーツ関連");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "パソコン関連");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "カメラ・ビデオ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "AV機器");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ゲーム関連");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "おもちゃ");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "娯楽用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "宝くじ");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "交際費"); // 交際費
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "飲み会");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "食事会");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "忘年会");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "新年会");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "歓送迎会");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "お中元");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "お歳暮");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "お年玉");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "贈答品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "お祝い");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "冠婚葬祭費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "町内会費");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "美容費"); // 美容費
            // An item may carry the same name as its folder; names are not keys, and only IdFolder
            // links the two.
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "美容費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "理容費");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "化粧品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "スキンケア用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "身だしなみ用品");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "サプリメント");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "小遣い"); // 小遣い
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○小遣い");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "電子マネー"); // 電子マネー
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "チャージ");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "銀行"); // 銀行
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "預入");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "引出");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "給与");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "賞与");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "雑収入");
            // Created with no items, and tmp is overwritten on the next line. The folder exists
            // only as an empty branch of the tree.
            tmp = AddItemMasterFolder(GetTreeNewID(), itemItem.IdFolder, "その他"); // その他
            // 以下はメモ
            tmp = AddItemMasterFolder(GetTreeNewID(), itemMemo.IdFolder, "店"); // 店
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "セブンイレブン");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ローソン");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ファミリーマート");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "コンビニ○○");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "スーパー○○");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "スーパー△△");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○百貨店");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ホームセンター○○");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○ラーメン");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○カレー");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "喫茶○○");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○亭");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "ファミレス○○");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○薬局");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemMemo.IdFolder, "クレジットカード"); // クレジットカード
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○VISA");
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○カード");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemMemo.IdFolder, "保険会社"); // 保険会社
            AddItemMaster(GetItemNewID(), tmp.IdFolder, "○○生命");
            tmp = AddItemMasterFolder(GetTreeNewID(), itemMemo.IdFolder, "その他"); // その他

            // option is cleared in place rather than replaced, so any holder of the Option
            // reference still sees the live object.
            option.Clear();
            listAnniversary.Clear();
            listFlag.Clear();
            // Stamps a fresh dataset with the current data version, so the seeded master and this
            // number always go together.
            version = SystemInfo.DataVersion;
            listRepeatSchedule.Clear();
        }

        //--------------------
        // コピー
        //--------------------
        public bool Copy(YskData other) {
            // Each list below is cleared and refilled with new element objects built through the
            // element's own Copy, so this instance shares no list or element with other.
            try {
                // A null other throws here before any field is changed, and the catch turns that
                // into a false result.
                this.PasswordLock = other.PasswordLock;
                this.Password = other.Password;
                this.Memo = other.Memo;
                this.ListUchiwake.Clear();
                foreach (YskUchiwake tmp in other.ListUchiwake) {
                    YskUchiwake target = new YskUchiwake();
                    target.Copy(tmp);
                    this.ListUchiwake.Add(target);
                }
                this.ListScheduleDiary.Clear();
                foreach (YskScheduleDiary tmp in other.ListScheduleDiary) {
                    YskScheduleDiary target = new YskScheduleDiary();
                    target.Copy(tmp);
                    this.ListScheduleDiary.Add(target);
                }
                this.ListItemMasterFolder.Clear();
                foreach (YskItemMasterFolder tmp in other.ListItemMasterFolder) {
                    YskItemMasterFolder target = new YskItemMasterFolder();
                    target.Copy(tmp);
                    this.ListItemMasterFolder.Add(target);
                }
                this.ListItemMaster.Clear();
                foreach (YskItemMaster tmp in other.ListItemMaster) {
                    YskItemMaster target = new YskItemMaster();
                    target.Copy(tmp);
                    this.ListItemMaster.Add(target);
                }
                // Copies into the existing Option object instead of taking other's reference.
                this.Option.Copy(other.Option);
                this.ListAnniversary.Clear();
                foreach (YskAnniversary tmp in other.ListAnniversary) {
                    YskAnniversary target = new YskAnniversary();
                    target.Copy(tmp);
                    this.ListAnniversary.Add(target);
                }
                this.ListFlag.Clear();
                foreach (YskFlag tmp in other.ListFlag) {
                    YskFlag target = new YskFlag();
                    target.Copy(tmp);
                    this.ListFlag.Add(target);
                }
                this.Version = other.Version;
                this.ListRepeatSchedule.Clear();
                foreach (YskRepeatSchedule tmp in other.ListRepeatSchedule) {
                    YskRepeatSchedule target = new YskRepeatSchedule();
                    target.Copy(tmp);
                    this.ListRepeatSchedule.Add(target);
                }
                return true;
            } catch (Exception ex) {
                // An exception partway through leaves the lists copied so far already replaced, so
                // a false result can mean this instance is only partly overwritten.
                return false;
            }
        }

        //--------------------
        // データのクリア
        //--------------------
        /// <summary>
        /// YskDataをクリアする。ただし、項目マスターはクリアされない。
        /// </summary>
        public void ClearExceptMaster() {
            // Only the memo, entries, diaries and flags are reset. Anniversaries, repeat
            // schedules, options, the lock settings and the password also survive, along with the
            // item master.
            memo = "";
            ListUchiwake.Clear();
            ListScheduleDiary.Clear();
            ListFlag.Clear();
        }

        //------------------------------------
        // 項目マスターのフォルダ番号を振りなおす
        //------------------------------------
        public void RenumberItemMaster() {
            // Starts at parent 0, where the top-level folder and any items with IdFolder 0 sit,
            // and walks the whole tree from there.
            RenumberFolderNo(0);
        }
        /// <summary>
        /// Depth-first: first the items in the folder, then each child folder, recursing into each
        /// one right after numbering it. It assumes the IdParent links form a tree; a folder that
        /// leads back to one of its own ancestors would recurse without end.
        /// </summary>
        public void RenumberFolderNo(int idParent) {   // 指定フォルダ配下の項目を振りなおす
            // 指定フォルダに属する項目に番号を振る
            IOrderedEnumerable<YskItemMaster> query1 = from i in listItemMaster
                                                       where i.IdFolder == idParent
                                                       orderby i.NoSort ascending
                                                       select i;
            // orderby reads and sorts every match before yielding the first one, so changing
            // NoSort inside the loop cannot disturb the order. Existing values 3, 7, 10 become 1,
            // 2, 3, and equal values keep their list order because the sort is stable.
            int n = 1;
            foreach (YskItemMaster item in query1) {
                item.NoSort = n++;
            }
            // 指定フォルダに属するフォルダに番号を振って、さらに掘り下げる
            IOrderedEnumerable<YskItemMasterFolder> query2 = from f in listItemMasterFolder
                                                             where f.IdParent == idParent
                                                             orderby f.NoSort ascending
                                                             select f;
            // The counter restarts for folders, so items and sub-folders of the same parent each
            // count from 1 separately.
            n = 1;
            foreach (YskItemMasterFolder folder in query2) {
                folder.NoSort = n++;
                RenumberFolderNo(folder.IdFolder);
            }
        }

        //-----------------------
        // フォルダIDの最大値を得る
        //-----------------------
        public int GetTreeNewID() {
            // Returns one above the largest folder ID rather than the maximum itself.
            int max = 0;
            try {
                // Max throws on an empty sequence, and the catch turns that into 0, so the first
                // folder ever gets ID 1. For IDs {1, 2, 7} the result is 8; gaps are not refilled,
                // and deleting the highest ID lets it be handed out again.
                max = (from f in ListItemMasterFolder select f.IdFolder).Max();
            } catch (Exception ex) {
                max = 0;
            }
            return ++max;
        }

        //--------------------
        // アイテムIDの最大値を得る
        //--------------------
        public int GetItemNewID() {
            int max = 0;
            try {
                // Works like GetTreeNewID over item IDs: an empty list gives 1, and otherwise the
                // result is the maximum plus one across all folders.
                max = (from i in ListItemMaster select i.Id).Max();
            } catch (Exception ex) {
                max = 0;
            }
            return ++max;
        }

        //------------------------
        // 指定フォルダに属するフォルダの最大ソート番号を得る
        //------------------------
        public int GetNextFolderNo(int idParent) {
            int max = 0;
            try {
                // Counts only the folders under idParent, so each parent's children are numbered
                // separately. A parent with no children yields 1 through the catch.
                max = (from f in listItemMasterFolder where f.IdParent == idParent select f.NoSort).Max();
            } catch (Exception ex) {
                max = 0;
            }
            return ++max;
        }

        //--------------------------
        // 指定フォルダに属する項目の最大ソート番号を得る
        //--------------------------
        public int GetNextItemMasterNo(int idFolder) {
            int max = 0;
            try {
                // Limited to items in idFolder. With existing NoSort values 1, 2 and 5 the result
                // is 6, because gaps are not filled until RenumberFolderNo runs.
                max = (from i in listItemMaster where i.IdFolder == idFolder select i.NoSort).Max();
            } catch (Exception ex) {
                max = 0;
            }
            return ++max;
        }

        //------------------
        // 1日分のデータを読み込む
        //------------------
        public YskOneDay GetOneDay(DateTime dt) {
            // Converts the DateTime through YtMisc.ConvDate and delegates to the int overload,
            // which holds all the logic.
            return GetOneDay(YtMisc.ConvDate(dt));
        }
        public YskOneDay GetOneDay(int date) {
            // Everything placed in oneday is a copy, so editing the result changes nothing stored
            // here until SaveOneDay is called.
            YskOneDay oneday = new YskOneDay();
            oneday.Date = date;
            // 内訳から取る
            IEnumerable<YskUchiwake> query;
            // Every entry dated on that day is taken, in list order.
            query = from u in listUchiwake
                    where u.Date == date
                    select u;
            foreach (YskUchiwake u in query) {
                YskUchiwake target = new YskUchiwake();
                target.Copy(u);
                oneday.ListUchiwake.Add(target);
            }
            // スケジュールと日記と残高を取る
            IEnumerable<YskScheduleDiary> query2;
            query2 = from s in listScheduleDiary
                     where s.Date == date
                     select s;
            // Only the first matching diary is used. When none exists, the empty diary still gets
            // the date, so a later SaveOneDay files it under the right day.
            if (query2.Count() >= 1) {
                oneday.ScheduleDiary.Copy(query2.ElementAt(0));
            } else {
                oneday.ScheduleDiary.Date = oneday.Date;
            }
            // 記念日から取る
            DateTime dt = YtMisc.ConvDate(date);
            IEnumerable<YskAnniversary> query3;
            // The stored year is ignored at this step; month and day are compared against the
            // requested date, so a 29 February anniversary can match only in leap years.
            query3 = from a in listAnniversary
                     where a.Month == dt.Month && a.Day == dt.Day
                     select a;
            // A YearSince or YearTo of 0 means that side is unbounded, and both bounds are
            // inclusive. With YearSince 2000 and YearTo 0, years from 2000 on pass; with 2000 and
            // 2010, only 2000 through 2010 pass.
            foreach (YskAnniversary anni in query3) {
                // ここで年数チェック
                if (anni.YearSince == 0 && anni.YearTo == 0) {
                    // ok
                } else {
                    // Only a lower bound is set, so earlier years are skipped.
                    if (anni.YearSince != 0 && anni.YearTo == 0) {
                        if (dt.Year < anni.YearSince) continue;
                    } else if (anni.YearSince == 0 && anni.YearTo != 0) {
                        // Only an upper bound is set, so later years are skipped.
                        if (dt.Year > anni.YearTo) continue;
                    } else if (anni.YearSince != 0 && anni.YearTo != 0) {
                        // Both bounds are set, so the year must fall inside the inclusive range.
                        if (dt.Year < anni.YearSince || dt.Year > anni.YearTo) continue;
                    }
                }
                YskAnniversary target = new YskAnniversary();
                target.Copy(anni);
                oneday.ListAnniversary.Add(target);
            }
            // フラグ
            IEnumerable<YskFlag> query4;
            // As with the diary, only the first flag for the date is used, and an empty flag with
            // the date filled in stands in when none exists.
            query4 = from f in listFlag
                     where f.Date == date
                     select f;
            if (query4.Count() >= 1) {
                oneday.Flag.Copy(query4.ElementAt(0));
            } else {
                oneday.Flag.Date = oneday.Date;
            }
            // 繰り返しスケジュール
            IEnumerable<YskRepeatSchedule> query5 = from r in listRepeatSchedule
                                                    where r.StartDate <= date && r.EndDate == 0 || r.StartDate <= date && r.EndDate != 0 && r.EndDate >= date
                                                    select r;
            // The query above uses && before ||, so it keeps schedules that have started by this
            // date and either have EndDate 0, meaning open-ended, or end on or after this date.
            // These comparisons rely on the int date form sorting the same way as calendar dates.
            foreach (var rs in query5) {
                // The start date supplies the day, and for Annually the month, that later
                // occurrences must match.
                DateTime start = YtMisc.ConvDate(rs.StartDate);
                // An empty branch means the day qualifies; any case not matched falls through to
                // continue. Daily accepts every day in range, and Weekly accepts days whose
                // weekday flag is set. Monthly requires the start's day of month, so a start on
                // the 31st matches only months that have a 31st. Annually requires the same month
                // and day as the start.
                if (rs.Type == YskRepeatSchedule.RepeatType.Daily) {
                } else if (rs.Type == YskRepeatSchedule.RepeatType.Weekly
                        && (dt.DayOfWeek == DayOfWeek.Sunday && rs.Sunday
                        || dt.DayOfWeek == DayOfWeek.Monday && rs.Monday
                        || dt.DayOfWeek == DayOfWeek.Tuesday && rs.Tuesday
                        || dt.DayOfWeek == DayOfWeek.Wednesday && rs.Wednesday
                        || dt.DayOfWeek == DayOfWeek.Thursday && rs.Thursday
                        || dt.DayOfWeek == DayOfWeek.Friday && rs.Friday
                        || dt.DayOfWeek == DayOfWeek.Saturday && rs.Saturday)) {
                } else if (rs.Type == YskRepeatSchedule.RepeatType.Monthly && dt.Day == start.Day) {
                } else if (rs.Type == YskRepeatSchedule.RepeatType.Annually && dt.Month == start.Month && dt.Day == start.Day) {
                } else {
                    // Skips a schedule whose pattern does not hit this date, including any Type
                    // value not listed above.
                    continue;
                }
                YskRepeatSchedule target = new YskRepeatSchedule();
                target.Copy(rs);
                // The copy is added in list order, so several schedules on one day keep their
                // stored order.
                oneday.ListRepeatSchedule.Add(target);
            }
            return oneday;
        }

        //---------------------
        // スケジュール日記読み込み
        //---------------------
        public YskScheduleDiary GetScheduleDiary(int date) {
            // Returns a copy of the first diary for the date, or an empty one carrying the date,
            // so the caller never receives null or the stored object.
            YskScheduleDiary ret = new YskScheduleDiary();
            ret.Date = date;
            IEnumerable<YskScheduleDiary> query;
            query = from s in listScheduleDiary
                    where s.Date == date
                    select s;
            if (query.Count() >= 1) {
                ret.Copy(query.ElementAt(0));
            }
            return ret;
        }

        //-----------------
        // 1日分保存
        //-----------------
        public void SaveOneDay(YskOneDay oneday) {
            // 内訳
            for (int i = listUchiwake.Count - 1; i >= 0; i--) {
                // The loop runs backwards so that RemoveAt does not shift unvisited elements and
                // cause one to be skipped; every entry for the day is removed before the new set
                // is added.
                if (listUchiwake[i].Date == oneday.Date) {
                    listUchiwake.RemoveAt(i);
                }
            }
            // The day's entries are replaced wholesale with copies, so an empty
            // oneday.ListUchiwake deletes all of that day's entries.
            foreach (YskUchiwake u in oneday.ListUchiwake) {
                YskUchiwake target = new YskUchiwake();
                target.Copy(u);
                listUchiwake.Add(target);
            }
            // スケジュール日記
            bool edit = false;
            // The existing record is overwritten in place, which keeps at most one diary per date.
            foreach (YskScheduleDiary s in listScheduleDiary) {
                if (s.Date == oneday.Date) {
                    s.Copy(oneday.ScheduleDiary);
                    edit = true;
                    break;
                }
            }
            // Anniversaries, flags and repeat schedules carried in oneday are not written back; in
            // this class flags change through FlagOnOff.
            if (!edit) {
                YskScheduleDiary target = new YskScheduleDiary();
                target.Copy(oneday.ScheduleDiary);
                listScheduleDiary.Add(target);
            }
            // 記念日は保存しない
        }

        //---------------------
        // スケジュール日記を保存
        //---------------------
        public void SaveScheduleDiary(YskScheduleDiary sd) {
            // Same update-or-add rule as the diary part of SaveOneDay. A copy is stored, so later
            // changes to sd do not reach this list.
            bool edited = false;
            foreach (YskScheduleDiary s in listScheduleDiary) {
                if (s.Date == sd.Date) {
                    s.Copy(sd);     // コピーで上書き
                    edited = true;
                    break;
                }
            }
            if (!edited) {
                YskScheduleDiary target = new YskScheduleDiary();
                target.Copy(sd);
                listScheduleDiary.Add(target);
            }
        }

        //--------------------
        // 項目マスターの保存
        //--------------------
        public void SaveItemMaster(List<YskItemMasterFolder> listFolder, List<YskItemMaster> listItem) {
            // The given objects themselves are stored, not copies, so they are normally the clones
            // from MakeCloneItemMasterFolder and MakeCloneItemMaster. Passing this object's own
            // lists would empty them here before the loops run, leaving the master empty.
            listItemMasterFolder.Clear();
            listItemMaster.Clear();
            foreach (YskItemMasterFolder f in listFolder) {
                listItemMasterFolder.Add(f);
            }
            foreach (YskItemMaster i in listItem) {
                listItemMaster.Add(i);
            }
        }


        //---------------
        // 使っている分類
        //---------------
        public List<YskUseBunrui> GetUsedBunrui() {
            // The query sorts the category names with the default string comparer, then Distinct,
            // which keeps the first occurrence in sequence order, so the result stays sorted and
            // has no duplicates.
            var queryUse =
                (from uchiwake in listUchiwake
                 orderby uchiwake.Bunrui
                 select uchiwake.Bunrui).Distinct();

            List<YskUseBunrui> ret = new List<YskUseBunrui>();
            foreach (String s in queryUse) {
                YskUseBunrui x = new YskUseBunrui();
                x.Name = s;
                // An empty category becomes a display label with IsEmpty set, so callers can tell
                // it apart from a real category with the same text. A null Bunrui would throw here
                // instead.
                if (x.Name.Length == 0) {
                    x.Name = "(分類なし)";
                    x.IsEmpty = true;
                }
                ret.Add(x);
            }
            return ret;
        }

        //--------------
        // 使っている項目
        //--------------
        public List<YskUseItem> GetUsedItem() {
            // Same steps as GetUsedBunrui, applied to the Item field of each entry.
            var queryUse =
                (from uchiwake in listUchiwake
                 orderby uchiwake.Item
                 select uchiwake.Item).Distinct();

            List<YskUseItem> ret = new List<YskUseItem>();
            foreach (String s in queryUse) {
                YskUseItem x = new YskUseItem();
                x.Name = s;
                if (x.Name.Length == 0) {
                    x.Name = "(項目なし)";
                    x.IsEmpty = true;
                }
                ret.Add(x);
            }
            return ret;
        }

        //------------
        // 使っているメモ
        //------------
        public List<YskUseMemo> GetUsedMemo() {
            // Same steps as GetUsedBunrui, applied to each entry's Memo field, which is separate
            // from the dataset-level memo.
            var queryUse =
                (from uchiwake in listUchiwake
                 orderby uchiwake.Memo
                 select uchiwake.Memo).Distinct();

            List<YskUseMemo> ret = new List<YskUseMemo>();
            foreach (String s in queryUse) {
                YskUseMemo x = new YskUseMemo();
                x.Name = s;
                if (x.Name.Length == 0) {
                    x.Name = "(メモなし)";
                    x.IsEmpty = true;
                }
                ret.Add(x);
            }
            return ret;
        }

        //--------------
        // 項目マスター編集用
        //--------------
        public YskItemMasterFolder AddItemMasterFolder(int id, int idParent, String name) {
            // フォルダ、項目の追加
            YskItemMasterFolder tmpFolder = new YskItemMasterFolder();
            // The caller supplies the ID, usually from GetTreeNewID, and it is not checked for
            // duplicates. The sort number puts the folder last among its parent's current
            // children.
            tmpFolder.IdFolder = id;
            tmpFolder.IdParent = idParent;
            tmpFolder.NoSort = GetNextFolderNo(idParent);
            tmpFolder.Name = name;
            this.listItemMasterFolder.Add(tmpFolder);
            // The folder is returned so the caller can pass its IdFolder as the parent of folders
            // or items created next, as SetDefault does.
            return tmpFolder;
        }
        public void AddItemMaster(int id, int idFolder, String name) {
            YskItemMaster tmpItem = new YskItemMaster();
            tmpItem.IdFolder = idFolder;
            tmpItem.Id = id;
            // Computed before the item is added, so the new item sorts after every item already in
            // that folder.
            tmpItem.NoSort = GetNextItemMasterNo(idFolder);
            tmpItem.Name = name;
            this.listItemMaster.Add(tmpItem);
        }


        //-------------------
        // 項目マスターのコピーを作る
        //-------------------
        public List<YskItemMasterFolder> MakeCloneItemMasterFolder() {
            // Returns element-by-element copies, so the caller can edit or discard them freely
            // before handing them to SaveItemMaster.
            List<YskItemMasterFolder> clone = new List<YskItemMasterFolder>();
            foreach (YskItemMasterFolder f in listItemMasterFolder) {
                YskItemMasterFolder tmpFolder = new YskItemMasterFolder();
                tmpFolder.Copy(f);
                clone.Add(tmpFolder);
            }
            return clone;
        }
        public List<YskItemMaster> MakeCloneItemMaster() {
            List<YskItemMaster> clone = new List<YskItemMaster>();
            foreach (YskItemMaster i in listItemMaster) {
                YskItemMaster tmp = new YskItemMaster();
                tmp.Copy(i);
                clone.Add(tmp);
            }
            return clone;
        }

        //---------------
        // 記念日のコピーを作る
        //---------------
        public List<YskAnniversary> MakeCloneAnniversary() {
            // Gives editable copies to pair with SaveAnniversary; changes reach this object only
            // when that method is called.
            List<YskAnniversary> clone = new List<YskAnniversary>();
            foreach (YskAnniversary i in listAnniversary) {
                YskAnniversary tmp = new YskAnniversary();
                tmp.Copy(i);
                clone.Add(tmp);
            }
            return clone;
        }

        //------------
        // 記念日の保存
        //------------
        public void SaveAnniversary(List<YskAnniversary> listAnni) {
            // Stores the given objects themselves. Passing this object's own list would leave it
            // empty, because the Clear runs before the loop.
            listAnniversary.Clear();
            foreach (YskAnniversary tmp in listAnni) {
                listAnniversary.Add(tmp);
            }
        }

        //---------------------------
        // 繰り返しスケジュールのコピーを作る
        //---------------------------
        public List<YskRepeatSchedule> MakeCloneRepeatSchedule() {
            // Same copy-for-editing pattern as MakeCloneAnniversary, paired with
            // SaveRepeatSchedule.
            List<YskRepeatSchedule> clone = new List<YskRepeatSchedule>();
            foreach (YskRepeatSchedule i in listRepeatSchedule) {
                YskRepeatSchedule tmp = new YskRepeatSchedule();
                tmp.Copy(i);
                clone.Add(tmp);
            }
            return clone;
        }

        //--------------------
        // 繰り返しスケジュールの保存
        //--------------------
        public void SaveRepeatSchedule(List<YskRepeatSchedule> listRs) {
            // Replaces the whole list with the given objects, not copies; the same self-list
            // caution as SaveAnniversary applies.
            listRepeatSchedule.Clear();
            foreach (YskRepeatSchedule tmp in listRs) {
                listRepeatSchedule.Add(tmp);
            }
        }

        //----------------
        // フラグのOn/Offを切替
        //----------------
        /// <summary>
        /// 指定した日のフラグOn/Offを切り替える。
        /// </summary>
        /// <param name="date">対象日</param>
        public void FlagOnOff(int date) {
            // The query holds the stored flag objects, so flipping the flag below changes the
            // record in listFlag directly.
            var query = from f in listFlag
                        where f.Date == date
                        select f;
            // An existing record is toggled and kept even when it turns off. A missing one is
            // created already on, so the first call for a date always sets the flag.
            if (query.Count() >= 1) {
                YskFlag tmp = query.ElementAt(0);
                tmp.Flag = !tmp.Flag;
            } else {
                YskFlag f = new YskFlag();
                f.Date = date;
                f.Flag = true;
                listFlag.Add(f);
            }
        }

        //-------------------
        // 空データの消去
        //-------------------
        /// <summary>
        /// メモと予定が空のスケジュール・日記を削除する。こうしないとサイズが大きくなり続ける。
        /// </summary>
        public void ClearScheduleDiary() {
            // Runs backwards so that RemoveAt cannot skip elements. TrimEnd makes a diary and
            // schedule made of trailing whitespace count as empty. Days that have only entries or
            // flags keep no diary record after this.
            for (int i = listScheduleDiary.Count - 1; i >= 0; i--) {
                if (listScheduleDiary[i].Diary.TrimEnd().Length == 0
                    && listScheduleDiary[i].Schedule.TrimEnd().Length == 0) {
                    listScheduleDiary.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// フラグがOffの場合はフラグ用のデータを削除する用
        /// </summary>
        public void ClearFlagOffData() {
            // Removes the off records left behind by FlagOnOff, again iterating backwards so
            // RemoveAt does not skip any.
            for (int i = listFlag.Count - 1; i >= 0; i--) {
                if (!listFlag[i].Flag) {
                    listFlag.RemoveAt(i);
                }
            }
        }

        //---------------------
        // 繰り返し予定情報のクリアor新規作成
        //---------------------
        public void ClearOrNewRepeatSchedule() {
            // The null branch covers an instance whose list field was never set, such as one built
            // by runtime deserialization, which skips constructors and field initializers.
            if (listRepeatSchedule == null) {
                listRepeatSchedule = new List<YskRepeatSchedule>();
            } else {
                listRepeatSchedule.Clear();
            }
        }
    }
}
