// The tests reach the client's internal classes.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ObvaLin.Tests")]
