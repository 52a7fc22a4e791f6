using System.Runtime.CompilerServices;

// the tests drive the program's internal classes (market feed, login)
[assembly: InternalsVisibleTo("Tests")]
