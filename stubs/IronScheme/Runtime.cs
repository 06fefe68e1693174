// Stand-in for the parts of the IronScheme runtime that 006_Scheme and 008_record call, since no
// registry serves IronScheme: the Scheme values Unspecified, True and False.
namespace IronScheme.Runtime
{
    public static class Builtins
    {
        public static readonly object Unspecified = new UnspecifiedValue();

        class UnspecifiedValue
        {
            public override string ToString()
            {
                return "";
            }
        }
    }
}

namespace Microsoft.Scripting
{
    public static class RuntimeHelpers
    {
        public static readonly object True = true;
        public static readonly object False = false;

        public static object BooleanToObject(bool value)
        {
            return value ? True : False;
        }
    }
}
