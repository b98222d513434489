// Stand-in for WPF's PresentationFramework under Mono, which has no WPF: only the types Mono must
// load for the WinForms classes that name the folder menu (LauncherLabel's MyMenu field,
// MainForm's MyMenu.SetUpMyMenu). Every other WPF call fails and LaunchMenu's catch shows it.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public class Window
    {
    }
}

namespace System.Windows.Controls
{
    public class DockPanel
    {
    }
}
