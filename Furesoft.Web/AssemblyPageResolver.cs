using System;
using System.Linq;
using System.Reflection;

namespace Furesoft.Web
{
    public static class AssemblyPageResolver
    {
        /// <summary>
        /// Makes the page of a compiled assembly: its first class that derives from Page.
        /// </summary>
        public static Page Resolve(Assembly assembly)
        {
            Type type = assembly.GetTypes().First(t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract);
            return (Page)Activator.CreateInstance(type);
        }
    }
}
