namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    using System;
    using System.Collections.Generic;
    using Welbetor.IA.daltaRix.ChronusENG.DataModel;
    using Welbetor.IA.daltaRix.ChronusENG.IO;

    /// <summary>
    /// Construction Documentに関するURPセットを提供します。
    /// </summary>
    public class FDSUrpSet : IFDSUrpSet, IUrpSet
    {
        /// <summary>
        /// Construction Documentのプロパティのファイル名を保持します。
        /// </summary>
        private static readonly string FDS_PROPERTY_FILE_NAME = "Property.xml";

        /// <summary>
        /// TOCレイアウトのファイル名を保持します。
        /// </summary>
        private static readonly string TOC_LAYOUT_FILE_NAME = "Layout.xml";

        /// <summary>
        /// パラグラフフォルダフォルダの名前を保持します。
        /// </summary>
        private static readonly string PHARAGRAPHS_FOLDER_NAME = "Paragraphs";

        /// <summary>
        /// URPヘルパ格納用
        /// </summary>
        private IUrpHelper urpHelper;

        /// <summary>
        /// The document folder. Property.xml, Layout.xml, the generated output and the Paragraphs
        /// folder all live directly under it.
        /// </summary>
        private string fdsPath;

        /// <summary>
        /// 本クラスのrootとなるURPを取得します。
        /// </summary>
        public Urp Root { get; private set; }

        /// <summary>
        /// Construction Documentのプロパティのファイルを識別するURPを取得します。
        /// </summary>
        public Urp Property { get; private set; }

        /// <summary>
        /// TOCレイアウトのURPを取得します。
        /// </summary>
        public Urp Layout { get; private set; }

        /// <summary>
        /// Construction Document出力結果のファイルを識別するURPを取得します。
        /// </summary>
        public Urp GeneratedDocument { get; private set; }

        /// <summary>
        /// パラグラフのファイルを識別するURPを取得します。
        /// </summary>
        public IDictionary<string, Urp> Paragraphs { get; private set; }

        /// <summary>
        /// パラグラフフォルダのURPを取得します。
        /// </summary>
        public Urp ParagraphsFolder { get; private set; }

        /// <summary>
        /// Construction Document出力結果のファイルのURPを、指定したファイル名で設定します。
        /// </summary>
        /// <param name="filename">ファイル名。</param>
        public void SetGeneratedDocumentName(string filename)
        {
            // Calling this again replaces the earlier URP. Until it is called, GetAllFileUrps
            // leaves the output out.
            this.GeneratedDocument = this.urpHelper.CreateUrp(PathExtension.Combine(this.fdsPath, filename));
        }

        /// <summary>
        /// パラグラフのファイルを識別するURPを、指定したファイル名で追加します。
        /// </summary>
        /// <param name="paragraph">ファイル名。</param>
        public void AddParagraph(string paragraph)
        {
            this.Paragraphs.Add(paragraph, this.urpHelper.CreateUrp(PathExtension.Combine(this.fdsPath, PHARAGRAPHS_FOLDER_NAME, paragraph)));
        }

        /// <summary>
        /// 本クラスが保持するすべてのファイルのURPを取得します。
        /// </summary>
        /// <returns>URPのリスト。</returns>
        public IList<Urp> GetAllFileUrps()
        {
            // Property and Layout are always included. The root and the Paragraphs folder URP are
            // never returned here.
            IList<Urp> all = new List<Urp>();

            all.Add(this.Property);
            all.Add(this.Layout);

            if (this.GeneratedDocument != null)
            {
                all.Add(this.GeneratedDocument);
            }

            // Paragraphs are listed in dictionary enumeration order after the property, layout and
            // generated output files.
            foreach (var paragraph in this.Paragraphs.Values)
            {
                all.Add(paragraph);
            }

            return all;
        }

        /// <summary>
        /// Construction Documentに関するURPセットのコンストラクタです。
        /// </summary>
        /// <param name="fdsId">Construction Document識別子。</param>
        /// <param name="urpHelper">URPを作成するURPヘルパ。</param>
        public FDSUrpSet(FDSDocumentId fdsId, IUrpHelper urpHelper)
        {
            if (fdsId == null)
            {
                throw new ArgumentNullException("fdsId");
            }

            if (urpHelper == null)
            {
                throw new ArgumentNullException("urpHelper");
            }

            this.urpHelper = urpHelper;

            // コンストラクション ドキュメントは箱も識別子での払い出しに変更(stringモードは廃止する
            this.fdsPath = PathExtension.Combine(FolderStructureDefinition.FDS_FOLDER_PATH, fdsId.ToString().Substring(0, 2), fdsId.ToString());
            // The id string must be at least two characters long, or Substring throws
            // ArgumentOutOfRangeException. For example, an id "ab12" gives
            // FDS_FOLDER_PATH/ab/ab12.
            this.Root = urpHelper.CreateUrp(this.fdsPath);
            this.Property = urpHelper.CreateUrp(PathExtension.Combine(this.fdsPath, FDS_PROPERTY_FILE_NAME));
            this.Layout = urpHelper.CreateUrp(PathExtension.Combine(this.fdsPath, TOC_LAYOUT_FILE_NAME));
            // There is no output file until SetGeneratedDocumentName is called, and no paragraphs
            // until AddParagraph is called.
            this.GeneratedDocument = null;
            this.Paragraphs = new Dictionary<string, Urp>();
            this.ParagraphsFolder = urpHelper.CreateUrp(PathExtension.Combine(this.fdsPath, PHARAGRAPHS_FOLDER_NAME));
        }
    }
}
