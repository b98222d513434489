// Stand-in for WPF's PresentationCore under Mono, which has no WPF: only what
// MyMenuItem.SetUpMyMenuItem runs at start. The image is not decoded: nothing here draws it.
using System.IO;
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows.Media.Imaging
{
    public enum BitmapCacheOption
    {
        OnLoad = 1
    }

    public class BitmapImage
    {
        public BitmapCacheOption CacheOption { get; set; }
        public Stream StreamSource { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
