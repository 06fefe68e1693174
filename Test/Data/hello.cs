/*
 * Sample page that greets the value of the query's name parameter.
 */
using Furesoft.Web;

public class Hello : Page
{
    public override void OnLoad()
    {
        Response.Write("Hello from C#, " + Info.Get["name"]);
    }
}
