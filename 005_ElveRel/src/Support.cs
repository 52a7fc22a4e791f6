/*
 * Declares an empty public class Support with only a parameterless constructor.
 */
using DsLib;

namespace ElveRel
{
    public class Support
    {
        public Support()
        { }//Support()
    }//Support
}
