namespace RunTheShadowAE
{
    /// <summary>
    /// The host's part on a desktop: the activity is created and started as Android would.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            new Activity1().PerformCreate(null);
        }
    }
}
