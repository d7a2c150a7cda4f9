/*
 * Callback signature reporting a CustomizeItem's old and new values plus a restart flag.
 */
using WinOpta.Classes.Categories.Customize;

namespace NewShell {
    public delegate void Changed(CustomizeItem item, object oldValue, object newValue, bool restart);
}
