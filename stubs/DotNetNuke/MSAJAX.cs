// Stand-in for DotNetNuke's MSAJAX helper, the host platform's: only the members the DatePicker calls.
using System.Web.UI;

namespace DotNetNuke.UI.Utilities
{
    public class MSAJAX
    {
        /// <summary>
        /// Adds a script reference to the page's ScriptManager, at a resolved URL.
        /// </summary>
        public static void RegisterClientScript(Page page, string path)
        {
            ScriptManager.GetCurrent(page).Scripts.Add(new ScriptReference(page.ResolveUrl(path)));
        }

        /// <summary>
        /// Registers a startup script that carries its own script tags.
        /// </summary>
        public static void RegisterStartupScript(Page page, string key, string script)
        {
            ScriptManager.RegisterStartupScript(page, page.GetType(), key, script, false);
        }
    }
}
