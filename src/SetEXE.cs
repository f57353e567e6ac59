/*
 * Empty settings class with only a parameterless constructor and no members.
 */
namespace SelbeVia
{
    class SetEXE//EXE一些设置
    {
        public SetEXE()
        { 
        
        }
    }
}
