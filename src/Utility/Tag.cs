namespace Utility
{
    // Tag names. They must match the tags set on the objects.
    public static class Tag
    {
        public const string Bullet = "Bullet";
        public const string Enemy = "Enemy";
        public const string Collectable = "Collectable";
    }
}
