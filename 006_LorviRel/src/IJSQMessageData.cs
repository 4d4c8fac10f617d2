using System;
using Android.Views;

namespace LorviRel
{
    /// <summary>What the chat list reads from a message bubble.</summary>
    public interface IJSQMessageData
    {
        string SenderId { get; }
        string SenderDisplayName { get; }
        DateTime Date { get; }
        bool isMediaMessage { get; }
        string Text { get; }
        IJSQMessageMediaData Media { get; }
        uint Hash { get; }
    }

    /// <summary>The media attached to a bubble: its view, a placeholder while loading, and the transfer progress.</summary>
    public interface IJSQMessageMediaData
    {
        View MediaView { get; }
        View MediaPlaceholderView { get; }
        int Progress { get; set; }
        uint Hash { get; }
    }
}
