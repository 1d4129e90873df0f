using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ICIM.Tests")]
