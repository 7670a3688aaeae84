/*
 * Keeps a map from product category names to version text, serializable as a data contract, and
 * converts it to and from comma-separated "Name=major.minor.patch" text. Versions are stored as
 * strings and parsed into ProductVersion on each Get. A key with an empty value counts as present
 * but without a version, which TryGet, Overwrite and the support checks all rely on. Overwrite
 * merges one set into a copy of another, and IsSupportedProductVersions checks stored versions
 * against a client's versions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
	[DataContract]
	public class ProductVersions : IEquatable<ProductVersions>
	{
		private const char Separator = ',';

		private const char Token = '=';

		private const string Fmt = "{0}{1}{2}";

		/// <summary>
		/// Keys are ProductCategory names and values are version text or null. The property is
		/// serialized as Product2Version, and Count, Categories and equality all read it directly.
		/// </summary>
		[DataMember(Name = "Product2Version")]
		protected IDictionary<string, string> product2Version { get; set; }

		public static readonly ProductVersions R1060ProductVersions = new ProductVersions(ProductVersion.R10600ProductVersion, new ProductVersion(6, 6, 0, "CENTUM VP R6.06.00"), new ProductVersion(4, 4, 0, "ProSafe-RS R4.04.00"));
		
		public static readonly ProductVersions R10700ProductVersions = new ProductVersions(ProductVersion.R10700ProductVersion, new ProductVersion(6, 7, 0, "CENTUM VP R6.07.00"), new ProductVersion(4, 5, 0, "ProSafe-RS R4.05.00"));

		public static readonly ProductVersions R10710ProductVersions = new ProductVersions(ProductVersion.R10710ProductVersion, new ProductVersion(6, 7, 10, "CENTUM VP R6.07.10"), new ProductVersion(4, 5, 0, "ProSafe-RS R4.05.00"));

		/// <summary>
		/// Every enum member except None; only these names are recognised by TryParse and checked
		/// by IsSupportedProductVersions.
		/// </summary>
		private static readonly IEnumerable<ProductCategory> ValidProducts = from ProductCategory x in Enum.GetValues(typeof(ProductCategory)) where x != ProductCategory.None select x;

		public int Count
		{
			get
			{
				return this.product2Version.Count;
			}
		}

		public IEnumerable<ProductCategory> Categories
		{
			get
			{
				// Keys that are not enum names are skipped, so Categories can yield fewer items
				// than Count.
				return from x in this.product2Version.Keys where Enum.TryParse<ProductCategory>(x, out var _) select (ProductCategory)Enum.Parse(typeof(ProductCategory), x);
			}
		}

		public ProductVersions()
		{
			this.product2Version = new Dictionary<string, string>();
		}

		/// <summary>
		/// All three categories get a key even when their version is null, so TryGet reports them
		/// present with a null version.
		/// </summary>
		internal ProductVersions(ProductVersion commonVersion, ProductVersion vpVersion, ProductVersion rsVersion)
		{
			this.product2Version = new Dictionary<string, string>
			{
				{ ProductCategory.Common.ToString(), commonVersion?.ToString() },
				{ ProductCategory.VP.ToString(), vpVersion?.ToString() },
				{ ProductCategory.RS.ToString(), rsVersion?.ToString() }
			};
		}

		internal ProductVersions(string s)
		{
			ProductVersions productVersions;
			if (!TryParse(s, out productVersions))
			{
				throw new ArgumentException(s);
			}
			// Takes over the parsed instance's dictionary rather than copying it.
			this.product2Version = productVersions.product2Version;
		}

		private ProductVersions(ProductVersions other)
		{
			ArgumentChecker.CheckNull(other, "other");
			this.product2Version = new Dictionary<string, string>(other.product2Version);
		}

		public bool Contains(ProductCategory category)
		{
			return this.product2Version.ContainsKey(category.ToString());
		}

		public void Register(ProductCategory category, ProductVersion version)
		{
			if (category == ProductCategory.None)
			{
				throw new ArgumentException(category.ToString());
			}
			// Adds or replaces the entry; a null version is stored as null and keeps the key
			// present.
			this.product2Version[category.ToString()] = version?.ToString();
		}

		public ProductVersion Get(ProductCategory category)
		{
			if (!this.product2Version.ContainsKey(category.ToString()))
			{
				throw new KeyNotFoundException(category.ToString());
			}
			// An empty or null value gives null, while an absent key throws above, so callers can
			// tell "present without version" from "absent".
			string s = this.product2Version[category.ToString()];
			if (!string.IsNullOrEmpty(s))
			{
				return new ProductVersion(s);
			}
			return null;
		}

		public bool TryGet(ProductCategory category, out ProductVersion productVersion)
		{
			if (this.product2Version.ContainsKey(category.ToString()))
			{
				productVersion = this.Get(category);
				return true;
			}
			productVersion = null;
			return false;
		}

		public override string ToString()
		{
			// Pairs are joined in dictionary enumeration order, and a null value gives "Name=",
			// which TryParse reads back as present with no version.
			return string.Join(",".ToString(), from x in this.product2Version select string.Format(CultureInfo.CurrentCulture, "{0}{1}{2}", x.Key, '=', x.Value));
		}

		public override bool Equals(object obj)
		{
			return this.Equals(obj as ProductVersions);
		}

		public bool Equals(ProductVersions other)
		{
			// Key/value pairs are compared in enumeration order, so equality depends on that order
			// as well as on the contents.
			return other != null && this.product2Version.SequenceEqual(other.product2Version);
		}

		public override int GetHashCode()
		{
			return this.ToString().GetHashCode();
		}

		internal ProductVersions Overwrite(ProductVersions other)
		{
			ArgumentChecker.CheckNull(other, "other");
			// Rejects being passed the same instance, since the class has no == overload and this
			// is a reference comparison.
			ArgumentChecker.CheckValue(this != other, "other");
			ProductVersions productVersions = new ProductVersions(this);
			// Only keys that name a category are applied. For example, this {Common=1.0.0,
			// VP=6.7.0} merged with other {VP=6.7.10, RS=} gives {Common=1.0.0, VP=6.7.10}: VP is
			// replaced, and the empty RS removes RS, which is absent here anyway.
			foreach (ProductCategory category in other.Categories)
			{
				ProductVersion productVersion = other.Get(category);
				if (productVersion != null)
				{
					productVersions.Register(category, productVersion);
				}
				else
				{
					productVersions.UnregisterIfContains(category);
				}
			}
			return productVersions;
		}

		public static bool TryParse(string s, out ProductVersions productVersions)
		{
			// Null or empty text succeeds with an empty set.
			productVersions = new ProductVersions();
			if (string.IsNullOrEmpty(s))
			{
				return true;
			}
			// Empty pieces, such as those from doubled or trailing commas, are dropped.
			string[] array = s.Split(new char[]
			{
				','
			}, StringSplitOptions.RemoveEmptyEntries);
			// Each piece must be either "name=digits.digits.digits" or "name=" with nothing after
			// it, and the name cannot contain '='.
			string pattern = string.Format(CultureInfo.CurrentCulture, "^((?<{0}>[^=]+)=(?<{1}>[0-9]+\\.[0-9]+\\.[0-9]+)|(?<{0}>[^=]+)=)$", new object[]
			{
				"category",
				"version"
			});
			Regex regex = new Regex(pattern, RegexOptions.Singleline);
			// All pieces are validated before any is registered, so one bad piece returns false
			// with the output left as an empty instance.
			if (array.Any((string x) => !regex.IsMatch(x)))
			{
				return false;
			}
			foreach (string input in array)
			{
				Match match = regex.Match(input);
				if (!match.Success)
				{
					return false;
				}
				string categoryInPart = match.Groups["category"].Value;
				string value = match.Groups["version"].Value;
				// The comparison is case-sensitive. An unmatched name yields the enum default, and
				// the piece is registered only if that result is not None. A later duplicate name
				// replaces an earlier one.
				ProductCategory productCategory = ProductVersions.ValidProducts.FirstOrDefault((ProductCategory x) => x.ToString().Equals(categoryInPart));
				if (productCategory != ProductCategory.None)
				{
					ProductVersion productVersion = string.IsNullOrEmpty(value) ? null : new ProductVersion(value);
					productVersions.Register(productCategory, productVersion);
				}
			}
			return true;
		}

		public void Save(string filePath)
		{
			File.WriteAllText(filePath, this.ToString(), Encoding.UTF8);
		}

		public static bool Load(string filePath, out ProductVersions productVersions)
		{
			try
			{
				// Any read or parse exception gives false with a null output, while malformed
				// content gives false with an empty instance.
				return ProductVersions.TryParse(File.ReadAllText(filePath, Encoding.UTF8), out productVersions);
			}
			catch
			{
				productVersions = null;
			}
			return false;
		}

		public static bool IsSupportedProductVersions(ProductVersions versionsInDB, ProductVersions clientProductVersions)
		{
			ArgumentChecker.CheckNull(versionsInDB, "versionsInDB");
			ArgumentChecker.CheckNull(clientProductVersions, "clientProductVersions");
			// For each category held in versionsInDB, the client must also hold it, and its
			// version must not be lower. For example, a DB entry VP=6.7.10 against a client entry
			// VP=6.7.0 returns false.
			foreach (ProductCategory category in ProductVersions.ValidProducts)
			{
				ProductVersion versionInProductVersions;
				ProductVersion productVersion;
				if (versionsInDB.TryGet(category, out versionInProductVersions) && (!clientProductVersions.TryGet(category, out productVersion) || versionInProductVersions > productVersion))
				{
					return false;
				}
			}
			return true;
		}

		public static IDictionary<Rpr, bool> IsSupportedProductVersions(IDictionary<Rpr, string> rpr2VersionDictionaryInDB, ProductVersions clientProductVersions)
		{
			// Every key starts as supported and turns false only when its text parses and fails
			// the check, so an unparsable string stays true.
			IDictionary<Rpr, bool> ret = rpr2VersionDictionaryInDB.Keys.ToDictionary((Rpr x) => x, (Rpr x) => true);
			foreach (var kv in rpr2VersionDictionaryInDB)
			{
				ProductVersions versionsInDB;
				if (ProductVersions.TryParse(kv.Value, out versionsInDB) && !IsSupportedProductVersions(versionsInDB, clientProductVersions))
				{
					ret[kv.Key] = false;
				}
			}
			return ret;
		}

		private void UnregisterIfContains(ProductCategory category)
		{
			if (!this.product2Version.ContainsKey(category.ToString()))
			{
				return;
			}
			this.product2Version.Remove(category.ToString());
		}
	}
}
