namespace Common.Configuration
{
    /// <summary>
    /// Names of the settings that the program keeps in its configuration file.
    /// </summary>
    public static class ConfigConstants
    {
        public const string Language = "Language";
    }
}
