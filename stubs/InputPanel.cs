// Stand-in for the handheld's on-screen keyboard (a device): a desktop has a real keyboard, so
// Enabled is only remembered and nothing is shown.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled { get; set; }
    }
}
