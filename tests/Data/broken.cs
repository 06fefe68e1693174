/*
 * A page whose load step only calls Run on UnknownThing.
 */
using Furesoft.Web;

public class Broken : Page
{
    public override void OnLoad()
    {
        UnknownThing.Run();
    }
}
