// The csproj's InternalsVisibleTo item is not written while GenerateAssemblyInfo is false, so the
// test project is named here.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ObvaLin.Tests")]
