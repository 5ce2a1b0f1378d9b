// Stand-in for the edition DLLs (PBEnt.dll, PBPro.dll, PBPers.dll) that the launcher loads; the
// edition clients are not part of this source. Each Main only shows a plain window titled with
// its class's full name and the arguments it was given.
namespace Galvirel.Applications.PowerBlog.EnterpriseClient
{
    public class App
    {
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(new System.Windows.Forms.Form { Text = typeof(App).FullName + " " + string.Join(" ", args) });
        }
    }
}

namespace Galvirel.Applications.PowerBlog.ProfessionalClient
{
    public class App
    {
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(new System.Windows.Forms.Form { Text = typeof(App).FullName + " " + string.Join(" ", args) });
        }
    }
}

namespace Galvirel.Applications.PowerBlog.PersonalClient
{
    public class App
    {
        public static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(new System.Windows.Forms.Form { Text = typeof(App).FullName + " " + string.Join(" ", args) });
        }
    }
}
