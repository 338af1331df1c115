using FlatRedBall;
using FlatRedBall.Graphics;

using FlatRedBall.Math.Geometry;
using Microsoft.Xna.Framework.Graphics;

namespace InnerDemons
{
    /// <summary>
    /// A sprite with an attached red collision box that is hidden by default. The object itself is
    /// never added to a manager.
    /// </summary>
    public class ChemicalCocktail : PositionedObject
    {
        private Sprite lives;
        private AxisAlignedRectangle mCollision;

        #region Properties
        /// <summary>
        /// These X and Y read and write the sprite, not this object's own position.
        /// </summary>
        public float X
        {
            get { return lives.X; }
            set { lives.X = value; }
        }

        public float Y
        {
            get { return lives.Y; }
            set { lives.Y = value; }
        }

        public float ScaleX
        {
            get { return lives.ScaleX; }
            // The box is scaled with the sprite so collision matches the visible size.
            set { lives.ScaleX = value; mCollision.ScaleX = value; }
        }

        public float ScaleY
        {
            get { return lives.ScaleY; }
            set { lives.ScaleY = value; mCollision.ScaleY = value; }
        }

        public bool Visible
        {
            get { return lives.Visible; }
            set { lives.Visible = value; }
        }

        public bool CollisionVisible
        {
            get { return mCollision.Visible; }
            set { mCollision.Visible = value; }
        }

        public AxisAlignedRectangle CCCollision
        {
            get { return mCollision; }
        }
        #endregion

        #region Functions

        public ChemicalCocktail(string cc)
        {
            lives = SpriteManager.AddSprite(cc);
            mCollision = ShapeManager.AddAxisAlignedRectangle();
            lives.SetCollision(mCollision);
            mCollision.Color = Color.Red;

            mCollision.Visible = false;
        }

        /// <summary>
        /// Removes both the sprite and its collision box from their managers.
        /// </summary>
        public void Destroy()
        {
            SpriteManager.RemoveSprite(lives);

            ShapeManager.Remove(mCollision);
        }
        #endregion
    }
}
