/*
 * Maps a class module shortcut to its resource paths. The constructor builds the module folder
 * from the id and creates URPs for that folder and for ClassModuleMeta.xml inside it, using the
 * given helper. Only those two are available: every other file property and both add methods throw
 * NotSupportedException, so callers holding it as an IClassModuleUrpSet must stick to Root,
 * ClassModuleMeta and GetAllFileUrps.
 */
using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
  public class ClassModuleShortcutUrpSet : IClassModuleUrpSet
  {
    public Urp Root { get; private set; }
    public Urp ClassModuleMeta { get; private set; }

    /// <summary>
    /// Each of these members throws on every read rather than returning null, so code that walks
    /// all file properties of an IClassModuleUrpSet fails on a shortcut.
    /// </summary>
    public Urp LogicTyp { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp AlarmHistory { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp AlarmAttribute { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp ModuleRule { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp ControlLogicDB { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp TuningParameter { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp ModuleRuleIOUpdateStates { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp Narrative { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp Attachment { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public System.Collections.Generic.IDictionary<string, Urp> Narratives { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public System.Collections.Generic.IDictionary<string, Urp> Attachments { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp NarrativeFolder { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    public Urp AttachmentFolder { get { throw new System.NotSupportedException("ClassModuleShortcut does not have the file."); } }
    
    private IUrpHelper urpHelper;
    private string classModulePath;

    /// <summary>
    /// Returns a fresh one-element list holding ClassModuleMeta; Root is not included.
    /// </summary>
    public System.Collections.Generic.IList<Urp> GetAllFileUrps()
    {
      var array = new System.Collections.Generic.List<Urp>();
      array.Add(this.ClassModuleMeta);

      return array;
    }

    public void AddNarrative(string filenameWithoutExtention)
    {
      // ClassModule is not supported
      throw new System.NotSupportedException("ClassModuleShortcut does not have the file.");
    }

    public void AddAttachment(string filenameWithExtention)
    {
      // ClassModule is not supported
      throw new System.NotSupportedException("ClassModuleShortcut does not have the file.");
    }

    public ClassModuleShortcutUrpSet(ClassModuleId classModuleId, IUrpHelper urpHelper)
    {
      // Both checks run before any path work, so a null argument throws ArgumentNullException with
      // no field assigned.
      ArgumentChecker.CheckNull(classModuleId, "classModuleId");
      ArgumentChecker.CheckNull(urpHelper, "urpHelper");

      this.urpHelper = urpHelper;

      // The id text's first two characters form an intermediate folder, so id text "AB1234" gives
      // CLASS_MODULES_FOLDER_PATH/AB/AB1234. An id whose text is shorter than two characters makes
      // Substring throw ArgumentOutOfRangeException.
      this.classModulePath = PathExtension.Combine(new string[]
      {
        FolderStructureDefinition.CLASS_MODULES_FOLDER_PATH,
        classModuleId.ToString().Substring(0, 2),
        classModuleId.ToString()
      });

      this.Root = urpHelper.CreateUrp(this.classModulePath);
      this.ClassModuleMeta = urpHelper.CreateUrp(PathExtension.Combine(this.classModulePath, "ClassModuleMeta.xml"));
    }
  }
}
