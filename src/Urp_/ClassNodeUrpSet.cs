/*
 * Holds the URPs for one class node, its id folder and the ClassFolderMeta.xml inside it, both
 * built once in the constructor from PathCreator relative paths.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
  public class ClassNodeUrpSet : IClassNodeUrpSet
  {
    public Urp Root { get; private set; }

    public Urp ClassFolderMeta { get; private set; }

    /// <summary>
    /// Returns a new list with only ClassFolderMeta; Root is left out.
    /// </summary>
    public System.Collections.Generic.IList<Urp> GetAllFileUrps()
    {
      var array = new System.Collections.Generic.List<Urp>();
      array.Add(this.ClassFolderMeta);

      return array;
    }

    public ClassNodeUrpSet(ClassNodeId classNodeId, IUrpHelper urpHelper)
    {
      ArgumentChecker.CheckNull(classNodeId, "classNodeId");
      ArgumentChecker.CheckNull(urpHelper, "urpHelper");

      this.Root = urpHelper.CreateUrp(PathCreator.DesingClass.Folder.CreateClassNodesIdFolderPath(classNodeId).RelativePath);
      this.ClassFolderMeta = urpHelper.CreateUrp(PathCreator.DesingClass.File.CreateFilePathUnderClassNodeIdFolder(classNodeId, "ClassFolderMeta.xml").RelativePath);
    }
  }
}
