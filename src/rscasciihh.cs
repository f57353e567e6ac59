/*
 * Empty class with only a parameterless constructor; it holds no state.
 */
using System.Windows.Forms;

namespace SelbeVia
{
    class rscasciihh
    {
        public rscasciihh() 
        { 
        
        }
    }
}
