/*
 * Reports the installed product version for a category. The Common version comes from the built-in
 * ProductVersion.CurrentProductVersion, while the VP and RS versions are built from three integer
 * values read under a local-machine registry key. In every case, an entry for that category in the
 * injected patched ProductVersions replaces what was found. The registry reader is injected so it
 * can be swapped, and the one-argument constructor falls back to RegistryReader.
 */
using System;
using Microsoft.Win32;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Registry;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
	public class ProductVersionRegistryAccessor : IProductVersionAccessor
	{
		// Registry sub key
		private const string regSubKeyVPCommon = @"SOFTWARE\WELBETOR\CS3K\COMMON";
		private const string regSubKeyRSCommon = @"SOFTWARE\WELBETOR\Prosafe-RS\COMMON";
		// Registry value name
		private const string regNameVersion = "Version";
		private const string regNameRevision = "Revision";
		private const string regNameSubRevision = "SubRevision";
		// Registry value name (scada dll checker)
		private const string configurationKeyADOVersion = "ADOVersion";
		private readonly ILogger logger;
		/// <summary>
		/// Overrides keyed by category. An entry here wins even when its stored value is empty,
		/// because TryGet then returns true with a null version, and that null is what the caller
		/// gets.
		/// </summary>
		private readonly ProductVersions patchedProductVersions;
		private readonly IRegistryReader registryReader;

		public ProductVersionRegistryAccessor(ProductVersions patchedProductVersions) : this(patchedProductVersions, new RegistryReader())
		{
		}

		public ProductVersionRegistryAccessor(ProductVersions patchedProductVersions, IRegistryReader registryReader)
		{
			ArgumentChecker.CheckNull(patchedProductVersions, "patchedProductVersions");
			ArgumentChecker.CheckNull(registryReader, "registryReader");
			this.logger = LoggerManager.Instance.GetLoggerByObject(this);
			this.patchedProductVersions = patchedProductVersions;
			this.registryReader = registryReader;
		}

		public ProductVersion ReadProductVersion(ProductCategory productCategory)
		{
			// Common is never read from the registry, so no registry failure can reach this
			// branch.
			if (productCategory == ProductCategory.Common)
			{
				ProductVersion common = ProductVersion.CurrentProductVersion;
				ProductVersion patched = null;
				if (patchedProductVersions.TryGet(productCategory, out patched))
				{
					common = patched;
				}
				return common;
			}
			else if (productCategory == ProductCategory.VP)
			{
				var productVersion = ReadFromRegistry(regSubKeyVPCommon);
				logger.Info("Read from registry Version of {0} is {1}", productCategory, productVersion == null ? "unavailable" : productVersion.ToString());
				// The override is applied only after a successful registry read, so a missing
				// registry key still returns null even if an override exists.
				if (productVersion != null)
				{
					ProductVersion patched = null;
					if (patchedProductVersions.TryGet(productCategory, out patched))
					{
						productVersion = patched;
					}
				}
				return productVersion;
			}
			else if (productCategory == ProductCategory.RS)
			{
				var productVersion = ReadFromRegistry(regSubKeyRSCommon);
				logger.Info("Read from registry Version of {0} is {1}", productCategory, productVersion == null ? "unavailable" : productVersion.ToString());
				if (productVersion != null)
				{
					ProductVersion patched = null;
					if (patchedProductVersions.TryGet(productCategory, out patched))
					{
						productVersion = patched;
					}
				}
				return productVersion;
			}
			else
			{
				// ProductCategory.None and any other value not handled above end here.
				throw new NotSupportedException(productCategory.ToString());
			}
		}

		private ProductVersion ReadFromRegistry(string regSubKeyCommon)
		{
			try
			{
				// The 32-bit view of HKLM is requested, so on 64-bit Windows the values are read
				// from the redirected 32-bit area rather than the native one.
				var versions = registryReader.GetIntValues(RegistryHive.LocalMachine, RegistryView.Registry32, regSubKeyCommon, new[]{ regNameVersion, regNameRevision, regNameSubRevision });
				// A null result is passed on as null, which ReadProductVersion logs as
				// unavailable.
				if (versions == null)
				{
					return null;
				}
				// Version, Revision and SubRevision become the three numeric parts with an empty
				// label; for example, values 6, 7 and 10 give the parts 6, 7 and 10. If one of the
				// names is absent from the returned dictionary, the indexer throws and the catch
				// below wraps that error.
				return new ProductVersion(versions[regNameVersion], versions[regNameRevision], versions[regNameSubRevision], "");
			}
			catch (Exception ex)
			{
				// Every failure here is logged and then rethrown as ProductVersionsAccessException
				// carrying the key path, so callers see one exception type.
				this.logger.Error("ReadFromRegistry error", ex);
				throw new ProductVersionsAccessException(ErrorCodeDetailServerAccessLib.FailedToGetProductVersionsFromRegistry, "Failed to access registry " + regSubKeyCommon, ex);
			}
		}
	}
}
