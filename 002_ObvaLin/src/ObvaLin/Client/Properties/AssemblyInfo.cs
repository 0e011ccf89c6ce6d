using System.Runtime.CompilerServices;

// GenerateAssemblyInfo is off in the project, so its InternalsVisibleTo item writes nothing.
[assembly: InternalsVisibleTo("ObvaLin.Tests")]
