namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
	/// <summary>
	/// Reads the versions of the installed VP and RS products, which their installers record in the
	/// registry, letting an entry in the patched set replace the value read.
	/// </summary>
	public class ProductVersionInstallFolderAccessor : ProductVersionRegistryAccessor
	{
		public ProductVersionInstallFolderAccessor(ProductVersions patchedProductVersions) : base(patchedProductVersions)
		{
		}
	}
}
