using System.Runtime.CompilerServices;

// The tests build the path holders and Urp helpers the way the service accessor managers do.
[assembly: InternalsVisibleTo("Services.Tests")]
