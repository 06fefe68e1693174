/*
 * A page that writes its own text on both sides of hello.cs, included in place.
 */
using Furesoft.Web;

public class Include : Page
{
    public override void OnLoad()
    {
        Response.Write("before [");
        IncludePage("hello.cs");
        Response.Write("] after");
    }
}
