import Furesoft.Web

class Hello(Page):
    override def OnLoad():
        name = Info.Get['name']
        Response.Write(Greeting() + name)

    def Greeting() as string:
        return "Hello from Boo, "
