namespace CommonLib
{
    /// <summary>
    /// Status of a device or service request, shown to the user by its name.
    /// </summary>
    public enum WcfResult
    {
        غیر_فعال_سازی
    }
}
