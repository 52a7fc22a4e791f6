using System.Runtime.CompilerServices;

// Тесты проверяют буфер сообщений (MILEZOMessage) и окна чата.
[assembly: InternalsVisibleTo("Tests")]
