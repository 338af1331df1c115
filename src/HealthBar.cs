/*
 * Draws a horizontal health bar from three sprites and keeps a health value between 0 and 100. The
 * first sprite is a background, the second a fill, and the third a cover placed to the left of the
 * background. The X, Y and ScaleY setters move or resize all three together. AdjustHealth clamps
 * the value and slides the fill between the background and cover positions, so the visible fill
 * shrinks toward the cover as health drops.
 */
using FlatRedBall;
using FlatRedBall.Math;
using FlatRedBall.AI.Pathfinding;

namespace InnerDemons
{
    public class HealthBar : PositionedObject
    {
        private const float MaxHealth = 100;
        private const float MinHealth = 0;

        private Sprite gHealthBar;
        private Sprite rHealthBar;
        private Sprite bHealthBar; //outer edge color

        /// <summary>
        /// Held in 0..MaxHealth by AdjustHealth and read by the X setter to place the fill, so set
        /// X after any health change made outside AdjustHealth.
        /// </summary>
        private float currentHealth = MaxHealth;

        /// <summary>
        /// Reading returns the background's X; writing places the cover its full width (2 * ScaleX)
        /// plus one unit left of the background, then puts the fill at cover.X + (background.X -
        /// cover.X) * health fraction: with ScaleX 10 and value 0 the cover sits at -21 and health
        /// 50 puts the fill at -10.5.
        /// </summary>
        public float X
        {
            get { return rHealthBar.X; }
            set
            {
                rHealthBar.X = value;
                bHealthBar.X = value - ((rHealthBar.ScaleX * 2) + 1f);
                gHealthBar.X = -1 * ((bHealthBar.X - rHealthBar.X) * (currentHealth / MaxHealth)) + bHealthBar.X;
            }
        }

        /// <summary>
        /// All three sprites share one Y, so the fill and cover never drift vertically from the
        /// background.
        /// </summary>
        public float Y
        {
            get { return rHealthBar.Y; }
            set
            {
                gHealthBar.Y = value;
                rHealthBar.Y = value;
                bHealthBar.Y = value;
            }
        }

        /// <summary>
        /// Only vertical scale is shared; horizontal scales stay as the constructor set them, with
        /// the cover one unit wider.
        /// </summary>
        public float ScaleY
        {
            get { return rHealthBar.ScaleY; }
            set
            {
                rHealthBar.ScaleY = value;
                gHealthBar.ScaleY = value;
                bHealthBar.ScaleY = value;
            }
        }

        /// <summary>
        /// The three arguments are texture paths for fill, background and cover, and xScale is the
        /// half-width given to the fill and background.
        /// </summary>
        public HealthBar(string health, string background, string hide, float xScale) 
        {
            rHealthBar = SpriteManager.AddSprite(background);
            gHealthBar = SpriteManager.AddSprite(health);
            bHealthBar = SpriteManager.AddSprite(hide);
            gHealthBar.ScaleX = xScale;
            rHealthBar.ScaleX = xScale;
            bHealthBar.ScaleX = xScale + 1f;
            // With xScale 10 the cover starts 20.1 left of its spawn point.
            bHealthBar.X -= ((xScale * 2) + 0.1f);
            currentHealth = MaxHealth;
        }

        /// <summary>
        /// The cast truncates, so 0.5 health reports 0 and callers comparing against GetMinHealth
        /// treat it as empty.
        /// </summary>
        public int GetHealth() { return (int)currentHealth; }
        public int GetMaxHealth() { return (int)MaxHealth; }
        public int GetMinHealth() { return (int)MinHealth; }

        /// <summary>
        /// A gain past the cap sets 100 (95 + 10 gives 100), an in-range change is added, and
        /// anything that would go below 0 sets 0 (5 - 10 gives 0).
        /// </summary>
        public void AdjustHealth(float health)
        {
            if (health > 0 && currentHealth + health > MaxHealth)
                currentHealth = MaxHealth;
            else if (currentHealth + health <= MaxHealth && currentHealth + health >= 0)
                currentHealth += health;
            else
                currentHealth = 0;

            // Same interpolation as the X setter, so the fill reflects the new value at once
            // without X being reassigned.
            gHealthBar.X = -1 * ((bHealthBar.X - rHealthBar.X) * (currentHealth / MaxHealth)) + bHealthBar.X;
        }

        /// <summary>
        /// Removes all three sprites from SpriteManager; the bar should not be used afterward.
        /// </summary>
        public void Destroy()
        {
            SpriteManager.RemoveSprite(gHealthBar);
            SpriteManager.RemoveSprite(rHealthBar);
            SpriteManager.RemoveSprite(bHealthBar);
        }
    }
}
