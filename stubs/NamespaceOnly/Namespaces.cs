// Stand-in for libraries that the project imports by namespace only and whose types it never names: one internal
// type a namespace keeps each namespace in the metadata so that the using directives compile.

// PCLStorage (portable file storage).
namespace PCLStorage { internal static class PCLStorageNamespace { } }

// DynamicMotion (motion/animation helpers).
namespace DynamicMotion { internal static class DynamicMotionNamespace { } }

// CustomPicker (picker widgets).
namespace CustomPicker { internal static class CustomPickerNamespace { } }

// MediaPicker (media picker plugin).
namespace MediaPicker { internal static class MediaPickerNamespace { } }

// ViewPagerIndicator binding.
namespace DK.Ostebaronen.Droid.ViewPagerIndicator { internal static class ViewPagerIndicatorNamespace { } }

// Vonage client SDK binding.
namespace Xamarin.Vonage.Client { internal static class VonageClientNamespace { } }

// Branch SDK NuGet (the Branch types themselves are in stubs/Branch).
namespace BranchNugetSdk { internal static class BranchNugetSdkNamespace { } }

// RoundedImageView packages under other names (the view itself is in stubs/RoundedImageView).
namespace RoundedImageViewLib { internal static class RoundedImageViewLibNamespace { } }
namespace RoundedImageViewLibrary { internal static class RoundedImageViewLibraryNamespace { } }
namespace Xamarin.RoundedImageView { internal static class XamarinRoundedImageViewNamespace { } }

// MaterialShowcaseView package under another name (the views are in stubs/MaterialShowcaseView).
namespace ShowcaseLibrary { internal static class ShowcaseLibraryNamespace { } }

// PubNub Java SDK binding (the PubNub C# client the code calls is in stubs/PubNub).
namespace Com.Pubnub.Api { internal static class PubnubApiNamespace { } }
