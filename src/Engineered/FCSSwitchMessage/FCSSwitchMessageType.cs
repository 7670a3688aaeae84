namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.FCSSwitchMessage
{
  //new in rel4.2
	/// <summary>
	/// Types of FCSSwitchMessage
	/// </summary>
	public enum FCSSwitchMessageType
	{
		/// <summary>
		/// None is 0 and the others follow from SW_GS = 1, so SW_CS is 2 and MSG_AN is 6.
		/// </summary>
		None=0,
		/// <summary>
		/// SWGS
		/// </summary>
		SW_GS=1,
    /// <summary>
    /// SWCS
    /// </summary>
        SW_CS,
    /// <summary>
    /// MSGPR
    /// </summary>
    MSG_PR,
    /// <summary>
    /// MSGEV
    /// </summary>
    MSG_EV,
    /// <summary>
    /// MSGOG
    /// </summary>
    MSG_OG,
    /// <summary>
    /// MSGAN
    /// </summary>
    MSG_AN
	}
}
