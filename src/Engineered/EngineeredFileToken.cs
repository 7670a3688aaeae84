using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
	/// <summary>
	/// This class is the implementation class of <see cref="IEngineeredFileToken"/>.
	/// </summary>
	[DataContract]
	[KnownType(typeof(FileToken))]
	public class EngineeredFileToken : IEngineeredFileToken
	{
		/// <summary>
		/// This member holds the list of <see cref="IFileToken"/>.
		/// </summary>
		[DataMember(Name = "tokenList")]
		private IList<IFileToken> tokenList;

		/// <summary>
		/// This member holds the dictionary of <see cref="IFileToken"/>. The key is RPR.
		/// </summary>
		[DataMember(Name = "fileTokenDictionary")]
		private Dictionary<Rpr, IFileToken> fileTokenDictionary;



		/// <summary>
		/// Initializes a new instance of the <see cref="EngineeredFileToken"/> class.
		/// </summary>
		public EngineeredFileToken()
		{
			// Both collections start empty so callers never see null from the token list.
			this.tokenList = new List<IFileToken>();
			this.fileTokenDictionary = new Dictionary<Rpr, IFileToken>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EngineeredFileToken"/> class with the specified file token list. 
		/// </summary>
		/// <param name="tokenList"><see cref="IList{T}"/> object that contains <see cref="IFileToken"/> objects.</param>
		/// <exception cref="ArgumentNullException">if <paramref name="tokenList"/> is null.</exception>
		public EngineeredFileToken(IList<IFileToken> tokenList)
		{
			if (tokenList == null)
			{
				// Rejected early so the dictionary loop below never has to iterate a null list.
				throw new ArgumentNullException(nameof(tokenList));
			}

			// The caller's list is stored as given, so later changes made through either reference
			// show up in both places, but such changes are not reflected in the dictionary.
			this.tokenList = tokenList;

			// Generate the FileToken dictionary.
			this.fileTokenDictionary = new Dictionary<Rpr, IFileToken>();
			foreach (IFileToken fileToken in tokenList)
			{
				// The indexer overwrites instead of adding, so tokens that share an RPR do not
				// throw; the last one in the list wins in the dictionary, while the list still
				// holds all of them. A token whose RPR is null makes this line throw.
				this.fileTokenDictionary[fileToken.GetRpr()] = fileToken;
			}
		}

		/// <summary>
		/// Gets the file token list.
		/// </summary>
		/// <returns>the file token list.</returns>
		public IList<IFileToken> GetTokenList()
		{
			// Returns the stored list itself, so a caller can change the contents this object
			// holds.
			return tokenList;
		}
	}
}
