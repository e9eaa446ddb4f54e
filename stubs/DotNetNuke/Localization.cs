// Stand-in for DotNetNuke's Localization (RaldaNo's own DNN), the host platform's: only the members the DatePicker calls.
using System.Threading;
using System.Web.Hosting;
using System.Xml;

namespace DotNetNuke.Services.Localization
{
    public class Localization
    {
        /// <summary>
        /// "f" (Shamsi dates) under a Farsi culture, else "g" (Gregorian dates).
        /// </summary>
        public static string DateType
        {
            get
            {
                return Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "fa" ? "f" : "g";
            }
        }

        public static string RaldaNoResourceFile
        {
            get
            {
                return "~/RaldaNo/RaldaNo.resx";
            }
        }

        /// <summary>
        /// The key's value in the resource file, or null where the key or the host is missing.
        /// </summary>
        public static string GetString(string key, string resourceFile)
        {
            string path = HostingEnvironment.IsHosted ? HostingEnvironment.MapPath(resourceFile) : null;
            if (path == null)
                return null;

            var resources = new XmlDocument();
            resources.Load(path);
            XmlNode value = resources.SelectSingleNode("/root/data[@name='" + key + "']/value");
            return value == null ? null : value.InnerText;
        }
    }
}
