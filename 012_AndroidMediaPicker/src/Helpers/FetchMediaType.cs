namespace AndroidMediaPicker.Helpers
{
    /// <summary>
    /// Kind of media to fetch from the picker.
    /// </summary>
    public enum FetchMediaType
    {
        Image,
        Video,
        /// <summary>
        /// The name the chat screens use for Image; the same value.
        /// </summary>
        Images = Image
    }
}
