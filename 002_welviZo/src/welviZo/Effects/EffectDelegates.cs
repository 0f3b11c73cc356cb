/*
 * Two callback signatures: one takes only a sender, the other also an object array.
 */
namespace welviZo.Effects
{
    public delegate void EffectCallMethodDelegate(object sender);

    public delegate void ActionCallMethodWithDataDelegate(object sender, object[] data);
}
