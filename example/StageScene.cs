namespace Example
{
    public static partial class Scenes
    {
        static void Stage(int world, int stage) { }
    }
}
