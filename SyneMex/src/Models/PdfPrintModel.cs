/*
 * Holds the data gathered for one PDF output as plain mutable objects: PdfPrintModel is the root
 * and owns one GeneralData, one CapacityData, one TechnicalData and one HeaderFooter, each created
 * by its constructor so a fresh model can be filled in through its properties without null checks.
 * The nested objects keep their content in string-keyed dictionaries, string lists and strings;
 * the collections are created empty, while every plain string field starts as null until assigned.
 * None of the classes computes anything: every property is a direct read or write of its backing
 * field, and collections are handed out by reference, so callers edit the model in place.
 */
using System;
using System.Collections.Generic;

namespace SyneMex.Models {
    /// <summary>
    /// PDF作成処理で利用するデータ（PDF作成元データ + 各情報）
    /// </summary>
    public class PdfPrintModel {
        /// <summary>カバーレター要否フラグ</summary>
        private bool coverFlag;
        /// <summary>ページ数</summary>
        private int pageCount;
        /// <summary>現在編集中のヘッダー/フッター情報</summary>
        private HeaderFooter currentHeadFooter;
        /// <summary>PDF作成元データ.全般</summary>
        private GeneralData printGeneralData;
        /// <summary>PDF作成元データ.能力表</summary>
        private CapacityData capData;
        /// <summary>PDF作成元データ.技術データ</summary>
        private TechnicalData technicalData;

        /// <summary>カバーレター要否フラグ</summary>
        public bool CoverFlag {
            // Starts as false because the constructor does not set it.
            get { return this.coverFlag; }
            set { this.coverFlag = value; }
        }

        /// <summary>ページ数</summary>
        public int PageCount {
            // Starts at 0 because the constructor does not set it; no range is enforced, so any
            // int, including a negative one, is stored as given.
            get { return this.pageCount; }
            set { this.pageCount = value; }
        }

        /// <summary>現在編集中のヘッダー/フッター情報</summary>
        public HeaderFooter CurrentHeadFooter {
            // Setting replaces the whole HeaderFooter reference; code still holding the previous
            // instance keeps editing that old object, not the one the model now returns.
            get { return this.currentHeadFooter; }
            set { this.currentHeadFooter = value; }
        }

        /// <summary>全般情報</summary>
        public GeneralData PrintGeneralData {
            // Returns the same GeneralData instance each time until a setter replaces it, so
            // changes made through the returned object show up in the model.
            get { return this.printGeneralData; }
            set { this.printGeneralData = value; }
        }

        /// <summary>能力表情報</summary>
        public CapacityData CapData {
            get { return this.capData; }
            set { this.capData = value; }
        }

        /// <summary>技術データ情報</summary>
        public TechnicalData TechnicalData {
            get { return this.technicalData; }
            set { this.technicalData = value; }
        }

        #region 初期化
        /// <summary>
        /// PDF作成データ初期化
        /// </summary>
        public PdfPrintModel() {
            // The four sub-objects do not depend on each other, so their creation order does not
            // matter; afterwards no property of the model returns null unless a caller assigns
            // null through a setter.
            this.capData = new CapacityData();
            this.printGeneralData = new GeneralData();
            this.currentHeadFooter = new HeaderFooter();
            this.technicalData = new TechnicalData();
        }
        #endregion
    }

    #region PDF作成元データ.能力表
    /// <summary>
    /// PDF作成元データ.能力表
    /// </summary>
    public class CapacityData {
        /// <summary>PDF作成対象データ.能力表.入力条件</summary>
        private Dictionary<string, string> inputData;
        /// <summary>PDF作成対象データ.能力表.出力項目</summary>
        private Dictionary<string, string> outputData;
        /// <summary>PDF作成対象データ.能力表.機種名称</summary>
        private string modelName;

