namespace AndroidMediaPicker.Helpers
{
    /// <summary>
    /// Kind of media to fetch from the picker.
    /// </summary>
    public enum FetchMediaType
    {
        Image,
        Video
    }
}
