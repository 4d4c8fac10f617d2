/*
 * Declares a single callback that reports a selected colour as an integer.
 */
namespace AndroidMediaPicker.Custom
{
    public interface IOnColorChangeListener
    {
        void onColorChange(int selectedColor);
    }
}
