/*
 * Builds one store entry for a power-up. The constructor looks the power-up up by id and creates
 * the sprites and buttons. Initialize must then run to position them and add them as children, and
 * it ends with Refresh. Refresh and Disable recolour the entry from the power-up's Countable and
 * Used flags and from which power-up is current. Draw prints the name, count and cost after the
 * base draw, using the node's colour, so a disabled entry's text is dimmed too.
 */
namespace RunTheShadow_Episode2.Interface
{
#region Using Statements


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using welviZo;
using welviZo.Graphics;
using welviZo.SceneSystem.Menu;

using RunTheShadow_Episode2.Game.Managers;

using Vector2 = Microsoft.Xna.Framework.Vector2;

#endregion

public class StoreItem : GraphicNode
{
    #region Fields

    public NamedSprite Background;
    public string Description;
    public Button IncreaseCount;
    public PowerUp PowerUp;
    public NamedSprite Product;
    public Button UseIt;
    #endregion

    #region Constructors and Destructors

    public StoreItem(string name, string product, string button, string powerUpId)
        : base(name)
    {
        this.Product = new NamedSprite(product);
        // Refresh and Draw skip their work when this lookup yields null.
        this.PowerUp = gartaZaSettings.Instance.PowerUpManager.GetPowerUp(powerUpId);

        this.IncreaseCount = new Button("powerup/plus") { ScaleOnClick = false };
        this.UseIt = new Button(button);
        // The position is copied from the node once, at construction.
        this.Background = new NamedSprite("powerup/powerupbackground") { Position = this.Position };
    }
    #endregion

    #region Public Methods and Operators

    public override void Initialize()
    {
        base.Initialize();

        this.UseIt.Offset = new Vector2(-15f, 80f);
        this.UseIt.SetCenterOrigin();
        this.AddChildAndControlByParent(this.UseIt);

        // At this point UseIt is the only child added, so Disable darkens it, the node and the
        // background.
        if (this.PowerUp.Used)
        {
            this.Disable();
        }

        this.AddChildAndControlByParent(this.Background);

        this.Product.Offset = new Vector2(-10f, -7f);
        this.Product.Scale = new Vector2(0.75f);
        this.Product.SetAnchorPoint(AnchorPoint.Center);
        this.AddChildAndControlByParent(this.Product);
        
        if (this.PowerUp.Countable)
        {
            this.IncreaseCount.Offset = new Vector2(70f, -10);
            this.IncreaseCount.SetCenterOrigin();
            this.AddChildAndControlByParent(this.IncreaseCount);
        }
        this.Description = "Use this to\r\nmade enemy\r\nblind";

        this.Refresh();
    }

    public void Refresh()
    {
        if (this.PowerUp != null)
        {
            // This reduces to Countable or not Used: a countable power-up stays usable after use,
            // but a used one-off one is disabled.
            if (this.PowerUp.Countable || (!this.PowerUp.Countable && !this.PowerUp.Used))
            {
                this.UseIt.State = ButtonStatus.Normal;
                // The entry for the power-up the manager holds as current is highlighted
                // green-yellow; all others are reset to white.
                if (this.PowerUp == gartaZaSettings.Instance.PowerUpManager.CurrentPowerUp)
                {
                    this.Color = Color.GreenYellow;
                }
                else
                {
                    this.Color = Color.White;
                }
            }
            else
            {
                this.Disable();
            }
        }
    }

    public void Disable()
    {
        // Only children added before the call are darkened.
        foreach (GraphicNode node in this.GetChildsByType<GraphicNode>())
        {
            node.Color = new Color(24, 24, 24);
        }

        this.Color = new Color(24, 24, 24);
        // The background is set directly, so it is dimmed even when Disable runs before it becomes
        // a child, as it does in Initialize.
        this.Background.Color = this.Color;

        this.UseIt.State = ButtonStatus.NonClickableGray;
    }

    public override void Draw()
    {
        base.Draw();

        if (this.PowerUp != null)
        {
            Director.SpriteBatch.DrawStringAligment(
                AssetsManager.Fonts["font/arvo14"],
                this.PowerUp.Name,
                this.Position + new Vector2(-20f, -70f),
                this.Color,
                FontAlign.Center);

            // Only countable power-ups show a count, drawn right-aligned to the right of the name.
            if(this.PowerUp.Countable)
            Director.SpriteBatch.DrawStringAligment(
                AssetsManager.Fonts["font/arvo14"],
                this.PowerUp.Count.ToString(),
                this.Position + new Vector2(84f, -52f),
                this.Color,
                FontAlign.Right);

            Director.SpriteBatch.DrawStringAligment(
                AssetsManager.Fonts["font/arvo11"],
                this.PowerUp.Cost.ToString(),
                this.Position + new Vector2(15f, 50f),
                this.Color,
                FontAlign.Right);
        }
    }

    #endregion
}
}
