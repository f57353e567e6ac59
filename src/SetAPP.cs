/*
 * Empty settings class with only a parameterless constructor and no members.
 */
using System.Windows.Forms;

namespace SelbeVia
{
    class SetAPP//app一些设置
    {

        public SetAPP()
        { 
        
        }
    }
}
