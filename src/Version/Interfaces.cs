/*
 * Version lookups by product category. The categories are bit flags, so they can be combined.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Version
{
    public interface IProductCollector
    {
        ProductVersion GetProductRevision();
    }
    
    public interface IProductVersionAccessor
    {
        ProductVersion ReadProductVersion(ProductCategory productCategory);
    }
    
    [Flags]
    public enum ProductCategory
    {
        /// <summary>
        /// The flags are powers of two, so for example VP | RS is 6 and None is 0.
        /// </summary>
        None = 0,
        Common = 1,
        VP = 2,
        RS = 4
    }
}
