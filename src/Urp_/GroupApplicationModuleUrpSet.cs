using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
  class GroupApplicationModuleUrpSet : IGroupApplicationModuleUrpSet
  {
    #region GroupApplicationModuleUrpSet 생성자

    public GroupApplicationModuleUrpSet(GroupApplicationModuleId groupModuleId, IUrpHelper urpHelper)
    {
      ArgumentChecker.CheckNull(groupModuleId, "groupModuleId");
      ArgumentChecker.CheckNull(urpHelper, "urpHelper");
      this.urpHelper_ = urpHelper;

      // Every URP is built once here from the id; later path changes need a new set.
      this.Root                  = urpHelper.CreateUrp(PathCreator.DesingApplication.Folder.CreateApplicationGroupModulesIdFolderPath(groupModuleId).RelativePath);
      this.GroupModuleMeta       = urpHelper.CreateUrp(PathCreator.DesingApplication.File.CreateFilePathUnderApplicationGroupModuleIdFolder(groupModuleId, "GroupAppModuleMeta.xml").RelativePath);
      this.Allocation            = urpHelper.CreateUrp(PathCreator.DesingApplication.File.CreateFilePathUnderApplicationGroupModuleAllocationFolder(groupModuleId, "Allocation.xml").RelativePath);
      this.Narrative             = urpHelper.CreateUrp(PathCreator.DesingApplication.File.CreateFilePathUnderApplicationGroupModuleNarrativeFolder(groupModuleId, "Narrative.xml").RelativePath);
      this.Attachment            = urpHelper.CreateUrp(PathCreator.DesingApplication.File.CreateFilePathUnderApplicationGroupModuleAttachmentFolder(groupModuleId, "Attachment.xml").RelativePath);

      // The dictionaries start empty and are filled only by AddNarrative and AddAttachment.
      this.Narratives            = new System.Collections.Generic.Dictionary<string, Urp>();
      this.Attachments           = new System.Collections.Generic.Dictionary<string, Urp>();

      // Folder URPs for Narrative and Attachment point at the same folders the per-file entries go
      // into.
      this.NarrativeFolder       = urpHelper.CreateUrp(PathCreator.DesingApplication.Folder.CreateFolderPathUnderApplicationGroupModuleIdFolder(groupModuleId, "Narrative").RelativePath);
      this.AttachmentFolder      = urpHelper.CreateUrp(PathCreator.DesingApplication.Folder.CreateFolderPathUnderApplicationGroupModuleIdFolder(groupModuleId, "Attachment").RelativePath);
    }

    #endregion


    #region ApplicationModuleUrpSet의 공개 속성

    /// <summary>
    /// Get the root URP.
    /// The root is mapped for the UDP, and provides the abstract interface to access the group application module resource.
    /// </summary>
    /// <value>The root URP.</value>
    public Urp Root { get; private set; }

    /// <summary>
    /// Gets the URP for the GroupAppModuleMeta.xml file.
    /// </summary>
    /// <value>The URP for the GroupAppModuleMeta.xml file.</value>
    public Urp GroupModuleMeta { get; private set; }

    /// <summary>
    /// Gets the allocation.
    /// </summary>
    /// <value>
    /// The allocation.
    /// </value>
    public Urp Allocation { get; private set; }

    /// <summary>
    /// Gets the narrative.
    /// </summary>
    /// <value>
    /// The narrative.
    /// </value>
    public Urp Narrative { get; private set; }

    /// <summary>
    /// Gets the attachment.
    /// </summary>
    /// <value>
    /// The attachment.
    /// </value>
    public Urp Attachment { get; private set; }

    /// <summary>
    /// Gets the narratives
    /// </summary>
    /// <value>
    /// The narratives
    /// </value>
    public System.Collections.Generic.IDictionary<string, Urp> Narratives { get; private set; }

    /// <summary>
    /// Gets the attachments.
    /// </summary>
    /// <value>
    /// The attachments.
    /// </value>
    public System.Collections.Generic.IDictionary<string, Urp> Attachments { get; private set; }

    /// <summary>
    /// Gets the URP for the Narrative folder.
    /// </summary>
    /// <value>
    /// The narrative folder.
    /// </value>
    public Urp NarrativeFolder { get; private set; }

    /// <summary>
    /// Gets the URP for the Attachment folder.
    /// </summary>
    /// <value>
    /// The attachment folder.
    /// </value>
    public Urp AttachmentFolder { get; private set; }

    #endregion

    #region ApplicationModuleUrpSet의 공개 메서드

    /// <summary>
    /// Gets the list of all URP
    /// </summary>
    /// <returns>System.Collections.Generic.IList{Urp}.</returns>
    public System.Collections.Generic.IList<Urp> GetAllFileUrps()
    {
      var array = new System.Collections.Generic.List<Urp>();
      // The four fixed files are listed, followed by the entries in Narratives and Attachments.
      array.Add(this.GroupModuleMeta);
      array.Add(this.Allocation);
      array.Add(this.Narrative);
      array.Add(this.Attachment);
      array.AddRange(this.Narratives.Values);
      array.AddRange(this.Attachments.Values);

      return array;
    }

    /// <summary>
    /// Add the Narrative Urp to the dictionary.
    /// Be carefully, filenameWithExtention is added by the fixed extension at inside.
    /// </summary>
    /// <param name="filenameWithoutExtention">文字列化したファイル名</param>
    /// <exception cref="System.ArgumentNullException">Arugment is null.</exception>
    public void AddNarrative(string filenameWithoutExtention)
    {
      ArgumentChecker.CheckNull(filenameWithoutExtention, "filenameWithoutExtention");

      // The extension is appended here, so passing "spec" stores the key "spec" for the file
      // Narrative/spec.docx; a repeated name throws from Dictionary.Add.
      this.Narratives.Add(filenameWithoutExtention, this.urpHelper_.CreateUrp(PathExtension.Combine(this.Root.RelativePath, "Narrative", filenameWithoutExtention + "." + NARRATIVE_EXTENTION))
        );
    }

    /// <summary>
    /// Add the Attachment Urp to the dictionary.
    /// </summary>
    /// <param name="filenameWithExtention">文字列化したファイル名</param>
    /// <exception cref="System.ArgumentNullException">Arugment is null.</exception>
    public void AddAttachment(string filenameWithExtention)
    {
      ArgumentChecker.CheckNull(filenameWithExtention, "filenameWithExtention");

      // The name is used unchanged as both key and file name; a repeated name throws from
      // Dictionary.Add.
      this.Attachments.Add(filenameWithExtention, this.urpHelper_.CreateUrp(PathExtension.Combine(this.Root.RelativePath, "Attachment", filenameWithExtention))
        );
    }

    #endregion

    #region 멤버 변수

    IUrpHelper urpHelper_;

    /// <summary>
    /// Narrativeファイルの拡張子。
    /// </summary>
    const string NARRATIVE_EXTENTION = "docx";

    #endregion
  }
}