        /// <summary>PDF作成対象データ.能力表.入力条件</summary>
        /// <value>PDF作成対象データ.能力表.入力条件</value>
        public Dictionary<string, string> InputData {
            // Returns the live dictionary, so entries added through this getter change the model;
            // with the default comparer, keys match case-sensitively, and reading a missing key
            // through the indexer throws KeyNotFoundException.
            get { return this.inputData; }
            // Assigning replaces the empty dictionary made by the constructor; if null is
            // assigned, later reads of InputData return null.
            set { this.inputData = value; }
        }

        /// <summary>PDF作成対象データ.能力表.出力項目</summary>
        /// <value>PDF作成対象データ.能力表.出力項目</value>
        public Dictionary<string, string> OutputData {
            get { return this.outputData; }
            set { this.outputData = value; }
        }

        /// <summary>PDF作成対象データ.能力表.機種名称</summary>
        /// <value>PDF作成対象データ.能力表.機種名称</value>
        public string ModelName {
            // Unlike the two dictionaries, this stays null until set, because the constructor
            // creates only the collections.
            get { return this.modelName; }
            set { this.modelName = value; }
        }

        /// <summary>
        /// PDF作成元データ.能力表の入力値、出力値を初期化する。
        /// </summary>
        public CapacityData() {
            // Both dictionaries start empty, so a capacity table with no inputs or outputs has
            // zero entries rather than null.
            this.inputData = new Dictionary<string, string>();
            this.outputData = new Dictionary<string, string>();
        }
    }
    #endregion

    #region PDF作成元データ.技術データ
    /// <summary>
    /// PDF作成元データ.技術データ
    /// </summary>
    public class TechnicalData {
        /// <summary>能力表所属機種レコード</summary>
        private string modelName;
        /// <summary>技術データ</summary>
        private Dictionary<string, string> dataList;

        /// <summary>能力表所属機種レコード</summary>
        /// <value>能力表所属機種レコード</value>
        public string ModelName {
            get { return this.modelName; }
            set { this.modelName = value; }
        }

        /// <summary>技術データ</summary>
        /// <value>技術データ</value>
        public Dictionary<string, string> DataList {
            // Shares one instance with callers; Dictionary.Add on a key already present throws
            // ArgumentException, while the indexer setter overwrites the earlier value.
            get { return this.dataList; }
            set { this.dataList = value; }
        }

        /// <summary>
        /// 技術データの入力値、出力値を初期化する。
        /// </summary>
        public TechnicalData() {
            // Only the dictionary is created; ModelName is left null.
            this.dataList = new Dictionary<string, string>();
        }
    }
    #endregion

    #region PDF作成元データ.全般
    /// <summary>
    /// PDF作成元データ.全般
    /// </summary>
    public class GeneralData {
        /// <summary>差出人 会社名/課名</summary>
        private string returnAddress;
        /// <summary>差出人 担当者名/役職</summary>
        private string shortMark;
        /// <summary>差出人 直通TEL/FAX</summary>
        private string directDial;
        /// <summary>日付</summary>
        private string printDate;
        /// <summary>宛先</summary>
        private String receiverAddress;
        /// <summary>件名</summary>
        private string subjectName;
        /// <summary>件名 内容</summary>
        private string subjectData;
        /// <summary>カバーレター情報</summary>
        private String coverLetter;
        /// <summary>
        /// 送付書類の詳細説明
        /// </summary>
        private List<String> printDetail;

        /// <summary>差出人 会社名/課名</summary>
        public string ReturnAddress {
            get { return this.returnAddress; }
            set { this.returnAddress = value; }
        }

        /// <summary>差出人 担当者名/役職</summary>
        public string ShortMark {
            get { return this.shortMark; }
            set { this.shortMark = value; }
        }

        /// <summary>差出人 直通TEL/FAX</summary>
        public string DirectDial {
            get { return this.directDial; }
            set { this.directDial = value; }
        }

