using System;
using System.Reflection;

namespace LiveSpacesPhotoAlbumPlugin
{
    public class AssemblyInfo
    {
        public string AssemblyTitle
        {
            get
            {
                return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(typeof(AssemblyInfo).Assembly, typeof(AssemblyTitleAttribute))).Title;
            }
        }
    }
}
