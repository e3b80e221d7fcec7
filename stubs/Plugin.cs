// Stand-in for the browser plug-in that hosts the application: it creates App and runs it.
public static class Plugin
{
    public static void Main()
    {
        new SilverlightApplication1.App().Run();
    }
}
