// Stand-in for the runtime that decodes the program's hidden strings (StringTable.Get,
// the kYob…/sZA2… calls). The encoded table isn't part of the program and is not
// rebuilt: this stand-in decodes nothing, and every string is empty.

namespace JiGuang.PersonalEdition
{
    public static class StringTable
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}

namespace JaevZ7RT04ha5rZ13I
{
    public static class sZA2iBpOw9sYJnhOIa
    {
        public static void ko7aoQ8z7wBsZ()
        {
        }
    }
}

namespace kYobYTgEroD7NJysDF
{
    public static class DQv9DuoMxRJ1SSYsMJ
    {
        public static string V8NOgbkf5Q(int id)
        {
            return string.Empty;
        }
    }
}
