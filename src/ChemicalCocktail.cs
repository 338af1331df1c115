/*
 * Wraps a sprite loaded from the given file together with a red axis-aligned collision box
 * attached to it. It exposes the sprite's position, scale and visibility, plus the box's
 * visibility. Destroy removes the sprite and the box from their managers.
 */
using FlatRedBall;
using FlatRedBall.Graphics;

using FlatRedBall.Math.Geometry;
using Microsoft.Xna.Framework.Graphics;

namespace InnerDemons
{
    public class ChemicalCocktail : PositionedObject
    {
        private Sprite cocktail;
        private AxisAlignedRectangle mCollision;

        #region Properties
        /// <summary>
        /// X and Y read and write only the sprite. The box follows because SetCollision attaches it
        /// to the sprite.
        /// </summary>
        public float X
        {
            get { return cocktail.X; }
            set { cocktail.X = value; }
        }

        public float Y
        {
            get { return cocktail.Y; }
            set { cocktail.Y = value; }
        }

        public float ScaleX
        {
            get { return cocktail.ScaleX; }
            // Scale is written to both the sprite and the box, so the box always matches the
            // sprite's size.
            set { cocktail.ScaleX = value; mCollision.ScaleX = value; }
        }

        public float ScaleY
        {
            get { return cocktail.ScaleY; }
            set { cocktail.ScaleY = value; mCollision.ScaleY = value; }
        }

        public bool Visible
        {
            get { return cocktail.Visible; }
            set { cocktail.Visible = value; }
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
            cocktail = SpriteManager.AddSprite(cc);
            mCollision = ShapeManager.AddAxisAlignedRectangle();
            cocktail.SetCollision(mCollision);
            mCollision.Color = Color.Red;

            // The box starts hidden; set CollisionVisible to show it.
            mCollision.Visible = false;
        }

        /// <summary>
        /// Removes the sprite and box that the constructor added to the sprite and shape managers.
        /// </summary>
        public void Destroy()
        {
            SpriteManager.RemoveSprite(cocktail);

            ShapeManager.Remove(mCollision);
        }
        #endregion
    }
}
