// Stand-in for Xamarin.Android.ChatInputView (namespace Xamarin.Android.ChatInputView.Lib.Enums): the project
// imports this namespace but names none of its types, so one internal type keeps the namespace in the metadata.
namespace Xamarin.Android.ChatInputView.Lib.Enums
{
    internal static class ChatInputViewEnums
    {
    }
}
