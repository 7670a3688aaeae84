/*
 * Holds the cached description of one FDS document: its id, name, comment, template file, summary,
 * custom fields, revisions, table of contents, table-of-contents VP version, generated-document
 * name and user paragraph document names. It can be serialized two ways. The DataContract members
 * and KnownType list let DataContractSerializer handle the data-model types reached through the
 * summary, fields, revisions and table of contents. The Xml attributes and the two surrogate
 * properties let XmlSerializer write the id as a plain Guid and the names as a list. All paragraph
 * names live in one private list that the property, its XML surrogate and the register/release
 * methods share.
 */
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Document;
using System.Runtime.Serialization;
using System.Linq;
using System.Xml.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Document.Cache
{
    /// <summary>
    /// FDS文書情報キャッシュを実装します。
    /// </summary>
    [KnownType(typeof(AlarmAttributeParagraph))]
    [KnownType(typeof(APMBindingParagraph))]
    [KnownType(typeof(ApplicableListParagraph))]
    [KnownType(typeof(Attributes))]
    [KnownType(typeof(CalculationFormulaParagraph))]
    [KnownType(typeof(Chapter))]
    [KnownType(typeof(ControlDrawingParagraph))]
    [KnownType(typeof(ControlLogicParagraph))]
    [KnownType(typeof(CustomField))]
    [KnownType(typeof(CustomFields))]
    [KnownType(typeof(DrawingParagraph))]
    [KnownType(typeof(FDSProperty))]
    [KnownType(typeof(FieldValueType))]
    [KnownType(typeof(FixedParagraph))]
    [KnownType(typeof(General))]
    [KnownType(typeof(LogicChartParagraph))]
    [KnownType(typeof(ModuleType))]
    [KnownType(typeof(NarrativeParagraph))]
    [KnownType(typeof(NodeName))]
    [KnownType(typeof(ParameterSettingParagraph))]
    [KnownType(typeof(DataModel.Document.Revision))]
    [KnownType(typeof(Revisions))]
    [KnownType(typeof(SequenceTableParagraph))]
    [KnownType(typeof(SFCParagraph))]
    [KnownType(typeof(Summary))]
    [KnownType(typeof(SystemBindingParagraph))]
    [KnownType(typeof(TagParagraph))]
    [KnownType(typeof(TOCComposite))]
    [KnownType(typeof(TOCNode))]
    [KnownType(typeof(TOCRoot))]
    [KnownType(typeof(TuningParameterParagraph))]
    [KnownType(typeof(UserDefinedParagraph))]
    [KnownType(typeof(SequenceLibraryParagraph))]
    [KnownType(typeof(SequenceLibraryInformationParagraph))]
    [KnownType(typeof(AllocationParagraph))]
    [KnownType(typeof(ApplicableListForGroupModuleParagraph))]
    [DataContract(Namespace = "")]
    public class FDSDocumentInfoCache : IFDSDocumentInfoCache
    {
        /// <summary>
        /// 段落名称の一覧
        /// </summary>
        private IList<string> paragraphNames;

        // Starts with an empty name list so RegisterParagraphDocumentName and the XML surrogate
        // work on a newly built instance; XmlSerializer needs this public parameterless
        // constructor.
        public FDSDocumentInfoCache()
        {
            this.paragraphNames = new List<string>();
        }

        /// <summary>
        /// 取得した情報よりFDSのドキュメント情報キャッシュを生成します。
        /// </summary>
        /// <param name="property">プロパティ要素ルールイフ</param>
        /// <param name="layout">目次ルール一通</param>
        /// <param name="id">文書のID</param>
        public FDSDocumentInfoCache(
            FDSProperty property, 
            TOCLayout layout, 
            FDSDocumentId id, 
            bool hasGenereatedDocument,
            string genereatedDocumentName,
            IEnumerable<string> userParagraphDocumentNames) 
            : this(id, 
                   property.Attributes.General.Name, 
                   property.Attributes.General.Comment, 
                   property.Attributes.General.TemplateFileName, 
                   property.Attributes.Summary, 
                   property.Attributes.CustomFields, 
                   layout.Revisions, 
                   layout.TOCRoot, 
                   hasGenereatedDocument, 
                   genereatedDocumentName, 
                   userParagraphDocumentNames,
                   layout.TOCVPVersion)
        {
        }

        /// <summary>
        /// 文書の情報よりFDSのドキュメント情報キャッシュを生成します。
        /// </summary>
        /// <param name="id">文書ID</param>
        /// <param name="name">名称</param>
        /// <param name="comment">コメント</param>
        /// <param name="templateFileName">テンプレートファイル</param>
        /// <param name="summary">要約情報</param>
        /// <param name="customFieleds">カスタムフィールド一式</param>
        /// <param name="revisions">変更履歴一式</param>
        /// <param name="tocRoot">目次</param>
        public FDSDocumentInfoCache(
            FDSDocumentId id,
            string name,
            string comment,
            string templateFileName,
            Summary summary,
            CustomFields customFieleds,
            Revisions revisions,
            TOCRoot tocRoot,
            bool hasGenereatedDocument,
            string genereatedDocumentName,
            IEnumerable<string> userParagraphDocumentNames)
            : this(
                  id,
                  name,
                  comment,
                  templateFileName,
                  summary,
                  customFieleds,
                  revisions,
                  tocRoot,
                  hasGenereatedDocument,
                  genereatedDocumentName,
                  userParagraphDocumentNames,
                  string.Empty)
        { }

        // All other constructors end here; the one taking no version passes string.Empty for
        // tocVPVersion, and the one taking property and layout reads the version from layout.
        public FDSDocumentInfoCache(
            FDSDocumentId id,
            string name,
            string comment,
            string templateFileName,
            Summary summary,
            CustomFields customFieleds,
            Revisions revisions,
            TOCRoot tocRoot,
            bool hasGenereatedDocument,
            string genereatedDocumentName,
            IEnumerable<string> userParagraphDocumentNames,
            string tocVPVersion)
        {
            Id = id;
            Name = name;
            Comment = comment;
            TemplateFileName = templateFileName;
            Summary = summary;
            CustomFields = customFieleds;
            Revisions = revisions;
            TOCRoot = tocRoot;
            HasGeneratedDocument = hasGenereatedDocument;
            GeneratedDocumentName = genereatedDocumentName;
            // This goes through the private setter, which copies the names into a new list, so
            // later changes to the caller's sequence are not seen; a null sequence makes ToList
            // throw ArgumentNullException.
            UserParagraphDocumentNames = userParagraphDocumentNames;
            TOCVPVersion = tocVPVersion;
        }

        /// <summary>
        /// 文書のID
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public FDSDocumentId Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// コメント
        /// </summary>
        [DataMember]
        public string Comment { get; set; }

        /// <summary>
        /// テンプレートファイル
        /// </summary>
        [DataMember]
        public string TemplateFileName { get; set; }

        /// <summary>
        /// サマリ情報
        /// </summary>
        [DataMember]
        public Summary Summary { get; set; }

        /// <summary>
        /// カスタムフィールド情報
        /// </summary>
        [DataMember]
        public CustomFields CustomFields { get; set; }

        /// <summary>
        /// 変更履歴情報
        /// </summary>
        [DataMember]
        public Revisions Revisions { get; set; }

        /// <summary>
        /// 目次
        /// </summary>
        [DataMember]
        public TOCRoot TOCRoot { get; set; }

        /// <summary>
        /// 目次構成のVPのバージョン
        /// </summary>
        [DataMember]
        public string TOCVPVersion { get; set; }

        /// <summary>
        /// 生成文書名称の情報を有すか否かを表す値
        /// </summary>
        [DataMember]
        public bool HasGeneratedDocument { get; set; }

        /// <summary>
        /// 生成した文書の名称
        /// </summary>
        [DataMember]
        public string GeneratedDocumentName { get; set; }

        /// <summary>
        /// 段落文書名称の集合
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public IEnumerable<string> UserParagraphDocumentNames
        {
            // Returns the live list, so names registered or released later show up through any
            // reference already handed out.
            get
            {
                return this.paragraphNames;
            }
            private set
            {
                this.paragraphNames = value.ToList();
            }
        }

        // Id is XmlIgnore'd, so XmlSerializer writes and reads it here as a Guid under an element
        // named "Id"; reading wraps the Guid in a new FDSDocumentId.
        [XmlElement(ElementName = nameof(Id))]
        public global::System.Guid IdSurrogate
        {
            get
            {
                return Id.Id;
            }
            set
            {
                Id = new FDSDocumentId(value);
            }
        }

        // Serializes the names for XmlSerializer as an element named "UserParagraphDocumentNames"
        // holding one "UserParagraphDocumentName" item per name.
        [XmlArray(nameof(UserParagraphDocumentNames))]
        [XmlArrayItem("UserParagraphDocumentName")]
        public List<string> UserParagraphDocumentNamesSurrogate
        {
            get
            {
                // The list is always created as a List<string> in this class, so the cast yields
                // the list itself rather than null.
                return this.paragraphNames as List<string>;
            }
            set
            {
                // The list given by the deserializer is kept as is, without copying.
                this.paragraphNames = value;
            }
        }

        /// <summary>
        /// 段落文書名称を登録
        /// </summary>
        /// <param name="name">段落文書名称</param>
        public void RegisterParagraphDocumentName(string name)
        {
            // No duplicate check: registering the same name twice stores it twice.
            this.paragraphNames.Add(name);
        }

        /// <summary>
        /// 指定した段落文書名称を解放
        /// </summary>
        /// <param name="name">段落文書名称</param>
        public void ReleaseParagraphDocumentName(string name)
        {
            // Only the first matching entry is removed; an unknown name is ignored.
            this.paragraphNames.Remove(name);
        }
    }
}
