/*
 * Empty settings class with only a parameterless constructor and no members.
 */
namespace SelbeVia
{
    class SetJAVA
    {
        public SetJAVA()
        { 
        
        }
    }
}