        /// <summary>日付</summary>
        public string PrintDate {
            get { return this.printDate; }
            set { this.printDate = value; }
        }

        /// <summary>宛先</summary>
        public String ReceiverAddress {
            // String and string name the same System.String type, so this property behaves exactly
            // like the string properties around it.
            get { return this.receiverAddress; }
            set { this.receiverAddress = value; }
        }

        /// <summary>件名</summary>
        public string SubjectName {
            get { return this.subjectName; }
            set { this.subjectName = value; }
        }

        /// <summary>件名 内容</summary>
        public string SubjectData {
            get { return this.subjectData; }
            set { this.subjectData = value; }
        }

        /// <summary>カバーレター情報</summary>
        /// <value>カバーレター情報</value>
        public String CoverLetter {
            get { return this.coverLetter; }
            set { this.coverLetter = value; }
        }

        /// <summary>
        /// 送付書類の詳細説明
        /// </summary>
        public List<String> PrintDetail {
            // The list keeps items in the order they were added; after construction it is empty
            // but not null, unless a setter replaces it.
            get { return this.printDetail; }
            set { this.printDetail = value; }
        }


        #region 初期化
        /// <summary>
        /// 全般情報初期化
        /// </summary>
        public GeneralData() {
            // Only the detail list is created; every other field, including CoverLetter, stays
            // null until assigned.
            this.printDetail = new List<string>();
        }
        #endregion

    }
    #endregion


    /// <summary>
    /// Header and footer content: strings that start as null and two string lists that the
    /// constructor creates empty.
    /// </summary>
    public class HeaderFooter {
        private string headerImageUrl;
        private string productName;
        /// <summary>電気機器部品目リスト</summary>
        private List<string> electricMachinery;
        /// <summary>冷媒名称リスト</summary>
        private List<string> refrigerantName;
        private string fromName;
        private string toName;
        private string warnningText;
        private string pageName;

        /// <summary>
        /// Creating the lists here lets callers add items through ElectricMachinery and
        /// RefrigerantName without first assigning a list.
        /// </summary>
        public HeaderFooter() {
            this.electricMachinery = new List<string>();
            this.refrigerantName = new List<string>();
        }

        /// <summary>ヘッダー画像URL</summary>
        /// <value>ヘッダー画像URL</value>
        public string HeaderImageUrl {
            // Kept exactly as given, with no parsing or validation in this class.
            get { return this.headerImageUrl; }
            set { this.headerImageUrl = value; }
        }

        /// <summary>製品名</summary>
        /// <value>製品名</value>
        public string ProductName {
            get { return this.productName; }
            set { this.productName = value; }
        }

        /// <summary>電気機器部品目リスト</summary>
        /// <value>電気機器部品目リスト</value>
        public List<string> ElectricMachinery {
            // Returns the live list, so items a caller adds appear in the model directly.
            get { return this.electricMachinery; }
            set { this.electricMachinery = value; }
        }

        /// <summary>冷媒名称リスト</summary>
        /// <value>冷媒名称リスト</value>
        public List<string> RefrigerantName {
            // Assigning a different list makes the model hold that caller's instance, and later
            // changes to it by that caller are shared.
            get { return this.refrigerantName; }
            set { this.refrigerantName = value; }
        }

        /// <summary>発行元</summary>
        /// <value>発行元</value>
        public string FromName {
            get { return this.fromName; }
            set { this.fromName = value; }
        }

        /// <summary>発行先</summary>
        /// <value>発行先</value>
        public string ToName {
            get { return this.toName; }
            set { this.toName = value; }
        }

        /// <summary>注意書き文言</summary>
        /// <value>注意書き文言</value>
        public string WarnningText {
            get { return this.warnningText; }
            set { this.warnningText = value; }
        }

        /// <summary>背景名称</summary>
        /// <value>背景名称</value>
        public string PageName {
            get { return this.pageName; }
            set { this.pageName = value; }
        }
    }
}
