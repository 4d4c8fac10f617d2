// Stand-in for MaterialShowcaseView (namespace uk.co.deanwild.materialshowcaseview.shape): the shapes cut out of
// the overlay around the target.
namespace uk.co.deanwild.materialshowcaseview.shape
{
    public interface IShape
    {
        int Width { get; }

        int Height { get; }
    }

    /// <summary>No cut-out: the overlay covers everything.</summary>
    public class NoShape : IShape
    {
        public int Width => 0;

        public int Height => 0;
    }

    public class RectangleShape : IShape
    {
        public RectangleShape(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }

        public int Height { get; }
    }
}
