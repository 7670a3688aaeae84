using System;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{

	/// <summary>
	/// User class of information.
	/// </summary>
	[DataContract]
	public class UserInfo : IUserInfo
	{

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>The description.</value>
		[DataMember]
		public string Description { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore.UserInfo"/> class.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="description">Description.</param>
		public UserInfo (string name, string description)
		{
			Name = name;
			Description = description;
		}

		/// <summary>
		/// Hashes only Name, matching Equals, and ignores Description. Name must not be null, and
		/// must not change while the object is a key in a hashed collection.
		/// </summary>
		public override int GetHashCode ()
		{
			return Name.GetHashCode ();
		}

		public override bool Equals (object obj)
		{
			if (obj == null || GetType () != obj.GetType ()) {
				return false;
			}

			UserInfo c = (UserInfo)obj;

			// Ordinal, case-sensitive comparison. The exact type check above keeps a subclass
			// instance from ever equalling a base instance.
			return Name.Equals (c.Name);
		}
	}
}
