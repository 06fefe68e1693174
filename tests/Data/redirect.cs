/*
 * A page that, on load, sends the client on to hello.cs with name=Ann.
 */
using Furesoft.Web;

public class Redirecting : Page
{
    public override void OnLoad()
    {
        Redirect("hello.cs?name=Ann");
    }
}
