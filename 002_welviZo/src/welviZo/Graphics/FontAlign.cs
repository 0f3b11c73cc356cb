/*
 * Named choices for aligning text and anchoring positions; the enums only declare them.
 */
namespace welviZo.Graphics
{
    public enum FontAlign
    {
        Center,
        Left,
        LeftCenter,
        Right
    }

    public enum AnchorPoint
    {
        Center,
        TopCenter
    }
}
