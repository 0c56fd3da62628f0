namespace wol_synology.My.Resources
{
    /// <summary>
    /// The built-in sounds, embedded in wol.exe from src/Resources. Each read gives a new stream.
    /// </summary>
    internal static class Resources
    {
        internal static System.IO.Stream online => Sound("online.wav");

        internal static System.IO.Stream _error => Sound("error.wav");

        private static System.IO.Stream Sound(string name) =>
            typeof(Resources).Assembly.GetManifestResourceStream("wol_synology.Resources." + name);
    }
}
