// Stand-in for Sunisoft.IrisSkin.SkinEngine, a commercial skin library that no registry serves.
// It keeps the members SelbeVia sets and skins nothing.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine() { }
        public SkinEngine(IContainer container) { container.Add(this); }
        public bool Active { get; set; }
        public string SkinFile { get; set; }
    }
}
