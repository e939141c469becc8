namespace Example
{
    public static partial class Scenes
    {
        static void Home() { }
        static void Ending() { }
    }
}
