using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
  public class DesignCommonUrpHelper : IDesignCommonUrpHelper
  {
    #region DesingCommonUrpHelper 생성자

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="urpHelper"></param>
    public DesignCommonUrpHelper(IUrpHelper urpHelper)
    {
      ArgumentChecker.CheckNull(urpHelper, "urpHelper");
      this.urpHelper_ = urpHelper;
    }

    #endregion

    #region DesingCommonUrpHelper의 공개 메서드

    /// <summary>
    /// Create the instance of the ISequenceLibraryUrpSet which having the relative URP.
    /// </summary>
    /// <param name="seqLibNameTypePair">SequenceLibraryの名称型ペア。</param>
    /// <returns>The SequenceLibraryUrpSet instance.</returns>
    /// <exception cref="ArgumentNullException">If the specified arguments are null or empty.</exception>
    public ISequenceLibraryUrpSet CreateSequenceLibraryUrpSet(SequenceLibraryNameTypePair seqLibNameTypePair)
    {
      ArgumentChecker.CheckNull(seqLibNameTypePair, "seqLibNameTypePair");

      // The set is rooted at the library name folder, and the name is also passed on separately.
      return new SequenceLibraryUrpSet(
        this.urpHelper_,
        this.urpHelper_.CreateUrp(PathCreator.DesignCommon.Folder.CreateSequenceLibraryNameFolderPath(seqLibNameTypePair).RelativePath),
        seqLibNameTypePair.Name);
    }

    #endregion

    #region 멤버 변수

    private IUrpHelper urpHelper_;

    #endregion
  }
}
